<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberNoticeAdd.aspx.cs" Inherits="Admin_alvedor_Member_MemberNoticeAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>发布会员公告</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>公告标题：</td><td><asp:TextBox ID="txtTitle" runat="server"></asp:TextBox></td></tr>
            <tr><td>公告内容：</td><td><textarea id="content1" runat="server" cols="80" rows="10"></textarea></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imgAdd_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
