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
        <div>编号 | 排序 | 分类 | 标题 | 操作</div>
        <div id="lb" data-tname="THelp" data-style="THelp" data-size="30" data-page="<%= lblp.Text %>" data-edit="Title">
            <asp:Repeater ID="rptHelpList" runat="server">
                <ItemTemplate><%# DALTELIX.WEB.AdminAjax.Row(Container.DataItem, "THelp") %></ItemTemplate>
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
