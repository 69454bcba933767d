<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsList.aspx.cs" Inherits="Admin_alvedor_Content_NewsList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>新闻列表</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <a href="NewsAdd.aspx">发布新闻</a>
        <div class="lb_t">编号 | 置顶 | 分类 | 标题 | 发布时间</div>
        <div id="lb" data-tname="TNews" data-style="TNews" data-size="30" data-page="<%= Request["pageIndex"] %>"><%= Rows %></div>
    </form>
</body>
</html>
