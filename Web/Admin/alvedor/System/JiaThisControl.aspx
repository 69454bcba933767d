<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="JiaThisControl.aspx.cs" Inherits="Aadmin_System_Content_JiaThisControl" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>分享设置</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>分享按钮：</td><td>
                <asp:RadioButtonList ID="status" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="0">开启</asp:ListItem>
                    <asp:ListItem Value="1">关闭</asp:ListItem>
                </asp:RadioButtonList></td></tr>
            <tr><td>样式：</td><td>
                <asp:RadioButtonList ID="styles" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1" Selected="True">标准</asp:ListItem>
                    <asp:ListItem Value="0">迷你</asp:ListItem>
                </asp:RadioButtonList></td></tr>
            <tr><td>随页面滚动：</td><td>
                <asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="0" Selected="True">是</asp:ListItem>
                    <asp:ListItem Value="1">否</asp:ListItem>
                </asp:RadioButtonList></td></tr>
            <tr><td>位置：</td><td>
                <asp:RadioButtonList ID="weizhi" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="0" Selected="True">左侧</asp:ListItem>
                    <asp:ListItem Value="1">右侧</asp:ListItem>
                </asp:RadioButtonList></td></tr>
            <tr><td>按钮图片：</td><td>
                <asp:RadioButton ID="rbModle1" runat="server" GroupName="modle" Text="样式1" />
                <asp:RadioButton ID="rbModle2" runat="server" GroupName="modle" Text="样式2" />
                <asp:RadioButton ID="rbModle3" runat="server" GroupName="modle" Text="样式3" />
                <asp:RadioButton ID="rbModle4" runat="server" GroupName="modle" Text="样式4" />
                <asp:RadioButton ID="rbModle5" runat="server" GroupName="modle" Text="样式5" />
                <asp:RadioButton ID="rbModle6" runat="server" GroupName="modle" Text="样式6" />
                <asp:RadioButton ID="rbModle0" runat="server" GroupName="modle" Text="样式0" />
                <asp:RadioButton ID="rbModle8" runat="server" GroupName="modle" Text="样式8" />
            </td></tr>
        </table>
        <asp:ImageButton ID="ImageButton6" runat="server" ImageUrl="../images/save.gif" OnClick="ImageButton6_Click1" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
