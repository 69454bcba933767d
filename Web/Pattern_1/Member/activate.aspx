<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="activate.aspx.cs" Inherits="Pattern_1_Member_activate" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>账号激活</title>
</head>
<body>
<form id="form1" runat="server">
<p>请点击注册邮件中的链接激活您的账号。</p>
</form>
</body>
</html>
