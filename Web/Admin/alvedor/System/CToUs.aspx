<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CToUs.aspx.cs" Inherits="Admin_alvedor_System_CToUs" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>在线客服</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        启用在线客服：<asp:RadioButtonList ID="rblState" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rblState_SelectedIndexChanged">
            <asp:ListItem Value="1">启用</asp:ListItem>
            <asp:ListItem Value="0">关闭</asp:ListItem>
        </asp:RadioButtonList>
        <asp:Repeater ID="rptNewsType" runat="server">
            <ItemTemplate>
                <div class="lb_x">
                    <div class="down2"><%# Eval("Name") %></div>
                    <div class="down3"><%# Eval("PhoneNum") %></div>
                    <div class="down4"><%# GetCTType(Eval("Type").ToString()) %></div>
                    <div class="down5"><%# Eval("OrderId") %></div>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
