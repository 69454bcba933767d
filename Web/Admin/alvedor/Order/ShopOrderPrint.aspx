<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ShopOrderPrint.aspx.cs" Inherits="Admin_alvedor_Order_ShopOrderPrint" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>购物单打印</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblXinxi" runat="server"></asp:Label> 购物清单</h3>
        <table>
            <tr><td>订单编号：<asp:Label ID="FormId" runat="server"></asp:Label></td><td>下单时间：<asp:Label ID="DgDate" runat="server"></asp:Label></td></tr>
            <tr><td>客户：<asp:Label ID="GatherName" runat="server"></asp:Label></td><td>电话：<asp:Label ID="Telphone" runat="server"></asp:Label></td></tr>
            <tr><td colspan="2">配送方式：<asp:Label ID="PostType" runat="server"></asp:Label></td></tr>
        </table>
        <table>
            <tr><th>图片</th><th>商品</th><th>规格</th><th>单价</th><th>数量</th><th>小计</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><img src='<%# GetProNamedf(Eval("ProNumber").ToString(), Eval("IsGift").ToString()) %>' alt="" width="50" /></td>
                        <td><%# GetProName(Eval("ProNumber").ToString(), Eval("IsGift").ToString()) %></td>
                        <td><%# GetNone(Eval("ProStandardValue").ToString()) %></td>
                        <td><%# Eval("UnitPrice") %></td>
                        <td><%# Eval("ProCount") %></td>
                        <td><%# Eval("TotalPrice") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div>
            商品总数：<asp:Label ID="ProCount" runat="server"></asp:Label>
            订单金额：<asp:Label ID="ProPrice" runat="server"></asp:Label>
        </div>
        <div>
            商品原价：<asp:Label ID="Label16" runat="server"></asp:Label>
            + 配送费用：<asp:Label ID="Label17" runat="server"></asp:Label>
            <asp:Label ID="Label23" runat="server"></asp:Label>
            = 合计金额：<asp:Label ID="Label18" runat="server"></asp:Label>
        </div>
        <table>
            <tr><td>收货人：<asp:Label ID="lblShouHuoPeople" runat="server"></asp:Label></td><td>电话：<asp:Label ID="lblDianHua" runat="server"></asp:Label></td><td>手机：<asp:Label ID="lblShouJi" runat="server"></asp:Label></td></tr>
            <tr><td colspan="2">地址：<asp:Label ID="Address" runat="server"></asp:Label></td><td>邮编：<asp:Label ID="lblyoubian" runat="server"></asp:Label></td></tr>
            <tr><td colspan="3">配送方式：<%= HttpUtility.HtmlEncode(GetPostTypeName()) %></td></tr>
        </table>
        <input type="button" value="打印" onclick="window.print();" />
    </form>
</body>
</html>
