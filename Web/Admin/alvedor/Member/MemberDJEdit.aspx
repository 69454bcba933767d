<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberDJEdit.aspx.cs" Inherits="Admin_alvedor_Member_MemberDJEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改会员等级</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HiddenId" runat="server" />
        <table>
            <tr><td>等级名称：</td><td><asp:TextBox ID="DJName" runat="server"></asp:TextBox></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId" runat="server"></asp:TextBox></td></tr>
            <tr><td>特殊会员组：</td><td>
                <asp:RadioButtonList ID="IsTS" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem Value="0">否</asp:ListItem>
                    <asp:ListItem Value="1">是</asp:ListItem>
                </asp:RadioButtonList>
            </td></tr>
            <tr><td>所需积分：</td><td><asp:TextBox ID="DJJF" runat="server"></asp:TextBox></td></tr>
            <tr><td>折扣：</td><td><asp:TextBox ID="Discount" runat="server"></asp:TextBox></td></tr>
            <tr><td>等级图标：</td><td><asp:HiddenField ID="hidBGPic" runat="server" /></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgUpdate" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
