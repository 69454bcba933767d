<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderRetrieve.aspx.cs" Inherits="Admin_alvedor_Order_OrderRetrieve" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>订单回收站</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <div>
            <asp:LinkButton ID="DCA" runat="server" OnClick="DownCheckAll">全选</asp:LinkButton>
            <asp:LinkButton ID="DCF" runat="server" OnClick="DownCheckFan">反选</asp:LinkButton>
            <asp:LinkButton ID="DCN" runat="server" OnClick="DownCheckNone">不选</asp:LinkButton>
            <asp:LinkButton ID="lbDel" runat="server" OnClick="lbDel_Click">彻底删除</asp:LinkButton>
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
                                        订单金额：<%# GetPayM(Eval("OderFormId").ToString()) %>
                                        状态：<%# GetOrederState(Eval("OderFormId").ToString()) %>
                                        <asp:LinkButton ID="lbOp" runat="server" CommandName="op" CommandArgument='<%# Eval("OderFormId") %>'>还原</asp:LinkButton>
                                        <asp:LinkButton ID="lbDelOne" runat="server" CommandName="del" CommandArgument='<%# Eval("OderFormId") %>' OnClientClick="return confirm('确定彻底删除此订单？');">删除</asp:LinkButton>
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
    </form>
</body>
</html>
