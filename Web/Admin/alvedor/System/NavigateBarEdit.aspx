<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NavigateBarEdit.aspx.cs" Inherits="Admin_alvedor_System_NavigateBarEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改导航</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>导航名称：</td><td><asp:TextBox ID="txtTitle" runat="server" /></td></tr>
            <tr><td>链接地址：</td><td><asp:TextBox ID="TextBox2" runat="server" /></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="orderId" runat="server" /></td></tr>
            <tr><td>显示：</td><td><asp:CheckBox ID="CheckBox1" runat="server" /></td></tr>
        </table>
        <asp:ImageButton ID="imgupdate" runat="server" ImageUrl="../images/save.gif" OnClick="imgUpdate_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
