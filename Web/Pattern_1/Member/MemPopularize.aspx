<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemPopularize.aspx.cs" Inherits="Pattern_1_Member_MemPopularize" %>
<%@ Register Src="UserCenterLeftNav.ascx" TagName="UserCenterLeftNav" TagPrefix="uc1" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 推广链接</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav1" runat="server" /></td>
<td valign="top" class="box">
<p>您的推广内容（复制后发给好友）：</p>
<p><asp:TextBox ID="ConLink" runat="server" TextMode="MultiLine" Rows="3" Width="500px" /></p>
<h3>通过邮件推荐给好友</h3>
<table>
<tr><td>好友邮箱：</td><td><asp:TextBox ID="femail" runat="server" /></td></tr>
<tr><td>邮件主题：</td><td><asp:TextBox ID="Subject" runat="server" Width="300px" /></td></tr>
<tr><td>邮件内容：</td><td><asp:TextBox ID="econ" runat="server" TextMode="MultiLine" Rows="5" Width="500px" /></td></tr>
<tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="发送" OnClick="btnSubmit_Click" /></td></tr>
</table>
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
