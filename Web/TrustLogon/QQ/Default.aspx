<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="default.aspx.cs" Inherits="TrustLogon_QQ_Default" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>QQ登录</title>
</head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="HiddenField1" runat="server" />
</form>
</body>
</html>
