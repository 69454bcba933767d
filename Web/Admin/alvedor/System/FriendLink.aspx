<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FriendLink.aspx.cs" Inherits="Admin_alvedor_System_FriendLink" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>友情链接</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        显示方式：<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
            <asp:ListItem Value="0">文字</asp:ListItem>
            <asp:ListItem Value="1">图片</asp:ListItem>
        </asp:DropDownList>
        <asp:Repeater ID="reptFriendLink" runat="server">
            <ItemTemplate>
                <div class="lb_x">
                    <div class="down2"><%# Eval("FName") %></div>
                    <div class="down3"><%# Eval("NetAddress") %></div>
                    <div class="down4"><%# Eval("OrderId") %></div>
                    <div class="down5"><%# Display(Eval("IsDisplay").ToString()) %></div>
                    <div class="down9"><a href='FriendLinkEdit.aspx?id=<%# Eval("Id") %>'>编辑</a></div>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
