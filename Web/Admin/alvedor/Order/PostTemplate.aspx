<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PostTemplate.aspx.cs" Inherits="Admin_alvedor_Order_PostTemplate" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>运费模板</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <a href="PostTemplateAdd.aspx">添加运费模板</a>
        <table class="list">
            <tr><th>模板名称</th><th>首重(kg)</th><th>首重费用</th><th>续重(kg)</th><th>续重费用</th><th>操作</th></tr>
            <asp:Repeater ID="rptGgList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("Name") %></td>
                        <td><%# Eval("SmallerThan") %></td>
                        <td><%# Eval("STMoney") %></td>
                        <td><%# Eval("GreaterThan") %></td>
                        <td><%# Eval("GreaterMoney") %></td>
                        <td><a href='PostTemplateEdit.aspx?id=<%# Eval("Id") %>'>修改</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div class="pager">
            <asp:LinkButton ID="hlfir" runat="server" OnClick="hlfir_Click">首页</asp:LinkButton>
            <asp:LinkButton ID="hlp" runat="server" OnClick="hlp_Click">上一页</asp:LinkButton>
            <asp:LinkButton ID="hln" runat="server" OnClick="hln_Click">下一页</asp:LinkButton>
            <asp:LinkButton ID="hlla" runat="server" OnClick="hlla_Click">尾页</asp:LinkButton>
            第<asp:Label ID="lblp" runat="server"></asp:Label>页 / 共<asp:Label ID="lblpc" runat="server"></asp:Label>页
            <asp:DropDownList ID="ddlp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlp_SelectedIndexChanged"></asp:DropDownList>
        </div>
    </form>
</body>
</html>
