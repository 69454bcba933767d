<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberReportForm.aspx.cs" Inherits="Admin_alvedor_Member_MemberReportForm" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>会员购物量(额)排名统计</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <div>
            下单时间：<asp:TextBox ID="SearchTimeP" runat="server"></asp:TextBox> 至 <asp:TextBox ID="SearchTimeN" runat="server"></asp:TextBox>
            <asp:Button ID="btnReport" runat="server" Text="搜索" OnClick="btnReport_Click" />
            会员总数：<span id="allmember"><%= GetAllMemberCount() %></span>
        </div>
        <table>
            <tr>
                <th>排名</th><th>会员账号</th><th>会员等级</th>
                <th>订单总数 <asp:LinkButton ID="xsn1" runat="server" OnClick="xsn1_Click">↑</asp:LinkButton><asp:LinkButton ID="xsn" runat="server" OnClick="xsn_Click1">↓</asp:LinkButton></th>
                <th>消费总额 <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">↑</asp:LinkButton><asp:LinkButton ID="LinkButton2" runat="server" OnClick="LinkButton2_Click">↓</asp:LinkButton></th>
                <th>累计积分 <asp:LinkButton ID="LinkButton3" runat="server" OnClick="LinkButton3_Click">↑</asp:LinkButton><asp:LinkButton ID="LinkButton4" runat="server" OnClick="LinkButton4_Click">↓</asp:LinkButton></th>
            </tr>
            <asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
                <ItemTemplate>
                    <tr>
                        <td><%# Container.ItemIndex + 1 %></td>
                        <td class="userid"><%# HttpUtility.HtmlEncode(Eval("UserId").ToString()) %></td>
                        <td><%# GetDJByJF(Eval("UserId").ToString(), 0) %></td>
                        <td class="orders"><%# GetOrderCount(Eval("UserId").ToString()) %></td>
                        <td class="money"><%# GetMoney(Eval("UserId").ToString()).ToString("0.00") %></td>
                        <td class="paycount"><%# Eval("PayCount") %></td>
                    </tr>
                </ItemTemplate>
                <FooterTemplate>
                    <tr><td colspan="6">
                        <asp:HyperLink ID="hlfir" runat="server">首页</asp:HyperLink>
                        <asp:HyperLink ID="hlp" runat="server">前页</asp:HyperLink>
                        <asp:Label ID="lblp" runat="server"></asp:Label>/<asp:Label ID="lblpc" runat="server"></asp:Label>
                        <asp:HyperLink ID="hln" runat="server">后页</asp:HyperLink>
                        <asp:HyperLink ID="hlla" runat="server">尾页</asp:HyperLink>
                        <asp:DropDownList ID="ddlp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlp_SelectedIndexChanged"></asp:DropDownList>
                    </td></tr>
                </FooterTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
