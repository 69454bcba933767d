<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PostTypeAdd.aspx.cs" Inherits="Admin_alvedor_Order_PostTypeAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加配送方式</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table class="form">
            <tr><td>配送方式名称：</td><td><asp:TextBox ID="PostName" runat="server"></asp:TextBox></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId" runat="server"></asp:TextBox></td></tr>
            <tr><td>配送范围：</td><td><asp:TextBox ID="Scope" runat="server"></asp:TextBox></td></tr>
            <tr><td>是否启用：</td><td>
                <asp:RadioButtonList ID="IsUse" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1" Selected="True">是</asp:ListItem>
                    <asp:ListItem Value="0">否</asp:ListItem>
                </asp:RadioButtonList></td></tr>
            <tr><td>运费模板：</td><td><asp:DropDownList ID="drpyf" runat="server"></asp:DropDownList></td></tr>
            <tr><td>物流公司：</td><td><asp:CheckBoxList ID="cboLogic" runat="server" RepeatDirection="Horizontal"></asp:CheckBoxList></td></tr>
            <tr><td></td><td><asp:ImageButton ID="ibAdd" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ibAdd_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
