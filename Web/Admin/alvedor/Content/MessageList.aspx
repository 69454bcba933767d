<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MessageList.aspx.cs" Inherits="Admin_alvedor_Content_MessageList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>留言管理</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <div>主题 | 状态 | 留言人 | 邮箱 | 电话 | 留言时间 | 操作</div>
        <div id="lb" data-tname="TMessage" data-style="TMessage" data-size="14" data-page="<%= lblp.Text %>">
            <asp:Repeater ID="rptManagesList" runat="server">
                <ItemTemplate><%# DALTELIX.WEB.AdminAjax.Row(Container.DataItem, "TMessage") %></ItemTemplate>
            </asp:Repeater>
        </div>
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
