<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="TrustLogon_QQ_Default" %>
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
<script type="text/javascript">
// QQ帐号经财付通共享登录(信任登录“腾讯QQ”的设置),在本站域名下进行
location.href = "http://" + document.getElementById("HiddenField1").value + "/TrustLogon/TenpayLib/Default.aspx";
</script>
</body>
</html>
