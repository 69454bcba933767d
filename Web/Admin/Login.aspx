<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Admin_Login" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title><%= GetTitle() %></title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr>
                <td>用户名：</td>
                <td><asp:TextBox ID="AdminId" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td>密　码：</td>
                <td><asp:TextBox ID="Password" runat="server" TextMode="Password"></asp:TextBox></td>
            </tr>
            <tr>
                <td>验证码：</td>
                <td>
                    <asp:TextBox ID="Code" runat="server" MaxLength="4"></asp:TextBox>
                    <img id="imgCode" runat="server" src="Code.aspx" alt="验证码" />
                    <asp:LinkButton ID="lbtnH" runat="server" OnClick="lbtnH_Click">看不清，换一张</asp:LinkButton>
                </td>
            </tr>
            <tr>
                <td></td>
                <td>
                    <asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" />
                    <asp:Label ID="ErrorMessage" runat="server" ForeColor="Red"></asp:Label>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
