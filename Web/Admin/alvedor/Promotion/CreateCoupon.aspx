<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CreateCoupon.aspx.cs" Inherits="Admin_alvedor_Promotion_CreateCoupon" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>优惠券号码</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>优惠券</th><th>券号</th><th>密码</th><th>已使用</th><th>已发放</th><th>发放方式</th><th>发放对象</th></tr>
            <asp:Repeater ID="rptCouponList" runat="server">
                <ItemTemplate>
                    <tr><td><%# GetCoupon(Eval("CouponId").ToString()) %></td><td><%# Eval("Account") %></td><td><%# Eval("Password") %></td><td><%# GetUse(Eval("IsUse").ToString()) %></td><td><%# GetOut(Eval("IsOut").ToString()) %></td><td><%# GetOutMode(Eval("OutMode").ToString()) %></td><td><%# GetDJ(Eval("OutMode").ToString(), Convert.ToString(Eval("OutDJ"))) %></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div>
            第<asp:Label ID="lblp" runat="server"></asp:Label>页/共<asp:Label ID="lblpc" runat="server"></asp:Label>页
            <asp:LinkButton ID="hlfir" runat="server" OnClick="hlfir_Click">首页</asp:LinkButton>
            <asp:LinkButton ID="hlp" runat="server" OnClick="hlp_Click">上一页</asp:LinkButton>
            <asp:LinkButton ID="hln" runat="server" OnClick="hln_Click">下一页</asp:LinkButton>
            <asp:LinkButton ID="hlla" runat="server" OnClick="hlla_Click">尾页</asp:LinkButton>
            <asp:DropDownList ID="ddlp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlp_SelectedIndexChanged"></asp:DropDownList>
        </div>
    </form>
</body>
</html>
