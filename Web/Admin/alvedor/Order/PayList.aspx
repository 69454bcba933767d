<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PayList.aspx.cs" Inherits="Admin_alvedor_Order_PayList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>支付方式</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table class="list">
            <tr><th>支付方式</th><th>说明</th><th>显示</th><th>操作</th></tr>
            <asp:Repeater ID="rptList" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("PayTypeName") %></td><td><%# Eval("ShuoMing") %></td><td><img src='<%# GetIsShow(Eval("Show").ToString()) %>' alt="" /></td><td><a href='PayEdit.aspx?Id=<%# Eval("Id") %>'>修改</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
