<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GiftAdd.aspx.cs" Inherits="Admin_alvedor_Promotion_GiftAdd" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加礼品</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>礼品名称：</td><td><asp:TextBox ID="GiftName" runat="server" MaxLength="100"></asp:TextBox></td></tr>
            <tr><td>礼品图片：</td><td><asp:HiddenField ID="hidBGPic" runat="server" /></td></tr>
            <tr><td>所需积分：</td><td><asp:TextBox ID="NeedJf" runat="server"></asp:TextBox></td></tr>
            <tr><td>市场价：</td><td><asp:TextBox ID="MartPrice" runat="server"></asp:TextBox> 元</td></tr>
            <tr><td>库存：</td><td><asp:TextBox ID="Stocks" runat="server"></asp:TextBox></td></tr>
            <tr><td>每人可兑换数：</td><td><asp:TextBox ID="ChangeNum" runat="server"></asp:TextBox></td></tr>
            <tr><td>兑换时间：</td><td><asp:TextBox ID="SearchTimeP" runat="server"></asp:TextBox> 至 <asp:TextBox ID="SearchTimeN" runat="server"></asp:TextBox></td></tr>
            <tr><td>会员等级：</td><td>
                <asp:Repeater ID="Repeater1" runat="server">
                    <ItemTemplate>
                        <asp:CheckBox ID="MemDj" runat="server" Text='<%# Eval("DJName") %>' /><asp:HiddenField ID="hfId" runat="server" Value='<%# Eval("Id") %>' />
                    </ItemTemplate>
                </asp:Repeater>
            </td></tr>
            <tr><td>简介：</td><td><textarea id="Synopsis" runat="server"></textarea></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imgAdd_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
