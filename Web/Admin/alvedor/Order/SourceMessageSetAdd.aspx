<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SourceMessageSetAdd.aspx.cs" Inherits="Admin_alvedor_Order_SourceMessageSetAdd" EnableEventValidation="false" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>添加货源信息</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
    <script type="text/javascript" src="/Admin/js/region.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr>
            <td>店铺名称：</td>
            <td><asp:TextBox ID="txtShopName" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td>联系人：</td>
            <td><asp:TextBox ID="txtSName" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td>所在地区：</td>
            <td>
                <asp:DropDownList ID="Province" runat="server"></asp:DropDownList>
                <asp:DropDownList ID="City" runat="server"></asp:DropDownList>
                <asp:DropDownList ID="Area" runat="server"></asp:DropDownList>
            </td>
        </tr>
        <tr>
            <td>详细地址：</td>
            <td><asp:TextBox ID="txtAddress" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td>手机：</td>
            <td><asp:TextBox ID="txtMo" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td>电话：</td>
            <td><asp:TextBox ID="TextBox4" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td>邮编：</td>
            <td><asp:TextBox ID="txtCodeNum" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td>备注：</td>
            <td><asp:TextBox ID="txtCO" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:ImageButton ID="imgAdd" runat="server" OnClick="ImageButton1_Click" /></td>
        </tr>
    </table>
    <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
    <script type="text/javascript">regionLists("Province", "City", "Area");</script>
</body>
</html>
