<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GgAdd.aspx.cs" Inherits="Admin_alvedor_Content_GgAdd" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>发布公告</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>公告标题：</td><td><asp:TextBox ID="txtTitle" runat="server" /></td></tr>
            <tr><td>标题颜色：</td><td><asp:TextBox ID="ys" runat="server" /></td></tr>
            <tr><td>置顶：</td><td><asp:CheckBox ID="ToTop" runat="server" Text="置顶" /></td></tr>
            <tr><td>公告内容：</td><td><textarea id="content1" runat="server" rows="12" cols="80"></textarea></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgAdd" runat="server" AlternateText="提交" OnClick="imgAdd_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
