<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ShortMessageEdit.aspx.cs" Inherits="Admin_alvedor_System_ShortMessageEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改短信模板</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <table>
            <tr><td>短信类型：</td><td><asp:Label ID="lblType" runat="server" /></td></tr>
            <tr><td>启用：</td><td><asp:CheckBox ID="cboMessageStar" runat="server" /></td></tr>
            <tr><td>短信内容：</td><td><asp:TextBox ID="UpdatePro" runat="server" TextMode="MultiLine" /></td></tr>
        </table>
        <asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
