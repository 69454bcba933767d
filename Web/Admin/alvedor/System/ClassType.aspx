<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ClassType.aspx.cs" Inherits="Admin_alvedor_System_ClassType" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>分类广告</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <asp:Repeater ID="rptClass" runat="server">
            <ItemTemplate>
                <div class="lb_x">
                    <div class="down2"><%# Eval("Id") %></div>
                    <div class="down3"><%# Eval("ClassName") %></div>
                    <div class="down4"><img src='<%# GetIsShow(Eval("Show").ToString()) %>' alt="" /></div>
                </div>
            </ItemTemplate>
        </asp:Repeater>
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
