<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PayList.aspx.cs" Inherits="Pattern_1_Member_PayList" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 支付记录</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav2" runat="server" /></td>
<td valign="top" class="box">
<table width="100%" class="list">
<tr><th>订单号</th><th>金额</th><th>支付方式</th><th>时间</th><th>状态</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound1">
<ItemTemplate><tr><td><%# Eval("FormId") %></td><td>￥<%# Eval("PayPrice") %></td><td><%# GetPayType(Eval("PayType").ToString()) %></td><td><%# Eval("AddDate") %></td><td><%# GetPayOk(Eval("PayOk").ToString()) %></td><td><asp:HiddenField ID="HiddenField1" runat="server" Value='<%# Eval("PayPrice") %>' /><asp:HiddenField ID="HiddenField2" runat="server" Value='<%# Eval("FormId") %>' /><asp:HiddenField ID="HiddenField3" runat="server" Value='<%# Eval("PayType") %>' /><asp:HiddenField ID="HiddenField4" runat="server" Value='<%# Eval("PayOk") %>' /><asp:HyperLink ID="HyperLink1" runat="server" Target="_blank">去支付</asp:HyperLink></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<asp:Label ID="NoMessage" runat="server" Visible="false" Text="暂无记录" />
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
