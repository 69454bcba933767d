<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyLevel.aspx.cs" Inherits="Pattern_1_Member_MyLevel" %>
<%@ Register Src="UserCenterLeftNav.ascx" TagName="UserCenterLeftNav" TagPrefix="uc1" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 我的级别</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav1" runat="server" /></td>
<td valign="top" class="box">
<p>您的级别：<asp:Label ID="DJ" runat="server" /> <asp:Label ID="LastJF" runat="server" /></p>
<p>您的积分：<asp:Label ID="JF" runat="server" /></p>
<h3>会员级别一览</h3>
<table width="100%" class="list">
<tr><th>级别</th><th>所需积分</th><th>折扣</th></tr>
<asp:Repeater ID="reptMemDj" runat="server">
<ItemTemplate><tr><td><%# Eval("DJName") %></td><td><%# Eval("DJJF") %></td><td><%# Eval("Discount") %></td></tr></ItemTemplate>
</asp:Repeater>
</table>
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
