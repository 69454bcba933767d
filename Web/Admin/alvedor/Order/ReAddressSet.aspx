<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReAddressSet.aspx.cs" Inherits="Admin_alvedor_Order_ReAddressSet" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>退货地址设置</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table class="list">
            <tr><th>名称</th><th>提示</th><th>显示</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("RAName") %></td>
                        <td><%# Eval("Hints") %></td>
                        <td>
                            <asp:HiddenField ID="hfId" runat="server" Value='<%# Eval("Id") %>' />
                            <asp:HiddenField ID="hfShow" runat="server" Value='<%# Eval("IsShow") %>' />
                            <asp:ImageButton ID="lbIsUse" runat="server" CssClass='<%# EnableShow(Eval("Id").ToString()) %>' ImageUrl='<%# GetIsShow(Eval("IsShow").ToString()) %>' AlternateText='<%# Eval("IsShow") %>' OnClick="lbIsUse_Click" />
                        </td>
                        <td><a href='ReASetEdit.aspx?Id=<%# Eval("Id") %>'>修改</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
