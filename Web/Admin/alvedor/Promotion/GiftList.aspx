<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GiftList.aspx.cs" Inherits="Admin_alvedor_Promotion_GiftList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>礼品列表</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <a href="GiftAdd.aspx">添加礼品</a>
        <div class="lb_t">礼品名称 | 所需积分 | 市场价 | 库存 | 每人可换 | 添加时间</div>
        <div id="lb" data-tname="TGift" data-style="TGift" data-size="30" data-page="<%= Request["pageIndex"] %>"><%= Rows %></div>
    </form>
</body>
</html>
