<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HelpType.aspx.cs" Inherits="Aadmin_Content_Content_HelpType" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>帮助分类</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <div>编号 | 分类名称 | 排序 | 操作</div>
        <div id="lb" data-tname="THelpType" data-style="THelpTypeADD" data-add="TypeName,OrderId" data-edit="TypeName">
            <asp:Repeater ID="rptHelpType" runat="server">
                <ItemTemplate><%# DALTELIX.WEB.AdminAjax.Row(Container.DataItem, "THelpTypeADD") %></ItemTemplate>
            </asp:Repeater>
        </div>
    </form>
</body>
</html>
