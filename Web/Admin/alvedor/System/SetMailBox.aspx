<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SetMailBox.aspx.cs" Inherits="Admin_alvedor_System_SetMailBox" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>邮箱设置</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>邮箱地址：</td><td><asp:TextBox ID="Email" runat="server" /></td></tr>
            <tr><td>邮箱密码：</td><td><asp:TextBox ID="Password" runat="server" TextMode="Password" /></td></tr>
            <tr><td>确认密码：</td><td><asp:TextBox ID="Pwd" runat="server" TextMode="Password" /></td></tr>
            <tr><td>订单邮件标题：</td><td><asp:TextBox ID="FromTitle" runat="server" /></td></tr>
            <tr><td>订单邮件内容：</td><td><textarea id="FromContent" runat="server"></textarea></td></tr>
            <tr><td>找回密码邮件标题：</td><td><asp:TextBox ID="PwdTitle" runat="server" /></td></tr>
            <tr><td>找回密码邮件内容：</td><td><textarea id="PwdContent" runat="server"></textarea></td></tr>
            <tr><td>注册邮件标题：</td><td><asp:TextBox ID="RegTitle" runat="server" /></td></tr>
            <tr><td>注册邮件内容：</td><td><textarea id="RegContent" runat="server"></textarea></td></tr>
            <tr><td>激活邮件标题：</td><td><asp:TextBox ID="RegJHTitle" runat="server" /></td></tr>
            <tr><td>激活邮件内容：</td><td><textarea id="RegJHContent" runat="server"></textarea></td></tr>
        </table>
        <asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
