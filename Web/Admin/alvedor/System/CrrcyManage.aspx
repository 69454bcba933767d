<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CrrcyManage.aspx.cs" Inherits="Admin_alvedor_System_CrrcyManage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>货币管理</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <a href="CrrcyManageAdd.aspx">添加货币</a>
        <table class="list">
            <tr><th>名称</th><th>币别</th><th>代码</th><th>符号</th><th>汇率</th><th>默认</th><th>操作</th></tr>
            <asp:Repeater ID="rptList" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("CrrcyName") %></td><td><%# GetCrrcyName(Eval("CrrcyId").ToString()) %></td><td><%# GetCrrcyNum(Eval("CrrcyId").ToString()) %></td><td><%# Eval("CrrcySign") %></td><td><%# Eval("ExchangeRate") %></td><td><%# GetDefault(Eval("IsDefault").ToString()) %></td><td><a href='CrrcyManageEdit.aspx?id=<%# Eval("Id") %>'>修改</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
