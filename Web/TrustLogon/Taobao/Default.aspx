<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="TrustLogon_Taobao_Default" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>淘宝登录</title>
</head>
<body>
</body>
</html>
