<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HelpList.aspx.cs" Inherits="Admin_alvedor_Content_HelpList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>帮助列表</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>编号</th><th>分类</th><th>排序</th><th>标题</th><th>操作</th></tr>
            <asp:Repeater ID="rptHelpList" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("Id") %></td><td><%# GetHelpType(Eval("TypeId").ToString()) %></td><td><%# Eval("OrderId") %></td><td><%# Eval("Title") %></td><td><a href='HelpEdit.aspx?Id=<%# Eval("Id") %>'>编辑</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div class="page">
            第<asp:Label ID="lblp" runat="server" />页/共<asp:Label ID="lblpc" runat="server" />页
            <asp:LinkButton ID="hlfir" runat="server" OnClick="hlfir_Click">首页</asp:LinkButton>
            <asp:LinkButton ID="hlp" runat="server" OnClick="hlp_Click">上一页</asp:LinkButton>
            <asp:LinkButton ID="hln" runat="server" OnClick="hln_Click">下一页</asp:LinkButton>
            <asp:LinkButton ID="hlla" runat="server" OnClick="hlla_Click">尾页</asp:LinkButton>
            转到<asp:DropDownList ID="ddlp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlp_SelectedIndexChanged" />页
        </div>
    </form>
</body>
</html>
