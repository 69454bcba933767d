<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="StockReportForm.aspx.cs" Inherits="Admin_alvedor_Product_StockReportForm" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>商品库存报表</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <div>
            分类：<asp:DropDownList ID="DropDownList1" runat="server"></asp:DropDownList>
            商品编号：<asp:TextBox ID="Number" runat="server"></asp:TextBox>
            商品名称：<asp:TextBox ID="ProName" runat="server"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="搜索" OnClick="btnReport_Click" />
            商品总库存：<span id="allstocks"><%= ProductStock() %></span>
        </div>
        <table>
            <tr><th>序号</th><th>商品编号</th><th>商品名称</th><th>库存</th><th>库存警戒</th><th>上架时间</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Container.ItemIndex + 1 + (Convert.ToInt32(lblp.Text == "" ? "1" : lblp.Text) - 1) * 30 %></td>
                        <td class="number"><%# HttpUtility.HtmlEncode(Eval("Number").ToString()) %></td>
                        <td class="proname"><%# HttpUtility.HtmlEncode(Eval("ProName").ToString()) %></td>
                        <td class="stocks"><%# Eval("Stocks") %></td>
                        <td><%# Eval("MinStocks") %></td>
                        <td><%# Eval("AddDate") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div>
            <asp:LinkButton ID="hlfir" runat="server" OnClick="hlfir_Click">首页</asp:LinkButton>
            <asp:LinkButton ID="hlp" runat="server" OnClick="hlp_Click">前页</asp:LinkButton>
            <asp:Label ID="lblp" runat="server"></asp:Label>/<asp:Label ID="lblpc" runat="server"></asp:Label>
            <asp:LinkButton ID="hln" runat="server" OnClick="hln_Click">后页</asp:LinkButton>
            <asp:LinkButton ID="hlla" runat="server" OnClick="hlla_Click">尾页</asp:LinkButton>
            <asp:DropDownList ID="ddlp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlp_SelectedIndexChanged"></asp:DropDownList>
        </div>
    </form>
</body>
</html>
