<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CouponList.aspx.cs" Inherits="Admin_alvedor_Promotion_CouponList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>优惠券列表</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>名称</th><th>模式</th><th>开始时间</th><th>结束时间</th><th>数量</th><th>添加时间</th><th>操作</th></tr>
            <asp:Repeater ID="rptCouponList" runat="server" OnItemCommand="rptCouponList_ItemCommand">
                <ItemTemplate>
                    <tr><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("CouponName"))) %></td><td><%# GetCouMode(Eval("CouMode").ToString()) %></td><td><%# Eval("BegDate") %></td><td><%# Eval("EndDate") %></td><td><%# Eval("CouponCount") %></td><td><%# Eval("AddDate") %></td><td><a href='CouponEdit.aspx?Id=<%# Eval("Id") %>'>编辑</a> <a href='CreateCoupon.aspx?pageIndex=1&amp;pageCondition=<%# Eval("Id") %>'>管理</a> <asp:LinkButton ID="lb" runat="server" CommandName="lbdown" CommandArgument='<%# Eval("Id") %>'>下载</asp:LinkButton></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <asp:Repeater ID="rptCl" runat="server">
            <ItemTemplate>
                </tr><tr><td><%# Eval("Account") %></td><td><%# Eval("Password") %></td>
            </ItemTemplate>
        </asp:Repeater>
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
