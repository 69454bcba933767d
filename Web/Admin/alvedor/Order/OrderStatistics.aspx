<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderStatistics.aspx.cs" Inherits="Admin_alvedor_Order_OrderStatistics" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>会员购物量(额)排名统计</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <div>
            会员账号：<asp:TextBox ID="reg" runat="server"></asp:TextBox>
            收货人：<asp:TextBox ID="tname" runat="server"></asp:TextBox>
            订单编号：<asp:TextBox ID="ddan" runat="server"></asp:TextBox>
            下单时间：<asp:TextBox ID="SearchTimeP" runat="server"></asp:TextBox> 至 <asp:TextBox ID="SearchTimeN" runat="server"></asp:TextBox>
            <asp:Button ID="btnReport" runat="server" Text="统计" OnClick="btnReport_Click" />
        </div>
        <table>
            <tr><th>订单编号</th><th>会员</th><th>收货人</th><th>商品</th><th>数量</th><th>金额</th><th>订单总额</th><th>下单时间</th></tr>
            <asp:Repeater ID="rptOrderList" runat="server" OnItemDataBound="rptOrderList_ItemDataBound">
                <ItemTemplate>
                    <asp:HiddenField ID="hfOrderId" runat="server" Value='<%# Eval("FormId") %>' />
                    <asp:HiddenField ID="HiddenField1" runat="server" Value='<%# Eval("Price") %>' />
                    <asp:Repeater ID="rptShopList" runat="server">
                        <ItemTemplate>
                            <tr>
                                <td class="formid"><%# Eval("OderFormId") %></td>
                                <td><%# HttpUtility.HtmlEncode(Eval("UserId").ToString()) %></td>
                                <td><%# HttpUtility.HtmlEncode(GetGatherNameByOrderId(Eval("OderFormId").ToString())) %></td>
                                <td><%# GetProNameByNum(Eval("ProNumber").ToString()) %></td>
                                <td><%# Eval("ProCount") %></td>
                                <td><%# Eval("TotalPrice") %></td>
                                <td><asp:Panel ID="plshow" runat="server" Visible="false"><span class="price"><%# GetPayM(Eval("OderFormId").ToString()) %></span></asp:Panel></td>
                                <td><%# Eval("AddDate") %></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div>
            订单总数：<asp:Label ID="ProAllNum" runat="server"></asp:Label>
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
