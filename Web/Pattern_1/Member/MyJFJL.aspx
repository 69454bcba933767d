<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyJFJL.aspx.cs" Inherits="Pattern_1_Member_MyJFJL" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 推广记录</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav1" runat="server" /></td>
<td valign="top" class="box">
<table width="100%" class="list">
<tr><th>被推荐会员</th><th>推荐时间</th><th>获得积分</th></tr>
<asp:Repeater ID="reptPopularize" runat="server">
<ItemTemplate><tr><td><%# Eval("Recommended") %></td><td><%# Eval("ReDate") %></td><td><%# GetJf(Eval("Recommend").ToString(), Eval("Recommended").ToString()) %></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<asp:Label ID="lbno" runat="server" Visible="false" Text="您还没有推广会员" />
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
