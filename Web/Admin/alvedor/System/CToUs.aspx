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
        <div>编号 | 类型 | 名称 | 号码 | 排序 | 操作</div>
        <div id="lb" data-tname="TConUs" data-style="TConUsAdd" data-add="Type,Name,PhoneNum,OrderId" data-edit="Name,PhoneNum">
            <asp:Repeater ID="rptNewsType" runat="server">
                <ItemTemplate><%# DALTELIX.WEB.AdminAjax.Row(Container.DataItem, "TConUsAdd") %></ItemTemplate>
            </asp:Repeater>
        </div>
    </form>
</body>
</html>
