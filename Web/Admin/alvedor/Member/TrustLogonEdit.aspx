<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TrustLogonEdit.aspx.cs" Inherits="Admin_alvedor_Member_TrustLogonEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改信任登录</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>登录方式：<asp:Label ID="PayTypeName" runat="server"></asp:Label></div>
        <asp:Panel ID="taobao" runat="server" Visible="false">
            <table>
                <tr><td>申请地址：</td><td><asp:HyperLink ID="lbKai" runat="server" Target="_blank">立即申请</asp:HyperLink></td></tr>
                <tr><td>是否启用：</td><td><asp:DropDownList ID="IsUse" runat="server"><asp:ListItem Value="1">启用</asp:ListItem><asp:ListItem Value="0">不启用</asp:ListItem></asp:DropDownList></td></tr>
                <tr><td>App Key：</td><td><asp:TextBox ID="UserId" runat="server"></asp:TextBox></td></tr>
                <tr><td>App Secret：</td><td><asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></td></tr>
                <tr><td></td><td><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" /></td></tr>
            </table>
            <asp:HiddenField ID="hfMessage" runat="server" />
        </asp:Panel>
        <asp:Panel ID="Panel1" runat="server" Visible="false">
            <table>
                <tr><td>申请地址：</td><td><asp:HyperLink ID="HyperLink1" runat="server" Target="_blank">立即申请</asp:HyperLink></td></tr>
                <tr><td>是否启用：</td><td><asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="1">启用</asp:ListItem><asp:ListItem Value="0">不启用</asp:ListItem></asp:DropDownList></td></tr>
                <tr><td>支付宝账号：</td><td><asp:TextBox ID="zhifuNum" runat="server"></asp:TextBox></td></tr>
                <tr><td>合作者身份(PID)：</td><td><asp:TextBox ID="TextBox2" runat="server"></asp:TextBox></td></tr>
                <tr><td>安全校验码(Key)：</td><td><asp:TextBox ID="TextBox3" runat="server"></asp:TextBox></td></tr>
                <tr><td></td><td><asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton2_Click" /></td></tr>
            </table>
            <asp:HiddenField ID="me1" runat="server" />
        </asp:Panel>
        <asp:Panel ID="Panel2" runat="server" Visible="false">
            <table>
                <tr><td>申请地址：</td><td><asp:HyperLink ID="HyperLink2" runat="server" Target="_blank">立即申请</asp:HyperLink></td></tr>
                <tr><td>是否启用：</td><td><asp:DropDownList ID="DropDownList2" runat="server"><asp:ListItem Value="1">启用</asp:ListItem><asp:ListItem Value="0">不启用</asp:ListItem></asp:DropDownList></td></tr>
                <tr><td>商户号：</td><td><asp:TextBox ID="TextBox5" runat="server"></asp:TextBox></td></tr>
                <tr><td>密钥：</td><td><asp:TextBox ID="TextBox7" runat="server"></asp:TextBox></td></tr>
                <tr><td></td><td><asp:ImageButton ID="ImageButton3" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton3_Click" /></td></tr>
            </table>
            <asp:HiddenField ID="me2" runat="server" />
        </asp:Panel>
        <asp:Panel ID="Panel3" runat="server" Visible="false">
            <table>
                <tr><td>申请地址：</td><td><asp:HyperLink ID="HyperLink3" runat="server" Target="_blank">立即申请</asp:HyperLink></td></tr>
                <tr><td>是否启用：</td><td><asp:DropDownList ID="DropDownList3" runat="server"><asp:ListItem Value="1">启用</asp:ListItem><asp:ListItem Value="0">不启用</asp:ListItem></asp:DropDownList></td></tr>
                <tr><td>应用ID：</td><td><asp:TextBox ID="TextBox4" runat="server"></asp:TextBox></td></tr>
                <tr><td>API Key：</td><td><asp:TextBox ID="TextBox6" runat="server"></asp:TextBox></td></tr>
                <tr><td>Secret Key：</td><td><asp:TextBox ID="TextBox8" runat="server"></asp:TextBox></td></tr>
                <tr><td></td><td><asp:ImageButton ID="ImageButton4" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton4_Click" /></td></tr>
            </table>
            <asp:HiddenField ID="me3" runat="server" />
        </asp:Panel>
        <asp:Panel ID="Panel4" runat="server" Visible="false">
            <table>
                <tr><td>申请地址：</td><td><asp:HyperLink ID="HyperLink4" runat="server" Target="_blank">立即申请</asp:HyperLink></td></tr>
                <tr><td>是否启用：</td><td><asp:DropDownList ID="DropDownList4" runat="server"><asp:ListItem Value="1">启用</asp:ListItem><asp:ListItem Value="0">不启用</asp:ListItem></asp:DropDownList></td></tr>
                <tr><td>App Key：</td><td><asp:TextBox ID="TextBox10" runat="server"></asp:TextBox></td></tr>
                <tr><td>App Secret：</td><td><asp:TextBox ID="TextBox11" runat="server"></asp:TextBox></td></tr>
                <tr><td></td><td><asp:ImageButton ID="ImageButton5" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton5_Click" /></td></tr>
            </table>
            <asp:HiddenField ID="me4" runat="server" />
        </asp:Panel>
        <asp:Panel ID="Panel5" runat="server" Visible="false">
            <table>
                <tr><td>申请地址：</td><td><asp:HyperLink ID="HyperLink5" runat="server" Target="_blank">立即申请</asp:HyperLink></td></tr>
                <tr><td>是否启用：</td><td><asp:DropDownList ID="DropDownList5" runat="server"><asp:ListItem Value="1">启用</asp:ListItem><asp:ListItem Value="0">不启用</asp:ListItem></asp:DropDownList></td></tr>
                <tr><td>API Key：</td><td><asp:TextBox ID="TextBox9" runat="server"></asp:TextBox></td></tr>
                <tr><td>Secret Key：</td><td><asp:TextBox ID="TextBox12" runat="server"></asp:TextBox></td></tr>
                <tr><td></td><td><asp:ImageButton ID="ImageButton6" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton6_Click" /></td></tr>
            </table>
            <asp:HiddenField ID="me5" runat="server" />
        </asp:Panel>
    </form>
</body>
</html>
