<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="TrustLogon_TenpayLib_Default" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>财付通登录</title>
</head>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
