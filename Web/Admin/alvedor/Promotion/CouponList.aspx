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
        <div>名称 | 模式 | 开始时间 | 结束时间 | 数量 | 添加时间 | 操作</div>
        <div id="lb" data-tname="TCoupon" data-style="TCoupon" data-size="30" data-page="<%= lblp.Text %>">
            <asp:Repeater ID="rptCouponList" runat="server" OnItemCommand="rptCouponList_ItemCommand">
                <ItemTemplate><div class="lb_x"><div class="down1" style=" width:3%"><input class="check" type="checkbox" value="<%# Eval("Id") %>" /></div><div class="down2" style=" width:25%"><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("CouponName"))) %></div><div class="down4" style=" width:9%"><%# GetCouMode(Eval("CouMode").ToString()) %></div><div class="down5" style=" width:10%"><%# Eval("BegDate") %></div><div class="down6" style=" width:10%"><%# Eval("EndDate") %></div><div class="down7" style=" width:6%"><%# Eval("CouponCount") %></div><div class="down8" style=" width:15%"><%# Eval("AddDate") %></div><div class="down9" style=" width:21%"><a href="javascript:void(0);" Ahref="CouponEdit.aspx?id=<%# Eval("Id") %>"><img src="../images/edit_b.gif" alt="edit"/>编辑</a><a href="javascript:void(0)" DEL='<%# Eval("Id") %>' name="DelthisTool"><img src="../images/del_b.gif" alt="Del"/>删除</a><a href="javascript:void(0);" Ahref="CreateCoupon.aspx?pageIndex=1&amp;pageCondition=<%# Eval("Id") %>"><img src="../images/edit_b.gif" alt="edit"/>管理</a><img src="../images/down.png" alt="" /><asp:LinkButton ID="lb" runat="server" CommandName="lbdown" CommandArgument='<%# Eval("Id") %>'>下载</asp:LinkButton></div></div></ItemTemplate>
            </asp:Repeater>
        </div>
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
