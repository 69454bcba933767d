<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProDefaultAttriute.aspx.cs" Inherits="Admin_alvedor_Product_ProDefaultAttriute" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>商品默认属性</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>编号</th><th>属性名称</th><th>排序</th><th>多选</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr class='<%# EnableShow(Eval("Id").ToString()) %>'>
                        <td><%# Eval("Id") %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("AttributeName")) %></td>
                        <td><%# Eval("OrderId") %></td>
                        <td><img src='<%# GetIsShow(Eval("IsMoreChios").ToString()) %>' alt="" /></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
