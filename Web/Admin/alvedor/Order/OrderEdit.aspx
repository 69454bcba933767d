<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderEdit.aspx.cs" Inherits="Admin_alvedor_Order_OrderEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改订单</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>订单信息</h3>
        <table>
            <tr><td>订单编号：</td><td><asp:Label ID="FormId" runat="server"></asp:Label></td></tr>
            <tr><td>下单会员：</td><td><asp:Label ID="UserId" runat="server"></asp:Label></td></tr>
            <tr><td>负责人：</td><td><asp:Label ID="Manager" runat="server"></asp:Label></td></tr>
            <tr><td>下单时间：</td><td><asp:Label ID="AddDate" runat="server"></asp:Label></td></tr>
            <tr><td>下单IP：</td><td><asp:Label ID="Ip" runat="server"></asp:Label></td></tr>
        </table>
        <h3>收货人信息</h3>
        <table>
            <tr><td>收货人：</td><td><asp:TextBox ID="GatherName" runat="server"></asp:TextBox></td></tr>
            <tr><td>电话：</td><td><asp:TextBox ID="Telphone" runat="server"></asp:TextBox></td></tr>
            <tr><td>手机：</td><td><asp:TextBox ID="Mobile" runat="server"></asp:TextBox></td></tr>
            <tr><td>邮编：</td><td><asp:TextBox ID="PostCode" runat="server"></asp:TextBox></td></tr>
            <tr><td>Email：</td><td><asp:TextBox ID="Email" runat="server"></asp:TextBox></td></tr>
            <tr><td>地区：</td><td>
                <asp:DropDownList ID="Province" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Province_OnSelectedIndexChanged"></asp:DropDownList>
                <asp:DropDownList ID="City" runat="server" AutoPostBack="true" OnSelectedIndexChanged="City_SelectedIndexChanged"></asp:DropDownList>
                <asp:DropDownList ID="Area" runat="server"></asp:DropDownList>
            </td></tr>
            <tr><td>地址：</td><td><asp:TextBox ID="Address" runat="server"></asp:TextBox></td></tr>
            <tr><td>买家留言：</td><td><asp:TextBox ID="Introduction" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
        </table>
        <h3>商品信息</h3>
        <table>
            <tr><th>图片</th><th>商品</th><th>规格</th><th>单价</th><th>数量</th><th>小计</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><img src='<%# GetProPic(Eval("ProNumber").ToString()) %>' alt="" width="50" /></td>
                        <td><%# GetProName(Eval("ProNumber").ToString()) %></td>
                        <td><%# GetProStandardValue(Eval("Id").ToString()) %></td>
                        <td><%# Eval("UnitPrice") %></td>
                        <td><%# Eval("ProCount") %></td>
                        <td><%# Eval("TotalPrice") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div>商品总价：<asp:Label ID="ProPrice" runat="server"></asp:Label>
            <asp:Label ID="Label2" runat="server"></asp:Label>：<asp:Label ID="Label5" runat="server"></asp:Label>
            促销优惠：<asp:Label ID="Label3" runat="server"></asp:Label>
            优惠券：<asp:Label ID="Label4" runat="server"></asp:Label>
        </div>
        <h3>支付与配送</h3>
        <table>
            <tr><td>支付方式：</td><td><asp:DropDownList ID="PayType" runat="server"></asp:DropDownList></td></tr>
            <tr><td>配送方式：</td><td><asp:DropDownList ID="PostType" runat="server"></asp:DropDownList></td></tr>
            <tr><td>运费：</td><td><asp:TextBox ID="PostPrice" runat="server"></asp:TextBox></td></tr>
            <tr><td>调整金额：</td><td><asp:TextBox ID="fud" runat="server" AutoPostBack="true" OnTextChanged="fud_TextChanged"></asp:TextBox></td></tr>
            <tr><td>订单总价：</td><td><asp:Label ID="Price" runat="server"></asp:Label></td></tr>
            <tr><td>发票：</td><td>
                <asp:RadioButtonList ID="IsUseInvoice" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1">需要发票</asp:ListItem>
                    <asp:ListItem Value="0" Selected="True">不需要发票</asp:ListItem>
                </asp:RadioButtonList>
            </td></tr>
            <tr><td>发票抬头：</td><td><asp:TextBox ID="InvoicesRise" runat="server"></asp:TextBox></td></tr>
            <tr><td>税费：</td><td><asp:TextBox ID="ImpostMoney" runat="server"></asp:TextBox></td></tr>
        </table>
        <h3>发货信息</h3>
        <table>
            <tr><td>物流公司：</td><td><asp:DropDownList ID="LogisticsCompany" runat="server"></asp:DropDownList></td></tr>
            <tr><td>快递单号：</td><td><asp:TextBox ID="DeliveryNum" runat="server"></asp:TextBox></td></tr>
            <tr><td>发货时间：</td><td><asp:Label ID="PostTime" runat="server"></asp:Label></td></tr>
            <tr><td>送货时间：</td><td>
                <asp:RadioButtonList ID="ReTime" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1">只工作日送货</asp:ListItem>
                    <asp:ListItem Value="2">只双休日、假日送货</asp:ListItem>
                    <asp:ListItem Value="3" Selected="True">工作日、双休日与假日均可送货</asp:ListItem>
                </asp:RadioButtonList>
            </td></tr>
            <tr><td>卖家备注：</td><td><asp:TextBox ID="UsIntroductions" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
        </table>
        <h3>操作记录</h3>
        <table>
            <tr><th>操作人</th><th>操作内容</th><th>时间</th></tr>
            <asp:Repeater ID="Repeater2" runat="server">
                <ItemTemplate>
                    <tr class="op"><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("OperatorName"))) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("OperatorCount"))) %></td><td><%# Eval("OperatorTime") %></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <asp:ImageButton ID="ibupdate" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ibupdate_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
