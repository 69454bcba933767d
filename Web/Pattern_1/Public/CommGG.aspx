<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CommGG.aspx.cs" Inherits="Pattern_1_Public_CommGG" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Public/CommGGList.aspx">商城公告</a></div>
<div class="box">
<h3><asp:Label ID="Label3" runat="server" /><asp:Label ID="Label1" runat="server" /></h3>
<p>发布时间：<asp:Label ID="Label2" runat="server" /></p>
<div><asp:Label ID="Label4" runat="server" /></div>
</div>
<div class="box">
<h3>最新公告</h3>
<ul>
<asp:Repeater ID="Repeater2" runat="server">
<ItemTemplate><li><a href="/Pattern_1/Public/CommGG.aspx?Id=<%# Eval("Id") %>"><%# Eval("Title") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
</div>
<%= GetBottom() %>
</div></form>
</body>
</html>
