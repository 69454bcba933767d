<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CommGGList.aspx.cs" Inherits="Pattern_1_Public_CommGGList" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= GetTitle() %></title>
</head>
<body>
<form id="Form1" runat="server">
<div class="container">
<%= GetHeader() %>
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; 商城公告</div>
<div class="box">
<h3>公告列表</h3>
<ul>
<asp:Repeater ID="Repeater1" runat="server">
<ItemTemplate><li><a href="/Pattern_1/Public/CommGG.aspx?Id=<%# Eval("Id") %>"><%# Eval("Title") %></a> <%# Eval("AddDate") %></li></ItemTemplate>
</asp:Repeater>
</ul>
<div class="pager">
<asp:HyperLink ID="HyperLink2" runat="server">首页</asp:HyperLink>
<asp:HyperLink ID="HyperLink4" runat="server">上一页</asp:HyperLink>
<asp:HyperLink ID="HyperLink5" runat="server">下一页</asp:HyperLink>
<asp:HyperLink ID="HyperLink3" runat="server">末页</asp:HyperLink>
<asp:HiddenField ID="HiddenField1" runat="server" />
</div>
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
