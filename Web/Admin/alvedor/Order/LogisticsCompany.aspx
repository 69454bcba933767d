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
        <div>公司名称 | 网址 | 电话 | 邮箱 | 联系人 | 状态 | 操作</div>
        <div id="lb" data-tname="TLogisticsCompany" data-style="TLogisticsCompany" data-size="30" data-page="<%= lblp.Text %>">
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate><%# DALTELIX.WEB.AdminAjax.Row(Container.DataItem, "TLogisticsCompany") %></ItemTemplate>
            </asp:Repeater>
        </div>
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
