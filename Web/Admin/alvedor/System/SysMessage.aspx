<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SysMessage.aspx.cs" Inherits="Aadmin_System_Content_SysMessage" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>网站信息</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>网站标题：</td><td><asp:TextBox ID="AllTitle" runat="server" /></td></tr>
            <tr><td>网站域名：</td><td><asp:TextBox ID="Domain" runat="server" /></td></tr>
            <tr><td>网站LOGO：</td><td><asp:HiddenField ID="hidBGPic" runat="server" /></td></tr>
            <tr><td>网站特点：</td><td><asp:TextBox ID="Trait" runat="server" /></td></tr>
            <tr><td>关键字：</td><td><asp:TextBox ID="Keyword" runat="server" /></td></tr>
            <tr><td>网站描述：</td><td><asp:TextBox ID="Describe" runat="server" TextMode="MultiLine" /></td></tr>
            <tr><td>客服电话：</td><td><asp:TextBox ID="MainPhone" runat="server" /></td></tr>
            <tr><td>客服邮箱：</td><td><asp:TextBox ID="MainEmail" runat="server" /></td></tr>
            <tr><td>流量统计代码：</td><td><asp:TextBox ID="Flowmeter" runat="server" TextMode="MultiLine" /></td></tr>
            <tr><td>版权备案信息：</td><td><textarea id="content1" runat="server" rows="8" cols="80"></textarea></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgAdd" runat="server" AlternateText="提交" OnClick="imgAdd_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
