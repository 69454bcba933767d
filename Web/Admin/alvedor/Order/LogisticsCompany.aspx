<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LogisticsCompany.aspx.cs" Inherits="Admin_alvedor_Order_LogisticsCompany" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>物流公司</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <a href="LogisticsCompanyAdd.aspx">添加物流公司</a>
        <table class="list">
            <tr><th>公司名称</th><th>网址</th><th>电话</th><th>联系人</th><th>状态</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("Name") %></td>
                        <td><%# Eval("URL") %></td>
                        <td><%# Eval("Phone") %></td>
                        <td><%# Eval("LinkMan") %></td>
                        <td><%# GetState(Eval("State").ToString()) %></td>
                        <td><a href='LogisticsCompanyEdit.aspx?Id=<%# Eval("Id") %>'>修改</a></td>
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
