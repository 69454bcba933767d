<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CXDateEdit.aspx.cs" Inherits="Admin_alvedor_Promotion_CXDateEdit" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改促销时段</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>商品：</td><td>
                <asp:DropDownList ID="ddlProClass" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlProClass_SelectedIndexChanged"></asp:DropDownList>
                <asp:DropDownList ID="ddlProList" runat="server"></asp:DropDownList>
            </td></tr>
            <tr><td>标题：</td><td><asp:TextBox ID="BuyTitle" runat="server" MaxLength="200"></asp:TextBox></td></tr>
            <tr><td>开始时间：</td><td><asp:TextBox ID="SearchTimeP" runat="server"></asp:TextBox></td></tr>
            <tr><td>持续时间：</td><td><asp:TextBox ID="Cycle" runat="server"></asp:TextBox></td></tr>
            <tr><td>单位：</td><td>
                <asp:RadioButton ID="rbDay" runat="server" Text="天" GroupName="a" />
                <asp:RadioButton ID="rbHour" runat="server" Text="小时" GroupName="a" />
                <asp:RadioButton ID="rbMonth" runat="server" Text="分钟" GroupName="a" />
            </td></tr>
            <tr><td>周期内重复：</td><td>
                <asp:RadioButton ID="rbYes" runat="server" Text="是" GroupName="b" />
                <asp:RadioButton ID="rbNo" runat="server" Text="否" GroupName="b" />
            </td></tr>
            <tr><td>促销价：</td><td><asp:TextBox ID="CxPrice" runat="server"></asp:TextBox></td></tr>
            <tr><td>禁直接购买：</td><td><asp:CheckBox ID="NoMState" runat="server" /></td></tr>
            <tr><td>最低购买量：</td><td><asp:TextBox ID="BuyCount" runat="server"></asp:TextBox></td></tr>
            <tr><td>最高购买量：</td><td><asp:TextBox ID="MaxCount" runat="server"></asp:TextBox></td></tr>
            <tr><td>有效标记：</td><td><asp:CheckBox ID="State" runat="server" /></td></tr>
            <tr><td>描述：</td><td><textarea id="tbxDescribe" runat="server"></textarea></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgUpdate" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imgUpdate_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
