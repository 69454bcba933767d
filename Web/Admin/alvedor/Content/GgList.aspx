<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GgList.aspx.cs" Inherits="Admin_alvedor_Content_GgList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>公告列表</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <a href="GgAdd.aspx">发布公告</a>
        <div class="lb_t">编号 | 置顶 | 标题 | 发布时间</div>
        <div id="lb" data-tname="TBulletin" data-style="TBulletin" data-size="30" data-page="<%= Request["pageIndex"] %>"><%= Rows %></div>
    </form>
</body>
</html>
