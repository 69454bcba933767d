<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Gg.aspx.cs" Inherits="Pattern_1_Member_Gg" %>
<%@ Register Src="UserCenterLeftNav.ascx" TagName="UserCenterLeftNav" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>用户中心 - 会员公告</title>
</head>
<body>
<form id="form1" runat="server">
<div class="container">
<%= GetHeader() %>
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a> &gt;&gt; 会员公告</div>
<table width="100%"><tr>
<td width="180" valign="top"><uc1:UserCenterLeftNav ID="UserCenterLeftNav2" runat="server" /></td>
<td valign="top" class="box">
<asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
<HeaderTemplate><ul></HeaderTemplate>
<ItemTemplate><li><a href="/Pattern_1/Public/CommGG.aspx?Id=<%# Eval("Id") %>" target="_blank"><%# Eval("Title") %></a> <%# Eval("AddDate") %></li></ItemTemplate>
<FooterTemplate></ul>
<p><asp:HyperLink ID="hlfir" runat="server">首页</asp:HyperLink> <asp:HyperLink ID="hlp" runat="server">上一页</asp:HyperLink> <asp:HyperLink ID="hln" runat="server">下一页</asp:HyperLink> <asp:HyperLink ID="hlla" runat="server">尾页</asp:HyperLink></p></FooterTemplate>
</asp:Repeater>
<asp:Label ID="NoMessage" runat="server" Visible="false" Text="暂无记录" />
</td>
</tr></table>
<%= GetBottom() %>
</div></form>
</body>
</html>
