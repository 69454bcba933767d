<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ManageSet.aspx.cs" Inherits="Admin_alvedor_System_ManageSet" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>网站设置</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>网站状态：</td><td>
                <asp:Panel ID="ss" runat="server"><asp:Label ID="open" runat="server" Text="营业中" /> <asp:LinkButton ID="close" runat="server" OnClick="close_Click">停业</asp:LinkButton></asp:Panel>
                <asp:Panel ID="aa" runat="server"><asp:Label ID="closea" runat="server" Text="已停业" /> <asp:LinkButton ID="opena" runat="server" OnClick="opena_Click">营业</asp:LinkButton></asp:Panel>
                <asp:Panel ID="tingye" runat="server">停业说明：<textarea id="content1" runat="server"></textarea></asp:Panel>
            </td></tr>
            <tr><td>静态页面：</td><td>
                <asp:Panel ID="kk" runat="server"><asp:Label ID="lbl" runat="server" Text="已开启" /> <asp:LinkButton ID="kai1" runat="server" OnClick="kai1_Click">关闭</asp:LinkButton></asp:Panel>
                <asp:Panel ID="gg" runat="server"><asp:Label ID="guan" runat="server" Text="已关闭" /> <asp:LinkButton ID="guan1" runat="server" OnClick="guan1_Click">开启</asp:LinkButton></asp:Panel>
            </td></tr>
            <tr><td>缩略图：</td><td>宽<asp:TextBox ID="SWidth" runat="server" /> 高<asp:TextBox ID="SHeight" runat="server" /></td></tr>
            <tr><td>大图：</td><td>宽<asp:TextBox ID="BWidth" runat="server" /> 高<asp:TextBox ID="BHeight" runat="server" /></td></tr>
            <tr><td>水印：</td><td>
                <asp:RadioButton ID="shui" runat="server" GroupName="sy" Text="开启" />
                <asp:RadioButton ID="ying" runat="server" GroupName="sy" Text="关闭" />
                <asp:RadioButtonList ID="test" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="0">文字水印</asp:ListItem>
                    <asp:ListItem Value="1">图片水印</asp:ListItem>
                </asp:RadioButtonList>
                位置：<asp:DropDownList ID="SyAddress" runat="server">
                    <asp:ListItem Value="0">左上</asp:ListItem>
                    <asp:ListItem Value="1">右上</asp:ListItem>
                    <asp:ListItem Value="2">左下</asp:ListItem>
                    <asp:ListItem Value="3">右下</asp:ListItem>
                    <asp:ListItem Value="4">居中</asp:ListItem>
                </asp:DropDownList>
                <asp:Panel ID="Panel1" runat="server">
                    文字：<asp:TextBox ID="SyWz" runat="server" />
                    字体：<asp:DropDownList ID="SyWzFamily" runat="server">
                        <asp:ListItem Value="宋体">宋体</asp:ListItem>
                        <asp:ListItem Value="黑体">黑体</asp:ListItem>
                        <asp:ListItem Value="Arial">Arial</asp:ListItem>
                    </asp:DropDownList>
                    颜色：<asp:DropDownList ID="SyWzColor" runat="server">
                        <asp:ListItem Value="#000000">黑色</asp:ListItem>
                        <asp:ListItem Value="#FFFFFF">白色</asp:ListItem>
                        <asp:ListItem Value="#FF0000">红色</asp:ListItem>
                    </asp:DropDownList>
                    大小：<asp:DropDownList ID="SyWzSize" runat="server">
                        <asp:ListItem Value="12">12</asp:ListItem>
                        <asp:ListItem Value="14">14</asp:ListItem>
                        <asp:ListItem Value="16">16</asp:ListItem>
                        <asp:ListItem Value="20">20</asp:ListItem>
                    </asp:DropDownList>
                </asp:Panel>
                <asp:Panel ID="Panel2" runat="server">图片：<asp:HiddenField ID="hidBGPic" runat="server" /></asp:Panel>
            </td></tr>
            <tr><td>商品对比：</td><td>
                <asp:RadioButtonList ID="duibi" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="0">开启</asp:ListItem>
                    <asp:ListItem Value="1">关闭</asp:ListItem>
                </asp:RadioButtonList></td></tr>
            <tr><td>默认库存：</td><td><asp:TextBox ID="PStocks" runat="server" /></td></tr>
            <tr><td>库存警告数：</td><td><asp:TextBox ID="PMinStocks" runat="server" /></td></tr>
            <tr><td>默认重量：</td><td><asp:TextBox ID="PProKg" runat="server" />
                <asp:DropDownList ID="DrType" runat="server">
                    <asp:ListItem Value="千克">千克</asp:ListItem>
                    <asp:ListItem Value="克">克</asp:ListItem>
                </asp:DropDownList></td></tr>
            <tr><td>库存为0时下单：</td><td>
                <asp:RadioButtonList ID="rdb" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1">允许</asp:ListItem>
                    <asp:ListItem Value="0">不允许</asp:ListItem>
                </asp:RadioButtonList></td></tr>
            <tr><td>库存显示：</td><td>
                <asp:RadioButtonList ID="rdnsee" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1">显示数量</asp:ListItem>
                    <asp:ListItem Value="0">显示状态</asp:ListItem>
                </asp:RadioButtonList></td></tr>
            <tr><td>商品积分：</td><td>
                <asp:RadioButton ID="PJFType1" runat="server" GroupName="jf" Text="固定积分" /><asp:TextBox ID="PJFNum1" runat="server" />
                <asp:RadioButton ID="rbtnRePrice" runat="server" GroupName="jf" Text="按价格比例" /><asp:TextBox ID="PJFNum2" runat="server" /></td></tr>
            <tr><td>注册积分：</td><td>
                <asp:RadioButton ID="rdoUses" runat="server" GroupName="reg" Text="启用" />
                <asp:RadioButton ID="rdoUnUses" runat="server" GroupName="reg" Text="不启用" />
                <asp:TextBox ID="RegStocks" runat="server" /></td></tr>
            <tr><td>登录积分：</td><td>
                <asp:RadioButton ID="denglu" runat="server" GroupName="dl" Text="启用" />
                <asp:RadioButton ID="denglu11" runat="server" GroupName="dl" Text="不启用" />
                <asp:TextBox ID="dljf" runat="server" /></td></tr>
            <tr><td>Email确认后登录：</td><td><asp:CheckBox ID="cbIsopen" runat="server" /></td></tr>
            <tr><td>游客购买：</td><td><asp:CheckBox ID="IsUserBuy" runat="server" /></td></tr>
        </table>
        <asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
