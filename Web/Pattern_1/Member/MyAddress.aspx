<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyAddress.aspx.cs" Inherits="Pattern_1_Member_MyAddress" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 收货地址</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav1" runat="server" /></td>
<td valign="top" class="box">
<table width="100%" class="list">
<tr><th>收货人</th><th>地址</th><th>邮编</th><th>电话</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
<ItemTemplate><tr><td><%# Eval("ReceiveName") %></td><td><%# Eval("Address") %></td><td><%# Eval("ZipCode") %></td><td><%# Eval("Phone") %></td><td><asp:Label ID="Label1" runat="server" Text='<%# Eval("Id") %>' Visible="false" /><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" OnClientClick="return confirm('确定删除该地址吗？');">删除</asp:LinkButton></td></tr></ItemTemplate>
</asp:Repeater>
</table>

<h3>新增收货地址</h3>
<table>
<tr><td>收货人：</td><td><asp:TextBox ID="TextBox1" runat="server" /></td></tr>
<tr><td>所在地区：</td><td><asp:DropDownList ID="Province" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Province_OnSelectedIndexChanged" /> <asp:DropDownList ID="City" runat="server" AutoPostBack="true" OnSelectedIndexChanged="City_SelectedIndexChanged" /> <asp:DropDownList ID="Area" runat="server" /></td></tr>
<tr><td>详细地址：</td><td><asp:TextBox ID="TextBox2" runat="server" Width="300px" /></td></tr>
<tr><td>邮编：</td><td><asp:TextBox ID="TextBox3" runat="server" /></td></tr>
<tr><td>电话：</td><td><asp:TextBox ID="TextBox4" runat="server" /></td></tr>
<tr><td></td><td><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="添加地址" OnClick="ImageButton1_Click" /></td></tr>
</table>
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
