<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="memberModify.aspx.cs" Inherits="Pattern_1_Member_memberModify" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 修改资料</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav2" runat="server" /></td>
<td valign="top" class="box">
<table>
<tr><td>用户名：</td><td><asp:Label ID="Label1" runat="server" /></td></tr>
<tr><td>会员级别：</td><td><asp:Label ID="Label2" runat="server" /></td></tr>
<tr><td>真实姓名：</td><td><asp:TextBox ID="TextBox1" runat="server" /></td></tr>
<tr><td>性别：</td><td><asp:RadioButtonList ID="Sex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" Selected="True">保密</asp:ListItem><asp:ListItem Value="1">男</asp:ListItem><asp:ListItem Value="2">女</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>出生日期：</td><td><asp:TextBox ID="BirthDate" runat="server" /></td></tr>
<tr><td>证件号码：</td><td><asp:TextBox ID="IDCard" runat="server" /></td></tr>
<tr><td>手机：</td><td><asp:TextBox ID="TextBox2" runat="server" /></td></tr>
<tr><td>电话：</td><td><asp:TextBox ID="TextBox3" runat="server" /></td></tr>
<tr><td>电子邮箱：</td><td><asp:TextBox ID="TextBox4" runat="server" /></td></tr>
<tr><td>所在地区：</td><td><asp:DropDownList ID="Province" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Province_OnSelectedIndexChanged" /> <asp:DropDownList ID="City" runat="server" AutoPostBack="true" OnSelectedIndexChanged="City_SelectedIndexChanged" /> <asp:DropDownList ID="Area" runat="server" /></td></tr>
<tr><td>通讯地址：</td><td><asp:TextBox ID="TextBox6" runat="server" Width="300px" /></td></tr>
<tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="保存修改" OnClick="btnSubmit_Click" /></td></tr>
</table>
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
