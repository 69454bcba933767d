<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PayOnlineList.aspx.cs" Inherits="Admin_alvedor_Member_PayOnlineList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>在线充值记录</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <div>
            会员账号：<asp:TextBox ID="UserId" runat="server"></asp:TextBox>
            状态：<asp:DropDownList ID="MemState" runat="server">
                <asp:ListItem Value="2">全部</asp:ListItem>
                <asp:ListItem Value="1">支付成功</asp:ListItem>
                <asp:ListItem Value="0">未支付成功</asp:ListItem>
            </asp:DropDownList>
            充值时间：<asp:TextBox ID="SearchTimeP" runat="server"></asp:TextBox> 至 <asp:TextBox ID="SearchTimeN" runat="server"></asp:TextBox>
            <asp:Button ID="ImageButton1" runat="server" Text="搜索" OnClick="ImageButton1_Click" />
        </div>
        <div>编号 | 会员账号 | 充值金额 | 状态 | 充值时间 | 操作</div>
        <div id="lb" data-tname="TPayOnline" data-style="TPayOnline" data-size="14" data-page="<%= lblp.Text %>">
            <asp:Repeater ID="rptPayList" runat="server">
                <ItemTemplate><%# DALTELIX.WEB.AdminAjax.Row(Container.DataItem, "TPayOnline") %></ItemTemplate>
            </asp:Repeater>
        </div>
        <div>
            第<asp:Label ID="lblp" runat="server"></asp:Label>页/共<asp:Label ID="lblpc" runat="server"></asp:Label>页
            <asp:LinkButton ID="hlfir" runat="server" OnClick="hlfir_Click">首页</asp:LinkButton>
            <asp:LinkButton ID="hlp" runat="server" OnClick="hlp_Click">上一页</asp:LinkButton>
            <asp:LinkButton ID="hln" runat="server" OnClick="hln_Click">下一页</asp:LinkButton>
            <asp:LinkButton ID="hlla" runat="server" OnClick="hlla_Click">尾页</asp:LinkButton>
            <asp:DropDownList ID="ddlp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlp_SelectedIndexChanged"></asp:DropDownList>
        </div>
    </form>
</body>
</html>
