<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ZxList.aspx.cs" Inherits="Admin_alvedor_Content_ZxList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>商品咨询</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div class="lb_t">商品编号 | 会员 | IP | 审核 | 回复 | 满意 | 不满意 | 咨询时间</div>
        <div id="lb" data-tname="TConsultation" data-style="TConsultation" data-size="30" data-page="<%= Request["pageIndex"] %>"><%= Rows %></div>
    </form>
</body>
</html>
