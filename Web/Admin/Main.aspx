<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Main.aspx.cs" Inherits="Admin_Main" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>管理首页</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
