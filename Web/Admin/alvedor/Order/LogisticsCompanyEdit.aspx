<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LogisticsCompanyEdit.aspx.cs" Inherits="Admin_alvedor_Order_LogisticsCompanyEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改物流公司</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table class="form">
            <tr><td>公司名称：</td><td><asp:TextBox ID="CompanyName" runat="server"></asp:TextBox></td></tr>
            <tr><td>网址：</td><td><asp:TextBox ID="URL" runat="server"></asp:TextBox></td></tr>
            <tr><td>电话：</td><td><asp:TextBox ID="Phone" runat="server"></asp:TextBox></td></tr>
            <tr><td>电子邮件：</td><td><asp:TextBox ID="Email" runat="server"></asp:TextBox></td></tr>
            <tr><td>联系人：</td><td><asp:TextBox ID="LinkMan" runat="server"></asp:TextBox></td></tr>
            <tr><td>状态：</td><td>
                <asp:RadioButtonList ID="State" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1" Selected="True">激活</asp:ListItem>
                    <asp:ListItem Value="0">悬挂</asp:ListItem>
                </asp:RadioButtonList></td></tr>
            <tr><td>描述：</td><td><asp:TextBox ID="Deciption" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
