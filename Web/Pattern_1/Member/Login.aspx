<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Pattern_1_Member_Login" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= GetTitle() %></title>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<div class="container">
<%= GetHeader() %>
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; 用户登录</div>
<div class="box">
<table>
<tr><td>用户名：</td><td><asp:TextBox ID="UserId" runat="server"></asp:TextBox></td></tr>
<tr><td>密码：</td><td><asp:TextBox ID="PassWord" runat="server" TextMode="Password"></asp:TextBox></td></tr>
<tr><td>验证码：</td><td><asp:TextBox ID="Code" runat="server" Width="60px"></asp:TextBox> <asp:ImageButton ID="CodeImg" runat="server" ImageUrl="/Pattern_1/Member/Code.aspx" AlternateText="点击换一张图片" OnClick="Image1_Click" CausesValidation="false" /></td></tr>
<tr><td></td><td><asp:Button ID="Login" runat="server" Text="登录" OnClick="Login_Click1" /> <a href="/Pattern_1/Member/Reg.aspx">免费注册</a> <a href="/Pattern_1/Help/FinePSW.aspx">找回密码</a></td></tr>
<tr><td></td><td><asp:Label ID="ErrorMessage" runat="server" ForeColor="Red"></asp:Label></td></tr>
</table>
<div class="trustlogon">
<asp:HiddenField ID="HiddenField1" runat="server" />
<asp:HiddenField ID="HiddenField2" runat="server" />
<asp:HiddenField ID="HiddenField3" runat="server" />
<asp:HiddenField ID="HiddenField4" runat="server" />
<asp:HiddenField ID="HiddenField5" runat="server" />
<asp:HiddenField ID="HiddenField6" runat="server" />
<asp:HiddenField ID="HiddenField7" runat="server" />
<asp:HiddenField ID="HiddenField8" runat="server" />
<asp:HiddenField ID="HiddenField9" runat="server" />
<asp:HiddenField ID="q1" runat="server" />
<asp:HiddenField ID="q2" runat="server" />
<asp:HiddenField ID="q3" runat="server" />
<asp:HiddenField ID="a1" runat="server" />
<asp:HiddenField ID="msn1" runat="server" />
<asp:Button ID="btnrenren" runat="server" Text="人人网登录" OnClick="btnrenren_Click" CausesValidation="false" />
<asp:Button ID="btnSina" runat="server" Text="新浪微博登录" OnClick="btnSina_Click" CausesValidation="false" />
<asp:Button ID="btnBaudu" runat="server" Text="百度登录" OnClick="btnBaudu_Click" CausesValidation="false" />
<a id="taobaoLogon" href="/TrustLogon/Taobao/Default.aspx" target="_blank" onclick="this.href = '/TrustLogon/Taobao/Default.aspx?' + document.getElementById('HiddenField6').value;">淘宝登录</a>
<a id="alipayLogon" href="/TrustLogon/AlipayLogon.aspx" target="_blank">支付宝登录</a>
<a id="qqLogon" href="/TrustLogon/QQ/Default.aspx" target="_blank">QQ登录</a>
<a id="tenpayLogon" href="/TrustLogon/TenpayLib/Default.aspx" target="_blank">财付通登录</a>
<script type="text/javascript">
// 只显示后台已启用的信任登录(隐藏域中是各登录方式的 IsUse)
function trustShow(on, id) { if (!on) document.getElementById(id).style.display = "none"; }
trustShow(document.getElementById("HiddenField4").value == "1", "taobaoLogon");
trustShow(document.getElementById("HiddenField5").value == "1", "alipayLogon");
trustShow(document.getElementById("HiddenField3").value != "0", "qqLogon");
trustShow(document.getElementById("HiddenField3").value != "0", "tenpayLogon");
trustShow(document.getElementById("HiddenField7").value == "1", "btnrenren");
trustShow(document.getElementById("q1").value == "1", "btnSina");
trustShow(document.getElementById("a1").value == "1", "btnBaudu");
</script>
</div>
</div>
<%= GetBottom() %>
</div></form>
</body>
</html>
