<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FriendLinkAdd.aspx.cs" Inherits="Admin_alvedor_System_FriendLinkAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加友情链接</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>网站名称：</td><td><asp:TextBox ID="txtFName" runat="server" /></td></tr>
            <tr><td>网站地址：</td><td><asp:TextBox ID="txtNetAddress" runat="server" /></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="txtOrderId" runat="server" Text="0" /></td></tr>
            <tr><td>显示：</td><td>
                <asp:RadioButtonList ID="rblDisplay" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1" Selected="True">显示</asp:ListItem>
                    <asp:ListItem Value="0">不显示</asp:ListItem>
                </asp:RadioButtonList></td></tr>
        </table>
        <asp:HiddenField ID="hidBGPic" runat="server" />
        <asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" OnClick="ljsc1_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
