<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="JFCoupon.aspx.cs" Inherits="Admin_alvedor_Promotion_JFCoupon" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>积分换券</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>卡券</th><th>所需积分</th><th>开始时间</th><th>结束时间</th><th>操作</th></tr>
            <asp:Repeater ID="reptJFCoupon" runat="server">
                <ItemTemplate>
                    <tr><td><%# HttpUtility.HtmlEncode(GetCoupon(Eval("CouponId").ToString())) %></td><td><%# Eval("Jf") %></td><td><%# Eval("BegDate") %></td><td><%# Eval("EndDate") %></td><td><a href='JFCouponEdit.aspx?id=<%# Eval("Id") %>'>编辑</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
