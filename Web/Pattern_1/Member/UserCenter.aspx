<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserCenter.aspx.cs" Inherits="Pattern_1_Member_UserCenter" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 我的账户</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav1" runat="server" /></td>
<td valign="top" class="box">
<h3>欢迎您，<asp:Label ID="UserId" runat="server" /></h3>
<p>本次登录IP：<asp:Label ID="nowIp" runat="server" />　上次登录IP：<asp:Label ID="preIp" runat="server" />　上次登录时间：<asp:Label ID="pretime" runat="server" /></p>
<p>会员级别：<asp:Label ID="DJ" runat="server" /> <asp:Label ID="LastJF" runat="server" /></p>
<p>总积分：<asp:Label ID="JF" runat="server" />　可用积分：<asp:Label ID="JF2" runat="server" />　已完成订单：<asp:Label ID="OverOrder" runat="server" />　预付款余额：￥<asp:Label ID="YE" runat="server" /></p>
<h3>我的订单</h3>
<table width="100%" class="list">
<tr><th>订单号</th><th>下单时间</th><th>金额</th><th>支付方式</th><th>状态</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound" OnItemCommand="Repeater1_ItemCommand">
<ItemTemplate><tr><td><%# Eval("FormId") %></td><td><%# Eval("AddDate") %></td><td>￥<%# Eval("Price") %></td><td><asp:Label ID="Label1" runat="server" Text='<%# Eval("PayType") %>' /></td><td><%# GetOrderFormState(Eval("FormId").ToString()) %></td><td><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" CommandArgument='<%# Eval("FormId") %>' OnClientClick="return confirm('确定删除该订单吗？');">删除</asp:LinkButton></td></tr></ItemTemplate>
</asp:Repeater>
</table>
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
