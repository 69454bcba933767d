<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Popularize.aspx.cs" Inherits="Admin_alvedor_Member_Popularize" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>推广设置</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>推广赠送积分：</td><td>
                <asp:RadioButtonList ID="rdoUnUses" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem Value="0">启用</asp:ListItem>
                    <asp:ListItem Value="1">不启用</asp:ListItem>
                </asp:RadioButtonList>
                <asp:TextBox ID="Jf" runat="server"></asp:TextBox>
            </td></tr>
            <tr><td>提成比例(%)：</td><td><asp:TextBox ID="txtBi" runat="server"></asp:TextBox></td></tr>
            <tr><td>推广说明：</td><td><asp:TextBox ID="poContent" runat="server" TextMode="MultiLine" Rows="6" Columns="60"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
