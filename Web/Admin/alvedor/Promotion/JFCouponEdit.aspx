<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="JFCouponEdit.aspx.cs" Inherits="Admin_alvedor_Promotion_JFCouponEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改积分换券</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>卡券：</td><td><asp:DropDownList ID="ddlCoupon" runat="server"></asp:DropDownList></td></tr>
            <tr><td>所需积分：</td><td><asp:TextBox ID="Jf" runat="server"></asp:TextBox></td></tr>
            <tr><td>兑换时间：</td><td><asp:TextBox ID="SearchTimeP" runat="server"></asp:TextBox> 至 <asp:TextBox ID="SearchTimeN" runat="server"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgUpdate" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imgUpdate_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
