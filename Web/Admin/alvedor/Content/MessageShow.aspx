<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MessageShow.aspx.cs" Inherits="Admin_alvedor_Content_MessageShow" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>留言详情</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>主题：</td><td><asp:Label ID="Subject" runat="server" /></td></tr>
            <tr><td>留言时间：</td><td><asp:Label ID="AddDate" runat="server" /></td></tr>
            <tr><td>留言人：</td><td><asp:Label ID="UserName" runat="server" /></td></tr>
            <tr><td>邮箱：</td><td><asp:Label ID="Email" runat="server" /></td></tr>
            <tr><td>电话：</td><td><asp:Label ID="Phone" runat="server" /></td></tr>
            <tr><td>状态：</td><td><asp:Label ID="Pass" runat="server" />
                <asp:LinkButton ID="lbYes" runat="server" OnClick="lbYes_Click">通过审核</asp:LinkButton>
                <asp:LinkButton ID="lbNo" runat="server" OnClick="lbNo_Click">不通过审核</asp:LinkButton></td></tr>
            <tr><td>留言内容：</td><td><asp:TextBox ID="Content" runat="server" TextMode="MultiLine" Rows="6" Columns="60" />
                <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="修改" OnClick="ImageButton1_Click" /></td></tr>
            <tr><td>回复：</td><td><asp:TextBox ID="Replay" runat="server" TextMode="MultiLine" Rows="6" Columns="60" />
                <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="回复" OnClick="ImageButton2_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
        <asp:HiddenField ID="hd1" runat="server" />
    </form>
</body>
</html>
