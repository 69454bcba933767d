<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ShortMessage.aspx.cs" Inherits="Admin_alvedor_System_ShortMessage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>短信模板</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <div class="lb_x">
                    <div class="down2"><%# Eval("Id") %></div>
                    <div class="down3"><%# Eval("Name") %></div>
                    <div class="down4"><img src='<%# GetIsShow(Eval("Id").ToString()) %>' alt="" /></div>
                    <div class="down9"><a href='ShortMessageEdit.aspx?Id=<%# Eval("Id") %>'>编辑</a></div>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
