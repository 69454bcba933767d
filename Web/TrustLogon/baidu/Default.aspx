<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="TrustLogon_baidu_Default" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>百度登录</title>
</head>
<body>
<div id="us" runat="server">
<asp:Label ID="tt" runat="server"></asp:Label>
<asp:Label ID="ee" runat="server"></asp:Label>
</div>
</body>
</html>
