<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminList.aspx.cs" Inherits="Admin_alvedor_System_AdminList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>管理员列表</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <a href="AdminAdd.aspx">添加管理员</a>
        <table class="list">
            <tr><th>管理员</th><th>真实姓名</th><th>级别</th><th>添加时间</th><th>操作</th></tr>
            <asp:Repeater ID="rptList" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("AdminId") %></td><td><%# Eval("TrueName") %></td><td><%# GetJiBie(Eval("JiBie").ToString()) %></td><td><%# Eval("AddDate") %></td><td><a href='AdminEdit.aspx?Id=<%# Eval("Id") %>'>修改</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
