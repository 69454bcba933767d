<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberAdd.aspx.cs" Inherits="Admin_alvedor_Member_MemberAdd" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加会员</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
    <script type="text/javascript" src="/Admin/js/region.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>会员账号：</td><td><asp:TextBox ID="UserId" runat="server"></asp:TextBox> 初始密码：123456</td></tr>
            <tr><td>会员状态：</td><td>
                <asp:HiddenField ID="HiddenPass" runat="server" Value="1" />
                <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">开启</asp:LinkButton>
                <asp:LinkButton ID="LinkButton2" runat="server" OnClick="LinkButton2_Click">关闭</asp:LinkButton>
            </td></tr>
            <tr><td>会员组：</td><td><asp:DropDownList ID="MemberDJ" runat="server"></asp:DropDownList></td></tr>
            <tr><td>积分：</td><td><asp:TextBox ID="JF" runat="server"></asp:TextBox></td></tr>
            <tr><td>电子信箱：</td><td><asp:TextBox ID="Email" runat="server"></asp:TextBox></td></tr>
            <tr><td>真实姓名：</td><td><asp:TextBox ID="TrueName" runat="server"></asp:TextBox></td></tr>
            <tr><td>性别：</td><td>
                <asp:RadioButtonList ID="Sex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem Value="0" Selected="True">保密</asp:ListItem>
                    <asp:ListItem Value="1">男</asp:ListItem>
                    <asp:ListItem Value="2">女</asp:ListItem>
                </asp:RadioButtonList>
            </td></tr>
            <tr><td>出生日期：</td><td><asp:TextBox ID="BirthDate" runat="server"></asp:TextBox></td></tr>
            <tr><td>身份证：</td><td><asp:TextBox ID="IDCard" runat="server"></asp:TextBox></td></tr>
            <tr><td>固定电话：</td><td><asp:TextBox ID="Phone" runat="server"></asp:TextBox></td></tr>
            <tr><td>手机：</td><td><asp:TextBox ID="Mobile" runat="server"></asp:TextBox></td></tr>
            <tr><td>地区：</td><td>
                <asp:DropDownList ID="Province" runat="server"></asp:DropDownList>
                <asp:DropDownList ID="City" runat="server"></asp:DropDownList>
                <asp:DropDownList ID="Area" runat="server"></asp:DropDownList>
            </td></tr>
            <tr><td>邮编：</td><td><asp:TextBox ID="Code" runat="server"></asp:TextBox></td></tr>
            <tr><td>地址：</td><td><asp:TextBox ID="Address" runat="server"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
    <script type="text/javascript">regionLists("Province", "City", "Area");</script>
</body>
</html>
