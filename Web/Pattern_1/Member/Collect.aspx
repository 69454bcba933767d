<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Collect.aspx.cs" Inherits="Pattern_1_Member_Collect" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 我的收藏</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav2" runat="server" /></td>
<td valign="top" class="box">
<table width="100%" class="list">
<tr><th>图片</th><th>商品</th><th>价格</th><th>简介</th><th>收藏时间</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
<ItemTemplate><tr><td><%# GetProPic(Eval("ProNumber").ToString()) %></td><td><a href="/Pattern_1/Product/Product.aspx?proId=<%# GetProId(Eval("ProNumber").ToString()) %>" target="_blank"><%# GetProName(Eval("ProNumber").ToString()) %></a></td><td>￥<%# GetProPrice(Eval("ProNumber").ToString()) %></td><td><%# GetProSContent(Eval("ProNumber").ToString()) %></td><td><%# Eval("AddDate") %></td><td><asp:LinkButton ID="LinkButton1" runat="server" CommandName="del" CommandArgument='<%# Eval("Id") %>' OnClientClick="return confirm('确定删除吗？');">删除</asp:LinkButton></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<asp:Label ID="NoMessage" runat="server" Visible="false" Text="暂无记录" />
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
