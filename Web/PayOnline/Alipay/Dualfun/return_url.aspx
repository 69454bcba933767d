<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="return_url.aspx.cs" Inherits="PayOnline_Alipay_Dualfun_return_url" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>支付宝返回</title>
</head>
<body>
<form id="form1" runat="server">
<table>
<tr><td>验证结果</td><td><asp:Label ID="lbVerify" runat="server" /></td></tr>
<tr><td>支付宝交易号</td><td><asp:Label ID="lbTrade_no" runat="server" /></td></tr>
<tr><td>订单号</td><td><asp:Label ID="lbOut_trade_no" runat="server" /></td></tr>
<tr><td>付款金额</td><td><asp:Label ID="lbTotal_fee" runat="server" /></td></tr>
<tr><td>商品名称</td><td><asp:Label ID="lbSubject" runat="server" /></td></tr>
<tr><td>商品描述</td><td><asp:Label ID="lbBody" runat="server" /></td></tr>
<tr><td>买家账号</td><td><asp:Label ID="lbBuyer_email" runat="server" /></td></tr>
<tr><td>收货人</td><td><asp:Label ID="LbName" runat="server" /></td></tr>
<tr><td>收货地址</td><td><asp:Label ID="LbAddress" runat="server" /></td></tr>
<tr><td>邮编</td><td><asp:Label ID="LbZip" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:Label ID="LbPhone" runat="server" /></td></tr>
<tr><td>手机</td><td><asp:Label ID="LbMobile" runat="server" /></td></tr>
<tr><td>交易状态</td><td><asp:Label ID="lbTrade_status" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
