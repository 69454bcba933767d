<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="fbzx.aspx.cs" Inherits="Pattern_1_Product_fbzx" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>商品咨询</title>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<h3>商品咨询</h3>
<asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
<ItemTemplate>
<div class="zx">
<p><%# Eval("UserId") %> <%# Eval("ConsultationDate") %></p>
<p>咨询内容：<%# Eval("Content") %></p>
<p>回复：<%# Eval("ReplayConTent") %></p>
</div>
</ItemTemplate>
</asp:Repeater>
<div class="pager">
<asp:HyperLink ID="HyperLink3" runat="server">上一页</asp:HyperLink>
<asp:Repeater ID="Repeater2" runat="server" OnItemDataBound="Repeater2_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink4" runat="server" Text='<%# Container.DataItem %>' /></ItemTemplate>
</asp:Repeater>
<asp:HyperLink ID="HyperLink2" runat="server">下一页</asp:HyperLink>
</div>
<h3>发表咨询</h3>
<p><asp:TextBox ID="zxcon" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></p>
<p>验证码：<asp:TextBox ID="Code" runat="server" Columns="6" />
<asp:ImageButton ID="CodeImg" runat="server" ImageUrl="~/Pattern_1/Product/Code.aspx" OnClick="ImageButton2_Click" AlternateText="看不清，换一张" /></p>
<p><asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">发表咨询</asp:LinkButton></p>
</form>
</body>
</html>
