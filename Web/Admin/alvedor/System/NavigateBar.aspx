<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NavigateBar.aspx.cs" Inherits="Admin_alvedor_System_NavigateBar" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>导航栏</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <asp:CheckBox ID="cbDR" runat="server" Text="导入一级分类" AutoPostBack="true" OnCheckedChanged="cbDR_CheckedChanged" />
        <asp:Repeater ID="rptNavigateBar" runat="server">
            <ItemTemplate>
                <div class="lb_x">
                    <div class="down2"><%# Eval("NavigateName") %></div>
                    <div class="down3"><%# Eval("NavigateUrl") %></div>
                    <div class="down4"><%# Eval("OrderId") %></div>
                    <div class="down5"><img src='<%# GetIsShow(Eval("IsShow").ToString()) %>' alt="" /></div>
                    <div class="down9"><a href='NavigateBarEdit.aspx?id=<%# Eval("Id") %>'>编辑</a></div>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
