<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GgEdit.aspx.cs" Inherits="Admin_alvedor_System_GgEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改广告</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>广告标题：</td><td><asp:TextBox ID="txtTitle" runat="server" /></td></tr>
            <tr><td>广告名称：</td><td><asp:TextBox ID="txtName" runat="server" /></td></tr>
            <tr><td>广告图片：</td><td><asp:Image ID="Image1" runat="server" /><asp:FileUpload ID="FileUpload1" runat="server" /></td></tr>
            <tr><td>链接地址：</td><td><asp:TextBox ID="url" runat="server" /></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="shuoming" runat="server" /></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgUpdate" runat="server" AlternateText="提交" OnClick="imgUpdate_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
