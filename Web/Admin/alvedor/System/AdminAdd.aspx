<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminAdd.aspx.cs" Inherits="Admin_alvedor_System_AdminAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加管理员</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>管理员帐号：</td><td><asp:TextBox ID="AdminId" runat="server" /></td></tr>
            <tr><td>密码：</td><td><asp:TextBox ID="Password" runat="server" TextMode="Password" /></td></tr>
            <tr><td>真实姓名：</td><td><asp:TextBox ID="TrueName" runat="server" /></td></tr>
            <tr><td>级别：</td><td>
                <asp:RadioButtonList ID="JiBie" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1" Selected="True">超级管理员</asp:ListItem>
                    <asp:ListItem Value="0">部门管理员</asp:ListItem>
                </asp:RadioButtonList></td></tr>
            <tr><td>部门：</td><td><asp:DropDownList ID="DepartmentManagements" runat="server" /></td></tr>
        </table>
        <asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
