<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PostList.aspx.cs" Inherits="Admin_alvedor_Order_PostList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>配送方式</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <a href="PostTypeAdd.aspx">添加配送方式</a>
        <table class="list">
            <tr><th>配送方式</th><th>排序</th><th>配送范围</th><th>物流公司</th><th>显示</th><th>操作</th></tr>
            <asp:Repeater ID="rptPostList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("TypeName") %></td>
                        <td><%# Eval("OrderId") %></td>
                        <td><%# Eval("Scope") %></td>
                        <td><%# Eval("IsDefault") %></td>
                        <td><img src='<%# GetIsShow(Eval("Show").ToString()) %>' alt='<%# Eval("Show") %>' /></td>
                        <td><a href='PostTypeEdit.aspx?Id=<%# Eval("Id") %>'>修改</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
