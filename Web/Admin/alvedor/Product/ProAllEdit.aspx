<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProAllEdit.aspx.cs" Inherits="Admin_alvedor_Product_ProAllEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>批量修改商品</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>商品分类：<asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="0">--请选择分类--</asp:ListItem></asp:DropDownList>
            商品品牌：<asp:DropDownList ID="DropDownList2" runat="server" /></div>
        <table>
            <tr><td>商品名称：</td><td>把 <asp:TextBox ID="titile" runat="server" /> 替换为 <asp:TextBox ID="titile1" runat="server" />
                <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /><asp:HiddenField ID="hfMessage" runat="server" /></td></tr>
            <tr><td>商品货号：</td><td>把 <asp:TextBox ID="num" runat="server" /> 替换为 <asp:TextBox ID="num1" runat="server" />
                <asp:Button ID="Button2" runat="server" Text="修改" OnClick="Button2_Click" /><asp:HiddenField ID="hfMessage1" runat="server" /></td></tr>
            <tr><td>详细描述：</td><td>把 <asp:TextBox ID="miao" runat="server" /> 替换为 <asp:TextBox ID="miao1" runat="server" />
                <asp:Button ID="Button3" runat="server" Text="修改" OnClick="Button3_Click" /><asp:HiddenField ID="hfMessage2" runat="server" /></td></tr>
            <tr><td>市场价(按比例)：</td><td><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" Selected="True">增加</asp:ListItem><asp:ListItem Value="1">减少</asp:ListItem></asp:RadioButtonList>
                <asp:TextBox ID="main" runat="server" /> %
                <asp:Button ID="Button4" runat="server" Text="修改" OnClick="Button4_Click" /><asp:HiddenField ID="hfMessage3" runat="server" /></td></tr>
            <tr><td>商城价(按比例)：</td><td><asp:RadioButtonList ID="RadioButtonList2" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" Selected="True">增加</asp:ListItem><asp:ListItem Value="1">减少</asp:ListItem></asp:RadioButtonList>
                <asp:TextBox ID="mainprice" runat="server" /> %
                <asp:Button ID="Button5" runat="server" Text="修改" OnClick="Button5_Click" /><asp:HiddenField ID="hfMessage4" runat="server" /></td></tr>
            <tr><td>商城价(按金额)：</td><td><asp:RadioButtonList ID="RadioButtonList3" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" Selected="True">增加</asp:ListItem><asp:ListItem Value="1">减少</asp:ListItem></asp:RadioButtonList>
                <asp:TextBox ID="txtnum" runat="server" />
                <asp:Button ID="Button6" runat="server" Text="修改" OnClick="Button6_Click" /><asp:HiddenField ID="hfMessage5" runat="server" /></td></tr>
            <tr><td>重量：</td><td><asp:TextBox ID="txtg" runat="server" />
                <asp:Button ID="Button7" runat="server" Text="修改" OnClick="Button7_Click" /><asp:HiddenField ID="hfMessage6" runat="server" /></td></tr>
        </table>
    </form>
</body>
</html>
