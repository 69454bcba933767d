<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ok.aspx.cs" Inherits="Setup_ok" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>安装完成</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>安装完成！</p>
        <p>后台地址：<asp:Label ID="Label2" runat="server"></asp:Label></p>
        <p>管理员帐号：<asp:Label ID="Label3" runat="server"></asp:Label></p>
        <p>管理员密码：<asp:Label ID="Label4" runat="server"></asp:Label></p>
        <p><asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">进入后台</asp:LinkButton></p>
    </form>
</body>
</html>
