<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PayEdit.aspx.cs" Inherits="Admin_alvedor_Order_PayEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改支付方式</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>支付方式：<asp:Label ID="PayTypeName" runat="server"></asp:Label></div>
        <asp:Panel ID="Panel1" runat="server" Visible="false">
        <table>
            <tr><td>是否启用：</td><td><asp:DropDownList ID="DropDownList1" runat="server">
                    <asp:ListItem Value="1">启用</asp:ListItem>
                    <asp:ListItem Value="0">禁用</asp:ListItem>
                </asp:DropDownList></td></tr>
            <tr><td>支付宝账号：</td><td><asp:TextBox ID="UserId" runat="server"></asp:TextBox></td></tr>
            <tr><td>合作者身份(PID)：</td><td><asp:TextBox ID="TextBox2" runat="server"></asp:TextBox></td></tr>
            <tr><td>安全校验码(Key)：</td><td><asp:TextBox ID="TextBox3" runat="server"></asp:TextBox></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId2" runat="server"></asp:TextBox></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="TextBox4" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
            <tr><td>接口类型：</td><td><asp:DropDownList ID="ddlIFType" runat="server">
                    <asp:ListItem Value="1">担保交易</asp:ListItem>
                    <asp:ListItem Value="2">即时到账</asp:ListItem>
                    <asp:ListItem Value="3">双功能收款</asp:ListItem>
                    <asp:ListItem Value="4">纯网关</asp:ListItem>
                </asp:DropDownList></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton2_Click" />
        <asp:HiddenField ID="mess" runat="server" />
        </asp:Panel>
        <asp:Panel ID="Panel2" runat="server" Visible="false">
        <table>
            <tr><td>是否启用：</td><td><asp:DropDownList ID="DropDownList2" runat="server">
                    <asp:ListItem Value="1">启用</asp:ListItem>
                    <asp:ListItem Value="0">禁用</asp:ListItem>
                </asp:DropDownList></td></tr>
            <tr><td>商户号：</td><td><asp:TextBox ID="TextBox7" runat="server"></asp:TextBox></td></tr>
            <tr><td>密钥：</td><td><asp:TextBox ID="TextBox8" runat="server"></asp:TextBox></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId3" runat="server"></asp:TextBox></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="TextBox9" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton3" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton3_Click" />
        <asp:HiddenField ID="mess1" runat="server" />
        </asp:Panel>
        <asp:Panel ID="Panel3" runat="server" Visible="false">
        <table>
            <tr><td>是否启用：</td><td><asp:DropDownList ID="DropDownList3" runat="server">
                    <asp:ListItem Value="1">启用</asp:ListItem>
                    <asp:ListItem Value="0">禁用</asp:ListItem>
                </asp:DropDownList></td></tr>
            <tr><td>商户号：</td><td><asp:TextBox ID="TextBox10" runat="server"></asp:TextBox></td></tr>
            <tr><td>密钥：</td><td><asp:TextBox ID="TextBox11" runat="server"></asp:TextBox></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId4" runat="server"></asp:TextBox></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="TextBox12" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton4" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton4_Click" />
        <asp:HiddenField ID="mess2" runat="server" />
        </asp:Panel>
        <asp:Panel ID="Panel4" runat="server" Visible="false">
        <table>
            <tr><td>是否启用：</td><td><asp:DropDownList ID="DropDownList4" runat="server">
                    <asp:ListItem Value="1">启用</asp:ListItem>
                    <asp:ListItem Value="0">禁用</asp:ListItem>
                </asp:DropDownList></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId5" runat="server"></asp:TextBox></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="TextBox16" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton5" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton5_Click" />
        <asp:HiddenField ID="mess3" runat="server" />
        </asp:Panel>
        <asp:Panel ID="Panel5" runat="server" Visible="false">
        <table>
            <tr><td>是否启用：</td><td><asp:DropDownList ID="DropDownList5" runat="server">
                    <asp:ListItem Value="1">启用</asp:ListItem>
                    <asp:ListItem Value="0">禁用</asp:ListItem>
                </asp:DropDownList></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId6" runat="server"></asp:TextBox></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="TextBox15" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
            <tr><td>银行账户：</td><td><asp:HyperLink ID="BankList" runat="server" Visible="false">管理银行账户</asp:HyperLink></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton6" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton6_Click" />
        <asp:HiddenField ID="mess4" runat="server" />
        </asp:Panel>
        <asp:Panel ID="Panel6" runat="server" Visible="false">
        <table>
            <tr><td>是否启用：</td><td><asp:DropDownList ID="DropDownList6" runat="server">
                    <asp:ListItem Value="1">启用</asp:ListItem>
                    <asp:ListItem Value="0">禁用</asp:ListItem>
                </asp:DropDownList></td></tr>
            <tr><td>商户号：</td><td><asp:TextBox ID="TextBox18" runat="server"></asp:TextBox></td></tr>
            <tr><td>密钥：</td><td><asp:TextBox ID="TextBox19" runat="server"></asp:TextBox></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId7" runat="server"></asp:TextBox></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="TextBox20" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton7" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton7_Click" />
        <asp:HiddenField ID="mess5" runat="server" />
        </asp:Panel>
        <asp:Panel ID="yufu" runat="server" Visible="false">
        <table>
            <tr><td>是否启用：</td><td><asp:DropDownList ID="Show" runat="server">
                    <asp:ListItem Value="1">启用</asp:ListItem>
                    <asp:ListItem Value="0">禁用</asp:ListItem>
                </asp:DropDownList></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId" runat="server"></asp:TextBox></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="ShuoMing" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
        </asp:Panel>
        <asp:Panel ID="Panel7" runat="server" Visible="false">
        <table>
            <tr><td>是否启用：</td><td><asp:DropDownList ID="DropDownList7" runat="server">
                    <asp:ListItem Value="1">启用</asp:ListItem>
                    <asp:ListItem Value="0">禁用</asp:ListItem>
                </asp:DropDownList></td></tr>
            <tr><td>商户号：</td><td><asp:TextBox ID="TextBox22" runat="server"></asp:TextBox></td></tr>
            <tr><td>密钥：</td><td><asp:TextBox ID="TextBox23" runat="server"></asp:TextBox></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId8" runat="server"></asp:TextBox></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="TextBox24" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton8" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton8_Click" />
        <asp:HiddenField ID="mess6" runat="server" />
        </asp:Panel>
    </form>
</body>
</html>
