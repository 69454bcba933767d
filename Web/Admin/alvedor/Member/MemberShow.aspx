<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberShow.aspx.cs" Inherits="Admin_alvedor_Member_MemberShow" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>会员详情</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HiddenId" runat="server" />
        <table>
            <tr><td>会员账号：</td><td><asp:Label ID="UserId" runat="server"></asp:Label></td></tr>
            <tr><td>会员等级：</td><td><asp:Label ID="lblDJ" runat="server"></asp:Label></td></tr>
            <tr><td>当前积分：</td><td><asp:Label ID="lblJF" runat="server"></asp:Label></td></tr>
            <tr><td>账户余额：</td><td><asp:Label ID="lblYE" runat="server"></asp:Label></td></tr>
            <tr><td>订单数：</td><td><asp:Label ID="OrderCount" runat="server"></asp:Label></td></tr>
            <tr><td>推广链接：</td><td><asp:Label ID="lblTG" runat="server"></asp:Label></td></tr>
            <tr><td>电子信箱：</td><td><asp:Label ID="Email" runat="server"></asp:Label></td></tr>
            <tr><td>真实姓名：</td><td><asp:Label ID="TrueName" runat="server"></asp:Label></td></tr>
            <tr><td>性别：</td><td><asp:Label ID="Sex" runat="server"></asp:Label></td></tr>
            <tr><td>出生日期：</td><td><asp:Label ID="BirthDate" runat="server"></asp:Label></td></tr>
            <tr><td>身份证：</td><td><asp:Label ID="IDCard" runat="server"></asp:Label></td></tr>
            <tr><td>固定电话：</td><td><asp:Label ID="Phone" runat="server"></asp:Label></td></tr>
            <tr><td>手机：</td><td><asp:Label ID="Mobile" runat="server"></asp:Label></td></tr>
            <tr><td>邮编：</td><td><asp:Label ID="Code" runat="server"></asp:Label></td></tr>
            <tr><td>地址：</td><td><asp:Label ID="Address" runat="server"></asp:Label></td></tr>
            <tr><td>最后登录时间：</td><td><asp:Label ID="lblDate" runat="server"></asp:Label></td></tr>
            <tr><td>最后登录IP：</td><td><asp:Label ID="lblIP" runat="server"></asp:Label></td></tr>
            <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="编辑" OnClick="Button1_Click" /></td></tr>
        </table>
    </form>
</body>
</html>
