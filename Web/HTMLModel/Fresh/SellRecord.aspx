<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SellRecord.aspx.cs" Inherits="HTMLModel_Fresh_SellRecord" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>销售记录</title>
</head>
<body>
<form id="form1" runat="server">
<table>
<tr><th>买家</th><th>商品</th><th>价格</th><th>数量</th><th>成交时间</th></tr>
<asp:Repeater ID="Repeater1" runat="server">
<ItemTemplate><tr><td><%# Eval("UserId") %></td><td><%# GetProName(Eval("ProId").ToString()) %></td><td>￥<%# Eval("ProPrice") %></td><td><%# Eval("BuyCount") %></td><td><%# Eval("AddDate") %></td></tr></ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>
