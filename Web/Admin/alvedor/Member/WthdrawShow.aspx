<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WthdrawShow.aspx.cs" Inherits="Admin_alvedor_Member_WthdrawShow" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>提现详情</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>会员账号：</td><td><asp:Label ID="UserId" runat="server"></asp:Label></td></tr>
            <tr><td>账户余额：</td><td><asp:Label ID="Balance" runat="server"></asp:Label></td></tr>
            <tr><td>提现金额：</td><td><asp:Label ID="Money" runat="server"></asp:Label></td></tr>
            <tr><td>收款方式：</td><td><asp:Label ID="PayType" runat="server"></asp:Label></td></tr>
            <tr><td>收款账号：</td><td><asp:Label ID="AccountNum" runat="server"></asp:Label></td></tr>
        </table>
        <asp:Panel ID="Panel1" runat="server" Visible="false">
            <table>
                <tr><td>收款人：</td><td><asp:Label ID="Payee" runat="server"></asp:Label></td></tr>
                <tr><td>开户银行：</td><td><asp:Label ID="BankName" runat="server"></asp:Label></td></tr>
            </table>
        </asp:Panel>
        <table>
            <tr><td>提现说明：</td><td><asp:TextBox ID="Requirement" runat="server" TextMode="MultiLine" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>审核状态：</td><td><asp:Label ID="Verify" runat="server"></asp:Label></td></tr>
            <tr><td>审核：</td><td>
                <asp:RadioButton ID="RadioButton1" runat="server" GroupName="verify" Text="通过审核" />
                <asp:RadioButton ID="RadioButton2" runat="server" GroupName="verify" Text="不通过审核" />
            </td></tr>
            <tr><td>备注：</td><td><asp:TextBox ID="Remark" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
            <tr><td>申请时间：</td><td><asp:Label ID="AddDate" runat="server"></asp:Label></td></tr>
            <tr><td></td><td><asp:ImageButton ID="ImageButton3" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton3_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
