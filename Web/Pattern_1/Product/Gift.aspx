<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Gift.aspx.cs" Inherits="Pattern_1_Product_Gift" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>礼品详细</title>
</head>
<body>
<form id="form1" runat="server">
<div class="container">
<%= GetHeader() %>
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Class/IntegralToGift.aspx">积分换礼</a> &gt;&gt; <asp:Label ID="GiftName" runat="server" /></div>
<div class="box">
<a href="/Pattern_1/Product/ViewPic.aspx?gid=<%= GetProId() %>"><asp:Image ID="Image1" runat="server" Width="300" Height="300" /></a>
<p>礼品简介：<asp:Label ID="Label1" runat="server" /></p>
<p>所需积分：<asp:Label ID="Label2" runat="server" /></p>
<p>市场价：￥<asp:Label ID="Label3" runat="server" /></p>
<p>会员等级：<asp:Label ID="Label4" runat="server" /></p>
<p>每人限兑：<asp:Label ID="Label5" runat="server" /></p>
<p>库存：<asp:Label ID="Label6" runat="server" /></p>
<p>已兑换：<asp:Label ID="Label7" runat="server" /></p>
<p>截止日期：<asp:Label ID="Label8" runat="server" /></p>
<asp:Button ID="btnDH" runat="server" Text="立即兑换" OnClick="btnDH_Click" />
</div>
<div class="box">
<h3>热卖商品</h3>
<asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="DALTELIX.BLL.TemplateUse" SelectMethod="GetNewList">
<SelectParameters><asp:Parameter Name="Type" DefaultValue="ToHotX" /></SelectParameters>
</asp:ObjectDataSource>
<ul class="pros">
<asp:Repeater ID="Repeater1" runat="server" DataSourceID="ObjectDataSource1" OnItemDataBound="Repeater1_ItemDataBound">
<ItemTemplate><li><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# Eval("Id") %>'><img src="<%# Eval("SmallPic") %>" alt="" width="120" height="120" /></asp:HyperLink><br /><asp:HyperLink ID="HyperLink2" runat="server" Text='<%# GetProName(Eval("ProName").ToString()) %>' /><br /><span class="price">￥<%# Eval("MainPrice") %></span></li></ItemTemplate>
</asp:Repeater>
</ul>
</div>
<%= GetBottom() %>
</div></form>
</body>
</html>
