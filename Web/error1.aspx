<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="App_Web_error1.aspx.cdcab7d2.cs" Inherits="ASP.error1" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>页面不存在</title>
</head>
<body>
    <p>您访问的页面不存在。</p>
    <p><a href="/Default.aspx">返回首页</a></p>
</body>
</html>
