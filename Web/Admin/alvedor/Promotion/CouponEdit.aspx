<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CouponEdit.aspx.cs" Inherits="Admin_alvedor_Promotion_CouponEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改优惠券</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>优惠券名称：</td><td><asp:TextBox ID="CouponName" runat="server" MaxLength="100"></asp:TextBox></td></tr>
            <tr><td>优惠券图片：</td><td><asp:Image ID="CouPic" runat="server" /><asp:HiddenField ID="hidBGPic" runat="server" /></td></tr>
            <tr><td>有效期：</td><td><asp:TextBox ID="SearchTimeP" runat="server"></asp:TextBox> 至 <asp:TextBox ID="SearchTimeN" runat="server"></asp:TextBox></td></tr>
            <tr><td>订单最低金额：</td><td><asp:TextBox ID="LowestMoney" runat="server"></asp:TextBox> 元</td></tr>
            <tr><td>优惠模式：</td><td>
                <asp:RadioButton ID="rbtnM" runat="server" GroupName="mode" Text="现金" /> <asp:TextBox ID="ReplaceMoney" runat="server"></asp:TextBox> 元<br />
                <asp:RadioButton ID="rbtnZ" runat="server" GroupName="mode" Text="打折" /> <asp:TextBox ID="zk" runat="server"></asp:TextBox> 折
            </td></tr>
            <tr><td>生成数量：</td><td><asp:TextBox ID="CouponCount" runat="server"></asp:TextBox></td></tr>
            <tr><td>使用方式：</td><td>
                <asp:RadioButton ID="rbtnY" runat="server" GroupName="type" Text="凭券号使用" />
                <asp:RadioButton ID="rbtnN" runat="server" GroupName="type" Text="凭券号和密码使用" />
            </td></tr>
            <tr><td>发放方式：</td><td>
                <asp:RadioButtonList ID="IsOut" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem Value="1">会员等级</asp:ListItem>
                    <asp:ListItem Value="2" Selected="True">线下使用</asp:ListItem>
                    <asp:ListItem Value="3">全部会员</asp:ListItem>
                    <asp:ListItem Value="4">自定义会员</asp:ListItem>
                </asp:RadioButtonList>
            </td></tr>
            <tr><td>会员等级：</td><td><asp:CheckBoxList ID="cbxDj" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"></asp:CheckBoxList></td></tr>
            <tr><td>会员账号：</td><td><asp:TextBox ID="tbxMemList" runat="server" TextMode="MultiLine"></asp:TextBox>(以逗号分隔)</td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgUpdate" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imgUpdate_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
