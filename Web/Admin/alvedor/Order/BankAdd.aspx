<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BankAdd.aspx.cs" Inherits="Admin_alvedor_Order_BankAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加银行账户</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table class="form">
            <tr><td>银行名称：</td><td><asp:TextBox ID="CompanyName" runat="server"></asp:TextBox></td></tr>
            <tr><td>银行账号：</td><td><asp:TextBox ID="URL" runat="server"></asp:TextBox></td></tr>
            <tr><td>收款人：</td><td><asp:TextBox ID="Payee" runat="server"></asp:TextBox></td></tr>
            <tr><td>是否启用：</td><td>
                <asp:RadioButtonList ID="State" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1" Selected="True">启用</asp:ListItem>
                    <asp:ListItem Value="0">停用</asp:ListItem>
                </asp:RadioButtonList></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
