<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyTCZQ.aspx.cs" Inherits="Pattern_1_Member_MyTCZQ" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 提成赚取记录</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav1" runat="server" /></td>
<td valign="top" class="box">
<table width="100%" class="list">
<tr><th>被推荐会员</th><th>订单号</th><th>提成金额</th><th>购买时间</th><th>是否下单</th></tr>
<asp:Repeater ID="reptPopularize" runat="server">
<ItemTemplate><tr><td><%# Eval("Recommended") %></td><td><%# Eval("OrderFrom") %></td><td>￥<%# Eval("TcPrice") %></td><td><%# Eval("BuyDate") %></td><td><%# GetRes(Eval("IsOrder").ToString()) %></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<asp:Label ID="lbno" runat="server" Visible="false" Text="暂无提成记录" />
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
