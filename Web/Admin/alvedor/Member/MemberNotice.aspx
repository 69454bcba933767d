<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberNotice.aspx.cs" Inherits="Admin_alvedor_Member_MemberNotice" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>会员公告</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <a href="MemberNoticeAdd.aspx">发布会员公告</a>
        <table class="list">
            <tr><th>标题</th><th>置顶</th><th>发布时间</th><th>操作</th></tr>
            <asp:Repeater ID="rptList" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("Title") %></td><td><%# GetToTop(Eval("ToTop").ToString()) %></td><td><%# Eval("AddDate") %></td><td><a href='MemberNoticeEdit.aspx?Id=<%# Eval("Id") %>'>修改</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <%= Pager %>
    </form>
</body>
</html>
