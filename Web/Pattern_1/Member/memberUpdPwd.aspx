<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="memberUpdPwd.aspx.cs" Inherits="Pattern_1_Member_memberUpdPwd" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 修改密码</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav2" runat="server" /></td>
<td valign="top" class="box">
<table>
<tr><td>旧密码：</td><td><asp:TextBox ID="oldPwd" runat="server" TextMode="Password" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="oldPwd" ErrorMessage="请输入旧密码" /></td></tr>
<tr><td>新密码：</td><td><asp:TextBox ID="newpwd" runat="server" TextMode="Password" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="newpwd" ErrorMessage="请输入新密码" /></td></tr>
<tr><td>确认新密码：</td><td><asp:TextBox ID="newpwd2" runat="server" TextMode="Password" /> <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="newpwd2" ControlToCompare="newpwd" ErrorMessage="两次输入的密码不一致" /></td></tr>
<tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="修改密码" OnClick="btnSubmit_Click" /></td></tr>
</table>
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
