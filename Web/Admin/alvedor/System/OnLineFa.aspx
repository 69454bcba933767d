<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OnLineFa.aspx.cs" Inherits="Admin_alvedor_System_OnLineFa" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>短信账户</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div id="divOnly" runat="server">
            短信余额：<asp:Label ID="lblToolCount" runat="server" />
            <asp:LinkButton ID="lbtnToolUpdate" runat="server" OnClick="lbtnToolUpdate_Click">刷新</asp:LinkButton>
        </div>
        <table>
            <tr><td>短信帐号：</td><td><asp:TextBox ID="txtCode" runat="server" /></td></tr>
            <tr><td>短信密码：</td><td><asp:TextBox ID="txtKey" runat="server" TextMode="Password" /></td></tr>
        </table>
        <asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
