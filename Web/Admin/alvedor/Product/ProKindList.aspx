<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProKindList.aspx.cs" Inherits="Admin_alvedor_Product_ProKindList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>商品类型</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>编号</th><th>类型名称</th><th>类型说明</th><th>操作</th></tr>
            <asp:Repeater ID="rptKindList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("Id") %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("KindName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("DefaultInfo")) %></td>
                        <td><a href='ProKindEdit.aspx?id=<%# Eval("Id") %>'>修改</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
