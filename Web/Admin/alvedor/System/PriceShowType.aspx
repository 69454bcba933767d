<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PriceShowType.aspx.cs" Inherits="Admin_alvedor_System_PriceShowType" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>价格显示设置</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>列表页：</td><td>
                <asp:CheckBox ID="CheckBox1" runat="server" Text="市场价" />
                <asp:CheckBox ID="CheckBox2" runat="server" Text="本店价" />
                <asp:CheckBox ID="CheckBox3" runat="server" Text="会员价" /></td></tr>
            <tr><td>详细页：</td><td>
                <asp:CheckBox ID="CheckBox4" runat="server" Text="市场价" />
                <asp:CheckBox ID="CheckBox5" runat="server" Text="本店价" />
                <asp:CheckBox ID="CheckBox6" runat="server" Text="会员价" /></td></tr>
        </table>
        <asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
