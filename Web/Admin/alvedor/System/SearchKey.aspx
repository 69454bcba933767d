<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SearchKey.aspx.cs" Inherits="Aadmin_System_Content_SearchKey" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>热门搜索</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <asp:Label ID="BrandClass" runat="server" />
        共<asp:Label ID="Count" runat="server" />个关键字
        <div>编号 | 关键字 | 排序 | 搜索次数 | 操作</div>
        <div id="lb" data-tname="TSearchKey" data-style="TSearchKeyAdd" data-add="SearchKey,OrderId" data-edit="SearchKey">
            <asp:Repeater ID="rptSearchKey" runat="server">
                <ItemTemplate><%# DALTELIX.WEB.AdminAjax.Row(Container.DataItem, "TSearchKeyAdd") %></ItemTemplate>
            </asp:Repeater>
        </div>
    </form>
</body>
</html>
