<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FinancingList.aspx.cs" Inherits="Pattern_1_Member_FinancingList" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 财务明细</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav2" runat="server" /></td>
<td valign="top" class="box">
<table width="100%" class="list">
<tr><th>金额</th><th>类型</th><th>说明</th><th>时间</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
<ItemTemplate><tr><td>￥<%# Eval("Money") %></td><td><%# GetOperateType(Eval("IsType").ToString()) %></td><td><%# Eval("Remark") %></td><td><%# Eval("AddDate") %></td><td><asp:LinkButton ID="LinkButton1" runat="server" CommandName="del" CommandArgument='<%# Eval("Id") %>' OnClientClick="return confirm('确定删除吗？');">删除</asp:LinkButton></td></tr></ItemTemplate>
</asp:Repeater>
</table>
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
