<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyMessage.aspx.cs" Inherits="Pattern_1_Member_MyMessage" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 我的留言</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav2" runat="server" /></td>
<td valign="top" class="box">
<table width="100%" class="list">
<tr><th>主题</th><th>内容</th><th>留言时间</th><th>回复</th><th>回复时间</th></tr>
<asp:Repeater ID="Repeater1" runat="server">
<ItemTemplate><tr><td><%# Eval("Subject") %></td><td><%# Eval("Content") %></td><td><%# Eval("AddDate") %></td><td><%# Eval("Replay") %></td><td><%# Eval("ReplayDate") %></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<asp:Label ID="NoMessage" runat="server" Visible="false" Text="暂无记录" />
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
