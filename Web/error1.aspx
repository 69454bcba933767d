<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="error1.aspx.cs" Inherits="ASP.error1" %>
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
