<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderOk.aspx.cs" Inherits="Pattern_1_Shop_OrderOk" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= GetTitle() %></title>
</head>
<body>
<form id="form1" runat="server">
<div class="container">
<%= GetHeader() %>
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; 订单完成</div>
<div class="box">
<h3>订单提交成功！<%= GetSet() %></h3>
<p>订单号：<asp:Label ID="OrderId" runat="server" /></p>
<p>应付金额：<asp:Label ID="CrrcySign" runat="server" />￥<asp:Label ID="TotalPrice" runat="server" /></p>
<p>支付方式：<asp:HyperLink ID="LJZF" runat="server" /></p>
<p><asp:HyperLink ID="HyperLink1" runat="server" Text="立即支付" /></p>
<asp:Panel ID="BankList" runat="server" Visible="false">
<table class="list">
<tr><th>银行</th><th>账号</th><th>收款人</th></tr>
<asp:Repeater ID="reptBankList" runat="server">
<ItemTemplate><tr><td><%# Eval("BankName") %></td><td><%# Eval("BankCardId") %></td><td><%# Eval("Payee") %></td></tr></ItemTemplate>
</asp:Repeater>
</table>
</asp:Panel>
<p>如有疑问请致电：<asp:Label ID="Label1" runat="server" />　<a href="/Pattern_1/Shop/DdL.aspx">查看我的订单</a></p>
</div>
<%= GetBottom() %>
</div></form>
</body>
</html>
