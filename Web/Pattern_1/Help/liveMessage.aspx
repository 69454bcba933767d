<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="liveMessage.aspx.cs" Inherits="Pattern_1_Help_liveMessage" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= GetTitle() %></title>
</head>
<body>
<form id="form1" runat="server">
<div class="container">
<%= GetHeader() %>
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; 在线留言</div>
<div class="box">
<h3>留言列表</h3>
<asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
<ItemTemplate>
<div class="msg">
<p><b><%# Eval("Subject") %></b> <%# Eval("UserName") %> <%# Eval("AddDate") %></p>
<p><%# Eval("Content") %></p>
<asp:Literal ID="Literal1" runat="server" Text='<%# Eval("Id") %>' />
</div>
</ItemTemplate>
</asp:Repeater>
<div class="pager">
<asp:HyperLink ID="HyperLink1" runat="server">上一页</asp:HyperLink>
<asp:Literal ID="Literal2" runat="server" />
<asp:HyperLink ID="HyperLink2" runat="server">下一页</asp:HyperLink>
</div>
</div>
<div class="box">
<h3>发表留言</h3>
<p>用户名：<asp:TextBox ID="TextBox2" runat="server" /></p>
<p>主题：<asp:TextBox ID="TextBox1" runat="server" /></p>
<p>邮箱：<asp:TextBox ID="Email" runat="server" /></p>
<p>电话：<asp:TextBox ID="Phone" runat="server" /></p>
<p>内容：<asp:TextBox ID="TextBox3" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></p>
<p>验证码：<asp:TextBox ID="TextBox4" runat="server" Columns="6" /> <img src="/Pattern_1/Member/Code.aspx" alt="验证码" /></p>
<p><asp:Button ID="btnSubmit" runat="server" Text="提交留言" OnClick="btnSubmit_Click" /></p>
</div>
<%= GetBottom() %>
</div></form>
</body>
</html>
