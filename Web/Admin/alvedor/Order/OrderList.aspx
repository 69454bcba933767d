<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderList.aspx.cs" Inherits="Admin_alvedor_Order_OrderList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>订单列表</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <div>
            订单编号：<asp:TextBox ID="SearchOrderId" runat="server"></asp:TextBox>
            会员账号：<asp:TextBox ID="SearchUserId" runat="server"></asp:TextBox>
            下单时间：<asp:TextBox ID="SearchTimeP" runat="server"></asp:TextBox> 至 <asp:TextBox ID="SearchTimeN" runat="server"></asp:TextBox>
            支付方式：<asp:DropDownList ID="OrderPay" runat="server"></asp:DropDownList>
            配送方式：<asp:DropDownList ID="OrderPost" runat="server"></asp:DropDownList>
            收货人：<asp:TextBox ID="SearchName" runat="server"></asp:TextBox>
            电话：<asp:TextBox ID="SearchPhone" runat="server"></asp:TextBox>
            地址：<asp:TextBox ID="SearchAddress" runat="server"></asp:TextBox>
            <asp:Button ID="ibtSearch" runat="server" Text="搜索" OnClick="ibtSearch_Click" />
        </div>
        <div>
            <asp:Button ID="btnAll" runat="server" Text="全部订单" CssClass="order_sel_default" OnClick="btnAll_Click" />
            <asp:Button ID="btnWaitPay" runat="server" Text="等待付款" CssClass="order_sel" OnClick="btnWaitPay_Click" />
            <asp:Button ID="btnWaitSend" runat="server" Text="等待发货" CssClass="order_sel" OnClick="btnWaitSend_Click" />
            <asp:Button ID="btnAlreadySend" runat="server" Text="已发货" CssClass="order_sel" OnClick="btnAlreadySend_Click" />
            <asp:Button ID="btnSeccess" runat="server" Text="已完成" CssClass="order_sel" OnClick="btnSeccess_Click" />
            <asp:Button ID="btnGiveBack" runat="server" Text="已退货" CssClass="order_sel" OnClick="btnGiveBack_Click" />
            <asp:Button ID="btnCancel" runat="server" Text="已关闭" CssClass="order_sel" OnClick="btnCancel_Click" />
            <asp:Button ID="btnTbEl" runat="server" Text="导出Excel" OnClick="btnTbEl_Click" />
        </div>
        <div>
            <asp:LinkButton ID="DCA" runat="server" OnClick="DownCheckAll">全选</asp:LinkButton>
            <asp:LinkButton ID="DCF" runat="server" OnClick="DownCheckFan">反选</asp:LinkButton>
            <asp:LinkButton ID="DCN" runat="server" OnClick="DownCheckNone">不选</asp:LinkButton>
            <asp:LinkButton ID="lbDel" runat="server" OnClick="lbDel_Click">放入回收站</asp:LinkButton>
        </div>
        <table>
            <tr><th></th><th>商品</th><th>数量</th><th>单价</th><th>订单</th></tr>
            <asp:Repeater ID="rptOrderList" runat="server" OnItemDataBound="rptOrderList_ItemDataBound" OnItemCreated="rptOrderList_ItemCreated">
                <ItemTemplate>
                    <tr class="order">
                        <td colspan="5">
                            <asp:HiddenField ID="hfOrderId" runat="server" Value='<%# Eval("FormId") %>' />
                            <asp:CheckBox ID="CheckOne" runat="server" />
                            <asp:Label ID="CheckId" runat="server" Text='<%# Eval("Id") %>' Visible="false"></asp:Label>
                            订单编号：<span class="formid"><%# GetSSF_OrderTState(Eval("ProGroupBuySecKillState").ToString(), Eval("FormId").ToString()) %></span>
                            会员：<%# HttpUtility.HtmlEncode(Eval("UserId").ToString()) %>
                            收货人：<%# HttpUtility.HtmlEncode(Eval("GatherName").ToString()) %>
                            下单时间：<%# Eval("AddDate") %>
                        </td>
                    </tr>
                    <asp:Repeater ID="rptShopList" runat="server">
                        <ItemTemplate>
                            <tr>
                                <td></td>
                                <td><%# GetProNameByNum(Eval("ProNumber").ToString()) %></td>
                                <td><%# Eval("ProCount") %></td>
                                <td><%# Eval("UnitPrice") %></td>
                                <td>
                                    <asp:Panel ID="plshow" runat="server" Visible="false">
                                        订单金额：<span class="price"><%# GetPayM(Eval("OderFormId").ToString()) %></span>
                                        支付方式：<%# GetPayTypeByOrderId(Eval("OderFormId").ToString()) %>
                                        状态：<span class="state"><%# GetOrederState(Eval("OderFormId").ToString()) %></span>
                                        <a href='<%# GetUrl(Eval("OderFormId").ToString()) %>.aspx?Id=<%# HttpUtility.UrlEncode(Eval("OderFormId").ToString()) %>'>查看</a>
                                        <a href='OrderPrint.aspx?Id=<%# HttpUtility.UrlEncode(Eval("OderFormId").ToString()) %>'>打印订单</a>
                                        <a href='ShopOrderPrint.aspx?Id=<%# HttpUtility.UrlEncode(Eval("OderFormId").ToString()) %>'>打印购物单</a>
                                        <a href='PrintSet.aspx?Id=<%# HttpUtility.UrlEncode(Eval("OderFormId").ToString()) %>'>打印快递单</a>
                                        <asp:Panel ID="plopshow" runat="server">
                                            <asp:LinkButton ID="lbOp" runat="server" CommandName="op" CommandArgument='<%# Eval("OderFormId") %>' Text='<%# GetOrderOp(Eval("OderFormId").ToString()) %>'></asp:LinkButton>
                                        </asp:Panel>
                                        <asp:LinkButton ID="lbCancel" runat="server" Visible="false" CommandName="cancel" CommandArgument='<%# Eval("OderFormId") %>'>关闭订单</asp:LinkButton>
                                    </asp:Panel>
                                </td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div>
            订单总数：<asp:Label ID="lblallcount" runat="server"></asp:Label>
            第<asp:Label ID="lblp" runat="server"></asp:Label>页/共<asp:Label ID="lblpc" runat="server"></asp:Label>页
            <asp:LinkButton ID="hlfir" runat="server" OnClick="hlfir_Click">首页</asp:LinkButton>
            <asp:LinkButton ID="hlp" runat="server" OnClick="hlp_Click">上一页</asp:LinkButton>
            <asp:LinkButton ID="hln" runat="server" OnClick="hln_Click">下一页</asp:LinkButton>
            <asp:LinkButton ID="hlla" runat="server" OnClick="hlla_Click">尾页</asp:LinkButton>
            <asp:DropDownList ID="ddlp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlp_SelectedIndexChanged"></asp:DropDownList>
        </div>
        <asp:Repeater ID="rptOutOrder" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("FormId") %></td>
                    <td><%# DALTELIX.BLL.SSF_OrderFormManager.ProductName(Eval("FormId").ToString()) %></td>
                    <td><%# GetOrederState(Eval("FormId").ToString()) %></td>
                    <td><%# Eval("UserId") %></td>
                    <td><%# GetPayType(Convert.ToInt32(Eval("PayType"))) %></td>
                    <td><%# GetPostType(Convert.ToInt32(Eval("PostType"))) %></td>
                    <td><%# Eval("ProPrice") %></td>
                    <td><%# Eval("PostPrice") %></td>
                    <td><%# Eval("Price") %></td>
                    <td><%# Eval("GatherName") %></td>
                    <td><%# Eval("Telphone") %></td>
                    <td><%# Eval("Mobile") %></td>
                    <td><%# Eval("Email") %></td>
                    <td><%# Eval("Address") %></td>
                    <td><%# Eval("PostCode") %></td>
                    <td><%# Eval("Introduction") %></td>
                    <td><%# Eval("AddDate") %></td>
                    <td><%# Eval("DeliveryNum") %></td>
                    <td><%# Eval("PostTime") %></td>
                    <td><%# Eval("Manager") %></td>
                    <td><%# Eval("UsIntroduction") %></td>
                    <td><%# Eval("CompanyId") %></td>
                    <td><%# Eval("Ip") %></td>
                    <td><%# Eval("IsUseInvoice") %></td>
                    <td><%# Eval("InvoicesRise") %></td>
                    <td><%# Eval("ImpostMoney") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
