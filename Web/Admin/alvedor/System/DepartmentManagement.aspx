<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DepartmentManagement.aspx.cs" Inherits="Admin_alvedor_System_DepartmentManagement" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>部门列表</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <div class="lb_x">
                    <div class="down2"><%# Eval("DepartmentName") %></div>
                    <div class="down3"><%# Eval("DepartmentDescription") %></div>
                    <div class="down4"><%# Eval("DepartmentaddDate") %></div>
                    <div class="down9"><a href='DepartmentManagementEdit.aspx?Id=<%# Eval("Id") %>'>编辑</a></div>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
