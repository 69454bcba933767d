<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ShopCart.aspx.cs" Inherits="Pattern_1_Shop_ShopCart" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= GetTitle() %></title>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<div class="container">
<%= GetHeader() %>
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; 购物车</div>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<div class="box">
<table width="100%" class="list">
<tr><th>选择</th><th>商品</th><th>单价</th><th>数量</th><th>小计</th><th>积分</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound" OnItemCommand="Repeater1_ItemCommand">
<ItemTemplate><tr>
<td><asp:CheckBox ID="CheckBox1" runat="server" Checked="true" AutoPostBack="true" OnCheckedChanged="CheckBox1_CheckedChanged" /><asp:HiddenField ID="HiddenField1" runat="server" Value='<%# Eval("Id") %>' /><asp:HiddenField ID="HiddenField3" runat="server" Value='<%# Eval("Id") %>' /></td>
<td><%# ProPic(Eval("ProNumber").ToString()) %>
<asp:Repeater ID="Repeater2" runat="server">
<ItemTemplate><div><%# Eval("ProName") %> <asp:Literal ID="Literal2" runat="server" /><span id="spanLableImage" runat="server" visible="false"><asp:Image ID="Image1" runat="server" Width="20" Height="20" /></span></div></ItemTemplate>
</asp:Repeater><asp:Label ID="Label1" runat="server" /></td>
<td>￥<%# Eval("UnitPrice") %></td>
<td><asp:LinkButton ID="btnDown" runat="server" CommandName="down" CommandArgument='<%# Eval("Id") %>'>-</asp:LinkButton>
<asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("ProCount") %>' Width="30" />
<asp:LinkButton ID="btnUp" runat="server" CommandName="up" CommandArgument='<%# Eval("Id") %>'>+</asp:LinkButton>
<asp:LinkButton ID="btnUpdate" runat="server" CommandName="Update" CommandArgument='<%# Eval("Id") %>'>修改</asp:LinkButton></td>
<td>￥<%# Eval("TotalPrice") %></td>
<td><%# Eval("JF") %></td>
<td><asp:LinkButton ID="btnDel" runat="server" CommandName="del" CommandArgument='<%# Eval("Id") %>' OnClientClick="return confirm('确定删除该商品吗？');">删除</asp:LinkButton></td>
</tr></ItemTemplate>
</asp:Repeater>
</table>
<asp:Literal ID="Literal1" runat="server" Visible="false" Text="您的购物车中还没有商品。" />
<p>商品总价：￥<asp:Label ID="ProPrice" runat="server" />　可得积分：<asp:Label ID="JF" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="清空购物车" OnClick="Button1_Click" OnClientClick="return confirm('确定清空购物车吗？');" />
<a href="<%= GetDefaltNav() %>">继续购物</a></p>
</div>
</ContentTemplate>
</asp:UpdatePanel>
<div class="box"><asp:Button ID="Button2" runat="server" Text="去结算" OnClick="Button2_Click" /></div>
<%= GetBottom() %>
</div></form>
</body>
</html>
