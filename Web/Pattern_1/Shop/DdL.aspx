<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DdL.aspx.cs" Inherits="Pattern_1_Member_DdL" %>
<%@ Register Src="../Member/UserCenterLeftNav.ascx" TagName="UserCenterLeftNav" TagPrefix="uc1" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 订单查询</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav1" runat="server" /></td>
<td valign="top" class="box">
<p><a href="DdL.aspx">全部订单</a> | <a href="DdL.aspx?State=2">已处理</a> | <a href="DdL.aspx?State=3">已发货</a></p>
<table width="100%" class="list">
<tr><th>订单号</th><th>下单时间</th><th>金额</th><th>状态</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
<ItemTemplate><tr><td><a href="OrderFormShow.aspx?FormId=<%# Eval("FormId") %>"><%# Eval("FormId") %></a></td><td><%# Eval("AddDate") %></td><td>￥<%# Eval("Price") %></td><td><%# GetOrderFormState(Eval("FormId").ToString()) %></td><td><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" CommandArgument='<%# Eval("Id") %>' OnClientClick="return confirm('确定删除该订单吗？');">删除</asp:LinkButton></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<asp:Label ID="NoMessage" runat="server" Visible="false" Text="暂无记录" />
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
