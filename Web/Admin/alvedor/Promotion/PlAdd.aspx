<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PlAdd.aspx.cs" Inherits="Admin_alvedor_Promotion_PlAdd" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加评论</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>商品：</td><td>
                <asp:DropDownList ID="ddlProClass" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlProClass_SelectedIndexChanged"></asp:DropDownList>
                <asp:DropDownList ID="ddlProList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlProList_SelectedIndexChanged"></asp:DropDownList>
            </td></tr>
            <tr><td>会员：</td><td><asp:DropDownList ID="ddlMemberList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMemberList_SelectedIndexChanged"></asp:DropDownList></td></tr>
            <tr><td>购买时间：</td><td><asp:TextBox ID="BuyDate" runat="server"></asp:TextBox></td></tr>
            <tr><td>评价：</td><td>
                <asp:RadioButton ID="good" runat="server" GroupName="mark" Text="好评" Checked="true" />
                <asp:RadioButton ID="middle" runat="server" GroupName="mark" Text="中评" />
                <asp:RadioButton ID="bad" runat="server" GroupName="mark" Text="差评" />
            </td></tr>
            <tr><td>评论内容：</td><td><asp:TextBox ID="ReviewContent" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
            <tr><td>评论IP：</td><td><asp:TextBox ID="MemberIp" runat="server"></asp:TextBox></td></tr>
            <tr><td>评论时间：</td><td><asp:TextBox ID="ReviewDate" runat="server"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imbSubmit" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imbSubmit_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
