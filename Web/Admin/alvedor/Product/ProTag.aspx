<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="protag.aspx.cs" Inherits="Admin_alvedor_Product_ProTag" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>商品标签</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>编号</th><th>标签名称</th><th>操作</th></tr>
            <asp:Repeater ID="rptNewsType" runat="server" OnItemDataBound="rptNewsType_ItemDataBound">
                <ItemTemplate>
                    <tr>
                        <td><asp:HiddenField ID="hid" runat="server" Value='<%# Eval("Id") %>' /><%# Eval("Id") %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("TName")) %></td>
                        <td><asp:Panel ID="pldel" runat="server"><a href="javascript:void(0);" edlt='<%# Eval("Id") %>' oprator="del">删除</a></asp:Panel></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
