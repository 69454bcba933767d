<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SourceMessageSet.aspx.cs" Inherits="Admin_alvedor_Order_SourceMessageSet" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>发货信息设置</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <a href="SourceMessageSetAdd.aspx">添加发货信息</a>
        <table class="list">
            <tr><th></th><th>店铺名称</th><th>联系人</th><th>地址</th><th>电话</th><th>邮编</th><th>操作</th></tr>
            <asp:Repeater ID="rptSourceList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><asp:CheckBox ID="CheckOne" runat="server" /></td>
                        <td><%# Eval("ShopName") %></td>
                        <td><%# Eval("PerName") %></td>
                        <td><%# Eval("Address") %></td>
                        <td><%# GetPass(Eval("Phone").ToString(), Eval("Mobile").ToString()) %></td>
                        <td><%# Eval("Code") %></td>
                        <td><a href='SourceMessageSetEdit.aspx?id=<%# Eval("Id") %>'>修改</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <asp:LinkButton ID="lbCheckAll" runat="server" OnClick="DownCheckAll">全选</asp:LinkButton>
        <asp:LinkButton ID="lbCheckFan" runat="server" OnClick="DownCheckFan">反选</asp:LinkButton>
        <asp:LinkButton ID="lbCheckNone" runat="server" OnClick="DownCheckNone">不选</asp:LinkButton>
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
