<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="TrustLogon_Ren_Default" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>人人网登录</title>
</head>
<body>
</body>
</html>
