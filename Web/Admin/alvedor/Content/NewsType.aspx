<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsType.aspx.cs" Inherits="Admin_alvedor_Content_NewsType" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>新闻分类</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <div>编号 | 分类名称 | 排序 | 操作</div>
        <div id="lb" data-tname="TNewsType" data-style="TNewsTypeAdd" data-add="TypeName,OrderId" data-edit="TypeName">
            <asp:Repeater ID="rptNewsType" runat="server">
                <ItemTemplate><%# DALTELIX.WEB.AdminAjax.Row(Container.DataItem, "TNewsTypeAdd") %></ItemTemplate>
            </asp:Repeater>
        </div>
    </form>
</body>
</html>
