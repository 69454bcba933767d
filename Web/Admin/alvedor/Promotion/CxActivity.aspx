<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CxActivity.aspx.cs" Inherits="Admin_alvedor_Promotion_CxActivity" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>促销活动</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div class="lb_t">活动名称 | 开始时间 | 结束时间 | 状态 | 添加时间</div>
        <div id="lb" data-tname="TActivity" data-style="TActivity" data-size="30" data-page="<%= Request["pageIndex"] %>"><%= Rows %></div>
    </form>
</body>
</html>
