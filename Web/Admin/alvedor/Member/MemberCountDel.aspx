<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberCountDel.aspx.cs" Inherits="Admin_alvedor_Member_MemberCountDel" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>扣除预存款</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>会员账号：</td><td><asp:TextBox ID="UserId" runat="server"></asp:TextBox></td></tr>
            <tr><td>当前预存款：</td><td><asp:TextBox ID="Discount" runat="server"></asp:TextBox></td></tr>
            <tr><td>扣除金额：</td><td><asp:TextBox ID="ZJJE" runat="server"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:ImageButton ID="ljsc1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
