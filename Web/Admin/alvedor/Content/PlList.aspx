<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PlList.aspx.cs" Inherits="Admin_alvedor_Content_PlList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>商品评论</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>编号</th><th>主题</th><th>商品编号</th><th>评论人</th><th>评论时间</th><th>状态</th><th>操作</th></tr>
            <asp:Repeater ID="rptPLList" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("Id") %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Subject"))) %></td><td><%# Eval("ProNumber") %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("UserId"))) %></td><td><%# Eval("ReviewDate") %></td><td><%# GetVerify(Eval("Verify").ToString()) %></td><td><a href='PlShow.aspx?Id=<%# Eval("Id") %>'>查看</a></td></tr>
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
