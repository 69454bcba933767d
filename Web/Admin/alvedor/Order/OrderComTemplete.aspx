<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderComTemplete.aspx.cs" Inherits="Admin_alvedor_Order_OrderComTemplete" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>订单备注模板</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <a href="OrderComTempleteAdd.aspx">添加订单备注模板</a>
        <table class="list">
            <tr><th>模板名称</th><th>创建时间</th><th>启用</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("CompernyName") %></td>
                        <td><%# Eval("CreateDate") %></td>
                        <td>
                            <asp:HiddenField ID="hfId" runat="server" Value='<%# Eval("Id") %>' />
                            <asp:HiddenField ID="hfShow" runat="server" Value='<%# Eval("IsUse") %>' />
                            <asp:ImageButton ID="lbIsUse" runat="server" ImageUrl='<%# GetIsShow(Eval("IsUse").ToString()) %>' AlternateText='<%# Eval("IsUse") %>' OnClick="lbIsUse_Click" />
                        </td>
                        <td><asp:LinkButton ID="lbtnEdit" runat="server" CommandArgument='<%# Eval("Id") %>' OnClick="lbtnEdit_Click">修改</asp:LinkButton></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
