<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HelpEdit.aspx.cs" Inherits="Admin_alvedor_Content_HelpEdit" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改帮助</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>帮助标题：</td><td><asp:TextBox ID="txtTitle" runat="server" /></td></tr>
            <tr><td>帮助分类：</td><td><asp:DropDownList ID="HelpType" runat="server" /></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId" runat="server" /></td></tr>
            <tr><td>帮助内容：</td><td><textarea id="content1" runat="server" rows="12" cols="80"></textarea></td></tr>
            <tr><td></td><td><asp:ImageButton ID="ljsc1" runat="server" AlternateText="提交" OnClick="ImageButton1_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
