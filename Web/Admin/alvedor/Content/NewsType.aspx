<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="newstype.aspx.cs" Inherits="Admin_alvedor_Content_NewsType" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>新闻分类</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>编号</th><th>分类名称</th><th>排序</th></tr>
            <asp:Repeater ID="rptNewsType" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("Id") %></td><td><%# Eval("TypeName") %></td><td><%# Eval("OrderId") %></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
