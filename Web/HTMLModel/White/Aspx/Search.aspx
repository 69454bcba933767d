<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Search.aspx.cs" Inherits="HTMLModel_White_Aspx_Search" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; 搜索结果</div>
<div class="box">
<h3>商品分类</h3>
<asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
<ItemTemplate>
<dl><dt><asp:HyperLink ID="HyperLink2" runat="server" Text='<%# Eval("Id") %>' /></dt>
<asp:Panel ID="Panel1" runat="server">
<asp:Repeater ID="Repeater2" runat="server" OnItemDataBound="Repeater2_ItemDataBound">
<ItemTemplate><dd><asp:HyperLink ID="HyperLink9" runat="server" Text='<%# Eval("Id") %>' /></dd></ItemTemplate>
</asp:Repeater>
</asp:Panel>
</dl>
</ItemTemplate>
</asp:Repeater>
</div>
<div class="box">
<div class="classes">排序：<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="销量" OnClick="ImageButton1_Click" />
<asp:ImageButton ID="ImageButton2" runat="server" AlternateText="上架时间" OnClick="ImageButton2_Click" />
<asp:ImageButton ID="ImageButton3" runat="server" AlternateText="价格" OnClick="ImageButton3_Click" /></div>
<asp:Panel ID="plErrorInfo" runat="server" Visible="false"><p><asp:Label ID="lblErrorInfo" runat="server" /></p></asp:Panel>
<ul class="pros">
<asp:Repeater ID="Repeater5" runat="server" OnItemDataBound="Repeater5_ItemDataBound">
<ItemTemplate><li><asp:HyperLink ID="HyperLink1" runat="server"><img src="<%# Eval("SmallPic") %>" alt="<%# Eval("ProName") %>" width="120" height="120" /><br /><%# Eval("ProName") %></asp:HyperLink><asp:HiddenField ID="HyperLink3" runat="server" Value='<%# Eval("Id") %>' /><br /><span class="price">￥<%# Eval("MainPrice") %></span></li></ItemTemplate>
</asp:Repeater>
</ul>
<table>
<asp:Repeater ID="Repeater6" runat="server" OnItemDataBound="Repeater6_ItemDataBound">
<ItemTemplate><tr>
<td><asp:HyperLink ID="HyperLink1" runat="server"><img src="<%# Eval("SmallPic") %>" alt="" width="60" height="60" /></asp:HyperLink></td>
<td><asp:HyperLink ID="HyperLink3" runat="server" Text='<%# Eval("Id") %>' /><asp:Panel ID="Panel3" runat="server"><asp:Literal ID="Literal2" runat="server" /><asp:Literal ID="Literal4" runat="server" /><asp:Literal ID="Literal6" runat="server" /><asp:Literal ID="Literal7" runat="server" /></asp:Panel></td>
<td class="price">￥<%# Eval("MainPrice") %> <del>￥<%# Eval("MartPrice") %></del></td>
<td>评论：<asp:Label ID="Label3" runat="server" /> 销量：<asp:Label ID="Label4" runat="server" /></td>
<td><a href="<%# GetThisContent(Eval("ComStandar").ToString(), Eval("Number").ToString()) %>">加入购物车</a></td>
</tr></ItemTemplate>
</asp:Repeater>
</table>
<div class="pager"><asp:HyperLink ID="HyperLink6" runat="server">上一页</asp:HyperLink> <asp:Literal ID="Literal1" runat="server" /> <asp:HyperLink ID="HyperLink4" runat="server">下一页</asp:HyperLink></div>
</div>
<%= GetBottom() %>
</div></form>
</body>
</html>
