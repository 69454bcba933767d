<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BuyRecordList.aspx.cs" Inherits="Admin_alvedor_Promotion_BuyRecordList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>购买记录</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>编号</th><th>商品</th><th>会员</th><th>数量</th><th>价格</th><th>购买时间</th></tr>
            <asp:Repeater ID="rptBuyRecordList" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("Id") %></td><td><%# GetProName(Eval("ProId").ToString()) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("UserId"))) %></td><td><%# Eval("BuyCount") %></td><td><%# Eval("ProPrice") %></td><td><%# Eval("AddDate") %></td></tr>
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
