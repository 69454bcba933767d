<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="TrustLogon_blog_Default" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>新浪微博登录</title>
</head>
<body>
</body>
</html>
