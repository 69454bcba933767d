<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemWthdraw.aspx.cs" Inherits="Pattern_1_Member_MemWthdraw" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 预付款提现</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav2" runat="server" /></td>
<td valign="top" class="box">
<table>
<tr><td>当前余额：</td><td>￥<asp:Label ID="MyCount" runat="server" /></td></tr>
<tr><td>提现金额：</td><td><asp:TextBox ID="PayPrice" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="PayPrice" ErrorMessage="请输入提现金额" /></td></tr>
<tr><td>汇款方式：</td><td><asp:DropDownList ID="PayType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="PayType_SelectedIndexChanged"><asp:ListItem Value="0">请选择...</asp:ListItem><asp:ListItem Value="1">银行汇款</asp:ListItem><asp:ListItem Value="2">支付宝</asp:ListItem></asp:DropDownList></td></tr>
</table>
<asp:Panel ID="Panel1" runat="server" Visible="false">
<p>收款账号：<asp:TextBox ID="AccountNum" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="AccountNum" ErrorMessage="请输入收款账号" /></p>
</asp:Panel>
<asp:Panel ID="Panel2" runat="server" Visible="false">
<p>收款人：<asp:TextBox ID="Payee" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="Payee" ErrorMessage="请输入收款人" /></p>
<p>开户银行：<asp:TextBox ID="BankName" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="BankName" ErrorMessage="请输入开户银行" /></p>
</asp:Panel>
<p>备注：<asp:TextBox ID="Requirement" runat="server" TextMode="MultiLine" Rows="3" Width="400px" /></p>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="提交申请" OnClick="ImageButton1_Click" /></p>
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
