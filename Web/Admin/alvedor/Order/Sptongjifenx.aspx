<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Sptongjifenx.aspx.cs" Inherits="Admin_alvedor_Order_Sptongjifenx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>销售分析</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <table>
            <tr><th>销售总额</th><td id="allprice"><%= GetOrderPrices() %></td></tr>
            <tr><th>订单总数</th><td id="ordercount"><%= GetOrderCount() %></td></tr>
            <tr><th>商品总数</th><td id="procount"><%= GetAllCount() %></td></tr>
            <tr><th>会员总数</th><td id="memcount"><%= GetAllMem() %></td></tr>
            <tr><th>有过订单的会员数</th><td id="buymemcount"><%= GetMemberCount() %></td></tr>
            <tr><th>平均每订单金额</th><td id="orderavg"><%= GetAllUe(Convert.ToDecimal(GetOrderPrices()), GetOrderCount()) %></td></tr>
            <tr><th>商品订单率</th><td id="prorate"><%= GetAllDuS(GetOrderCount(), GetAllCount()) %></td></tr>
            <tr><th>每会员订单数</th><td id="memorders"><%= GetMem(GetOrderCount(), GetAllMem()) %></td></tr>
            <tr><th>会员购买率</th><td id="memrate"><%= GetAMen(GetMemberCount(), GetAllMem()) %></td></tr>
            <tr><th>每会员购物额</th><td id="memprice"><%= GavMe(Convert.ToDecimal(GetOrderPrices()), GetAllMem()) %></td></tr>
        </table>
    </form>
</body>
</html>
