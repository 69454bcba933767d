<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LoginLog.aspx.cs" Inherits="Admin_alvedor_System_LoginLog" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>管理员登录日志</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        管理员：<asp:TextBox ID="UserId" runat="server" />
        时间：<asp:TextBox ID="SearchTimeP" runat="server" /> 至 <asp:TextBox ID="SearchTimeN" runat="server" />
        <asp:Button ID="ImageButton1" runat="server" Text="查询" OnClick="ImageButton1_Click1" />
        <div>编号 | 管理员 | 登录IP | 登录时间 | 操作</div>
        <div id="lb" data-tname="TLoginLog" data-style="al" data-size="14" data-page="<%= lblp.Text %>">
            <asp:Repeater ID="rptLoginLog" runat="server">
                <ItemTemplate><%# DALTELIX.WEB.AdminAjax.Row(Container.DataItem, "al") %></ItemTemplate>
            </asp:Repeater>
        </div>
        <div class="page">
            第<asp:Label ID="lblp" runat="server" />页/共<asp:Label ID="lblpc" runat="server" />页
            <asp:LinkButton ID="hlfir" runat="server" OnClick="hlfir_Click">首页</asp:LinkButton>
            <asp:LinkButton ID="hlp" runat="server" OnClick="hlp_Click">上一页</asp:LinkButton>
            <asp:LinkButton ID="hln" runat="server" OnClick="hln_Click">下一页</asp:LinkButton>
            <asp:LinkButton ID="hlla" runat="server" OnClick="hlla_Click">尾页</asp:LinkButton>
            <asp:DropDownList ID="ddlp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlp_SelectedIndexChanged" />
        </div>
    </form>
</body>
</html>
