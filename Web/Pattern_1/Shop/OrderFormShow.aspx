<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderFormShow.aspx.cs" Inherits="Pattern_1_Shop_OrderFormShow" %>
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
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 订单详情</div>
<div class="box">
<p>订单号：<asp:Label ID="Label1" runat="server" />　会员：<asp:Label ID="lblUserID" runat="server" />　下单时间：<asp:Label ID="AddDate" runat="server" /></p>
<p>订单状态：<asp:Label ID="Label2" runat="server" />
<asp:HyperLink ID="HyperLink1" runat="server" Visible="false" Text="立即支付" />
<asp:Button ID="btnQX" runat="server" Visible="false" Text="取消订单" OnClick="btnQX_Click" />
<asp:Button ID="btnSQTK" runat="server" Visible="false" Text="申请退款" OnClick="btnSQTK_Click" />
<asp:Button ID="btnSQTU" runat="server" Visible="false" Text="申请退货" OnClick="btnSQTU_Click" />
<asp:Button ID="btnQRSH" runat="server" Visible="false" Text="确认收货" OnClick="btnQRSH_Click" /></p>
<p>订单金额：￥<asp:Label ID="Label3" runat="server" />　支付方式：<asp:Label ID="Label4" runat="server" />　配送方式：<asp:Label ID="Label5" runat="server" /></p>
<p>商品金额：￥<asp:Label ID="Label16" runat="server" />　运费：￥<asp:Label ID="Label17" runat="server" /><asp:Label ID="Label23" runat="server" /></p>
<p>收货人：<asp:Label ID="Label12" runat="server" />　电话：<asp:Label ID="Label13" runat="server" />　地址：<asp:Label ID="Label14" runat="server" />　邮编：<asp:Label ID="Label15" runat="server" />　邮箱：<asp:Label ID="lblEmail" runat="server" /></p>
<p>物流公司：<asp:Label ID="KDGS" runat="server" />　运单号：<asp:Label ID="KDNum" runat="server" />　发货时间：<asp:Label ID="FhDate" runat="server" /></p>
<p>商家备注：<asp:Label ID="Label6" runat="server" /></p>
<table width="100%" class="list">
<tr><th>图片</th><th>商品</th><th>单位</th><th>单价</th><th>数量</th><th>小计</th></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
<ItemTemplate><tr><td><%# GetImg(Eval("ProNumber").ToString(), 0) %></td><td><asp:HyperLink ID="HyperLink3" runat="server" Text='<%# Eval("ProNumber") %>' /></td><td><asp:Label ID="Label21" runat="server" /></td><td>￥<%# Eval("UnitPrice") %></td><td><%# Eval("ProCount") %></td><td>￥<%# Eval("TotalPrice") %></td></tr></ItemTemplate>
</asp:Repeater>
<asp:Repeater ID="Repeater2" runat="server">
<ItemTemplate><tr><td><%# GetGiftImg(Eval("ProNumber").ToString()) %></td><td><%# GetGiftName(Eval("ProNumber").ToString()) %></td><td></td><td></td><td><%# Eval("ProCount") %></td><td></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<p><asp:HyperLink ID="HyperLink2" runat="server" Visible="false" Text="立即支付" /> <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="恢复订单" OnClick="ImageButton1_Click" /></p>
</div>
<%= GetBottom() %>
</div></form>
</body>
</html>
