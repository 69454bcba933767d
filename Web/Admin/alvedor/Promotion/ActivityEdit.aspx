<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ActivityEdit.aspx.cs" Inherits="Admin_alvedor_Promotion_ActivityEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改促销活动</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>活动名称：</td><td><asp:TextBox ID="txtName" runat="server" MaxLength="100"></asp:TextBox></td></tr>
            <tr><td>活动时间：</td><td><asp:TextBox ID="SearchTimeP" runat="server"></asp:TextBox> 至 <asp:TextBox ID="SearchTimeN" runat="server"></asp:TextBox></td></tr>
            <tr><td>是否发布：</td><td>
                <asp:RadioButtonList ID="Issue" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem Value="1">发布</asp:ListItem>
                    <asp:ListItem Value="0">不发布</asp:ListItem>
                </asp:RadioButtonList>
            </td></tr>
            <tr><td>订单满：</td><td><asp:TextBox ID="AppointMoney" runat="server"></asp:TextBox> 元</td></tr>
            <tr><td>活动规则：</td><td>
                <asp:RadioButton ID="rbZK" runat="server" GroupName="rule" Text="打折" /> <asp:TextBox ID="ZheKou" runat="server"></asp:TextBox><br />
                <asp:RadioButton ID="rbM" runat="server" GroupName="rule" Text="减免现金" /> <asp:TextBox ID="Money" runat="server"></asp:TextBox> 元<br />
                <asp:RadioButton ID="rbGC" runat="server" GroupName="rule" Text="赠送" />
                <asp:DropDownList ID="ddlGC" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlGC_SelectedIndexChanged">
                    <asp:ListItem Value="">--请选择--</asp:ListItem>
                    <asp:ListItem Value="1">优惠券</asp:ListItem>
                    <asp:ListItem Value="0">礼品</asp:ListItem>
                </asp:DropDownList>
                <asp:DropDownList ID="GiftName" runat="server"></asp:DropDownList><br />
                <asp:RadioButton ID="rbE" runat="server" GroupName="rule" Text="免运费" />
            </td></tr>
            <tr><td>活动说明：</td><td><asp:TextBox ID="txtReMarks" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgUpdate" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imgUpdate_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
