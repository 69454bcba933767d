<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RegSetEdit.aspx.cs" Inherits="Admin_alvedor_Member_RegSetEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改注册项</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>注册项：</td><td><asp:TextBox ID="txtTitle" runat="server"></asp:TextBox></td></tr>
            <tr><td>是否显示：</td><td><asp:CheckBox ID="cboShow" runat="server" Text="显示" /></td></tr>
            <tr><td>是否必填：</td><td><asp:CheckBox ID="cboBT" runat="server" Text="必填" /></td></tr>
        </table>
        <asp:Panel ID="Panel1" runat="server">
            <table>
                <tr><td>规则说明：</td><td><asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></td></tr>
                <tr><td>为空提示：</td><td><asp:TextBox ID="TextBox2" runat="server"></asp:TextBox></td></tr>
                <tr><td>已存在提示：</td><td><asp:TextBox ID="TextBox3" runat="server"></asp:TextBox></td></tr>
                <tr><td>格式错误提示：</td><td><asp:TextBox ID="TextBox4" runat="server"></asp:TextBox></td></tr>
                <tr><td>通过提示：</td><td><asp:TextBox ID="TextBox5" runat="server"></asp:TextBox></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plRegAgreement" runat="server" Visible="false">
            注册协议：<textarea id="RegAgreement" runat="server" cols="80" rows="12"></textarea>
        </asp:Panel>
        <asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imgUpdate_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
