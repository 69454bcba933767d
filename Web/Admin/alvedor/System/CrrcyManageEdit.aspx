<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CrrcyManageEdit.aspx.cs" Inherits="Admin_alvedor_System_CrrcyManageEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改货币</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>货币：</td><td><asp:DropDownList ID="ddlCrrcy" runat="server" /></td></tr>
            <tr><td>货币名称：</td><td><asp:TextBox ID="CrrcyName" runat="server" /></td></tr>
            <tr><td>货币符号：</td><td><asp:TextBox ID="CrrcySign" runat="server" /></td></tr>
            <tr><td>汇率：</td><td><asp:TextBox ID="txtHL" runat="server" /></td></tr>
        </table>
        <asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" OnClick="ibAdd_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
