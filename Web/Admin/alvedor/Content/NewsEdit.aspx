<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsEdit.aspx.cs" Inherits="Admin_alvedor_Content_NewsEdit" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改新闻</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>新闻标题：</td><td><asp:TextBox ID="txtTitle" runat="server" /></td></tr>
            <tr><td>新闻分类：</td><td><asp:DropDownList ID="NewsType" runat="server" /></td></tr>
            <tr><td>标题颜色：</td><td><asp:TextBox ID="ys" runat="server" /></td></tr>
            <tr><td>置顶：</td><td><asp:CheckBox ID="ToTop" runat="server" Text="置顶" /></td></tr>
            <tr><td>新闻内容：</td><td><textarea id="content1" runat="server" rows="12" cols="80"></textarea></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgAdd" runat="server" AlternateText="提交" OnClick="imgAdd_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
