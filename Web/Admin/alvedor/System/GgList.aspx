<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GgList.aspx.cs" Inherits="Admin_alvedor_System_GgList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>广告管理</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>编号</th><th>名称</th><th>标题</th><th>图片</th><th>链接</th><th>说明</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("id") %></td><td><%# Eval("name") %></td><td><%# Eval("title") %></td><td><img src='<%# GetPic(Eval("pic").ToString()) %>' alt="" /></td><td><%# Eval("url") %></td><td><%# Eval("explain") %></td><td><a href='GgEdit.aspx?Id=<%# Eval("id") %>'>编辑</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
