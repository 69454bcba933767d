<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BankList.aspx.cs" Inherits="Admin_alvedor_Order_BankList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>银行账户</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <a href="BankAdd.aspx">添加银行账户</a>
        <table class="list">
            <tr><th>银行名称</th><th>账号</th><th>收款人</th><th>启用</th><th>排序</th><th>操作</th></tr>
            <asp:Repeater ID="rptPostList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("BankName") %></td>
                        <td><%# Eval("BankCardId") %></td>
                        <td><%# Eval("Payee") %></td>
                        <td><%# Eval("IsOn").ToString() == "1" ? "是" : "否" %></td>
                        <td><%# Eval("OrderId") %></td>
                        <td><a href='BanKEdit.aspx?Id=<%# Eval("Id") %>'>修改</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
