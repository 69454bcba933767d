<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="JuPopularize.aspx.cs" Inherits="Admin_alvedor_Member_JuPopularize" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>推广记录</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <div>
            推荐人：<asp:TextBox ID="UserId" runat="server"></asp:TextBox>
            被推荐人：<asp:TextBox ID="ReuserId" runat="server"></asp:TextBox>
            时间：<asp:TextBox ID="SearchTimeP" runat="server"></asp:TextBox> 至 <asp:TextBox ID="SearchTimeN" runat="server"></asp:TextBox>
            <asp:Button ID="ImageButton1" runat="server" Text="搜索" OnClick="ImageButton1_Click" />
            <asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="../images/clear.gif" AlternateText="清除条件" OnClick="ImageButton2_Click" />
        </div>
        <table>
            <tr><th></th><th>编号</th><th>推荐人</th><th>被推荐人</th><th>订单号</th><th>提成金额</th><th>购买时间</th><th>已下单</th></tr>
            <asp:Repeater ID="rptTcList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><asp:CheckBox ID="CheckOne" runat="server" /></td>
                        <td><%# Eval("Id") %></td>
                        <td class="recommend"><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Recommend"))) %></td>
                        <td class="recommended"><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Recommended"))) %></td>
                        <td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("OrderFrom"))) %></td>
                        <td><%# Eval("TcPrice") %></td>
                        <td><%# Eval("BuyDate") %></td>
                        <td><%# GetOrderState(Eval("IsOrder").ToString()) %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div>
            <asp:LinkButton ID="lbAll" runat="server" OnClick="DownCheckAll">全选</asp:LinkButton>
            <asp:LinkButton ID="lbFan" runat="server" OnClick="DownCheckFan">反选</asp:LinkButton>
            <asp:LinkButton ID="lbNone" runat="server" OnClick="DownCheckNone">全不选</asp:LinkButton>
        </div>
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
