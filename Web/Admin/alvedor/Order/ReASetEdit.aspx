<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReASetEdit.aspx.cs" Inherits="Admin_alvedor_Order_ReASetEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改退货地址</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table class="form">
            <tr><td>名称：</td><td><asp:TextBox ID="txtTitle" runat="server"></asp:TextBox></td></tr>
            <tr><td>提示：</td><td><asp:TextBox ID="Hints" runat="server"></asp:TextBox></td></tr>
            <tr><td>显示：</td><td><asp:CheckBox ID="cboShow" runat="server" /></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgUpdate" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imgUpdate_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
