<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AlipayLogon.aspx.cs" Inherits="TrustLogon_AlipayLogon" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>支付宝授权登录</title>
</head>
<body>
<asp:Label ID="lbButton" runat="server"></asp:Label>
</body>
</html>
