<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SetUpPl.aspx.cs" Inherits="Admin_alvedor_Content_SetUpPl" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>评论咨询设置</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>商品评论：</td><td><asp:RadioButtonList ID="pltypes" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="1">需要审核</asp:ListItem>
                <asp:ListItem Value="0">不需要审核</asp:ListItem>
            </asp:RadioButtonList></td></tr>
            <tr><td>评论提示：</td><td><asp:TextBox ID="txtShow1" runat="server" /></td></tr>
            <tr><td>商品咨询：</td><td><asp:RadioButtonList ID="zxtype" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="1">需要审核</asp:ListItem>
                <asp:ListItem Value="0">不需要审核</asp:ListItem>
            </asp:RadioButtonList></td></tr>
            <tr><td>咨询提示：</td><td><asp:TextBox ID="txtShow2" runat="server" /></td></tr>
            <tr><td></td><td><asp:ImageButton ID="ljsc1" runat="server" AlternateText="提交" OnClick="ImageButton1_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
