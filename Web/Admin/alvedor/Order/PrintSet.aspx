<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PrintSet.aspx.cs" Inherits="Admin_alvedor_Order_PrintSet" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>快递单打印设置</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <asp:HiddenField ID="HiddenField2" runat="server" />
        <h3>收件人</h3>
        <table>
            <tr><td>姓名：</td><td><asp:Label ID="lblNameC" runat="server"></asp:Label></td></tr>
            <tr><td>电话：</td><td><asp:Label ID="lblPhoneC" runat="server"></asp:Label></td></tr>
            <tr><td>手机：</td><td><asp:Label ID="lblMobleC" runat="server"></asp:Label></td></tr>
            <tr><td>邮编：</td><td><asp:Label ID="lblCodeC" runat="server"></asp:Label></td></tr>
            <tr><td>Email：</td><td><asp:Label ID="lblEmailC" runat="server"></asp:Label></td></tr>
            <tr><td>地址：</td><td><asp:Label ID="lblAddressC" runat="server"></asp:Label></td></tr>
        </table>
        <h3>发件人</h3>
        <div>发货信息：<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged"></asp:DropDownList></div>
        <table>
            <tr><td>网店名称：</td><td><asp:Label ID="lblFromName" runat="server"></asp:Label></td></tr>
            <tr><td>姓名：</td><td><asp:Label ID="lblNameF" runat="server"></asp:Label></td></tr>
            <tr><td>手机：</td><td><asp:Label ID="lblMobleF" runat="server"></asp:Label></td></tr>
            <tr><td>电话：</td><td><asp:Label ID="lblPhoneF" runat="server"></asp:Label></td></tr>
            <tr><td>邮编：</td><td><asp:Label ID="lblCodeF" runat="server"></asp:Label></td></tr>
            <tr><td>地址：</td><td><asp:Label ID="lbladdressF" runat="server"></asp:Label></td></tr>
            <tr><td>备注：</td><td><asp:Label ID="lblRemartF" runat="server"></asp:Label></td></tr>
        </table>
        <div>快递单模版：<asp:DropDownList ID="DropDownList2" runat="server"></asp:DropDownList></div>
        <asp:Button ID="btnPrint" runat="server" Text="打印快递单" OnClick="btnPrint_Click" />
    </form>
</body>
</html>
