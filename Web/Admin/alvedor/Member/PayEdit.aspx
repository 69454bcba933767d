<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PayEdit.aspx.cs" Inherits="Admin_alvedor_Member_PayEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>充值记录</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>会员账号：</td><td><asp:Label ID="memberId" runat="server"></asp:Label></td></tr>
            <tr><td>充值金额：</td><td><asp:Label ID="pay" runat="server"></asp:Label></td></tr>
            <tr><td>支付方式：</td><td><asp:Label ID="paytype" runat="server"></asp:Label></td></tr>
            <tr><td>状态：</td><td><asp:Label ID="sates" runat="server"></asp:Label></td></tr>
            <tr><td>充值时间：</td><td><asp:Label ID="time" runat="server"></asp:Label></td></tr>
        </table>
    </form>
</body>
</html>
