<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="HelpMenu.ascx.cs" Inherits="Pattern_1_Help_HelpMenu" %>
<div class="helpmenu">
<asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
<ItemTemplate>
<dl><dt><asp:Label ID="Label1" runat="server" Text='<%# Eval("Id") %>' /></dt>
<asp:Repeater ID="Repeater2" runat="server">
<ItemTemplate><dd><%# GetLink(Eval("Id").ToString(), Eval("Title").ToString()) %></dd></ItemTemplate>
</asp:Repeater>
</dl>
</ItemTemplate>
</asp:Repeater>
</div>
