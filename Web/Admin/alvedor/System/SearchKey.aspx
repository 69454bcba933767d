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
        <table>
            <tr><th>编号</th><th>关键字</th><th>排序</th><th>搜索次数</th></tr>
            <asp:Repeater ID="rptSearchKey" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("Id") %></td><td><%# Eval("SearchKey") %></td><td><%# Eval("OrderId") %></td><td><%# Eval("SearchCount") %></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
