<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BuyRecordAdd.aspx.cs" Inherits="Admin_alvedor_Promotion_BuyRecordAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加购买记录</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>商品：</td><td>
                <asp:DropDownList ID="ddlProClass" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlProClass_SelectedIndexChanged"></asp:DropDownList>
                <asp:DropDownList ID="ddlProList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlProList_SelectedIndexChanged"></asp:DropDownList>
            </td></tr>
            <tr><td>购买价格：</td><td><asp:TextBox ID="ProPrice" runat="server"></asp:TextBox></td></tr>
            <tr><td>购买数量：</td><td><asp:TextBox ID="BuyCount" runat="server"></asp:TextBox></td></tr>
            <tr><td>购买时间：</td><td><asp:TextBox ID="SearchTimeP" runat="server"></asp:TextBox> 至 <asp:TextBox ID="SearchTimeE" runat="server"></asp:TextBox></td></tr>
            <tr><td>生成记录条数：</td><td><asp:TextBox ID="BuyNumber" runat="server"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imbSubmit" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imbSubmit_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
