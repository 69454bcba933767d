<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberDj.aspx.cs" Inherits="Admin_alvedor_Member_MemberDj" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>会员等级</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <a href="MemberDJAdd.aspx">添加会员等级</a>
        <table class="list">
            <tr><th>等级名称</th><th>所需积分</th><th>折扣</th><th>特殊等级</th><th>操作</th></tr>
            <asp:Repeater ID="rptList" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("DJName") %></td><td><%# Eval("DJJF") %></td><td><%# GetDiscount(Eval("Discount", "{0:0.##}")) %></td><td><%# GetIsTs(Eval("IsTS").ToString()) %></td><td><a href='MemberDJEdit.aspx?id=<%# Eval("Id") %>'>修改</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
