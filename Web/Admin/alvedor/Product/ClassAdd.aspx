<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ClassAdd.aspx.cs" Inherits="Admin_alvedor_Product_ClassAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加分类</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>上级分类：</td><td><asp:DropDownList ID="ddlClass" runat="server"><asp:ListItem Value="0">顶级分类</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>商品类型：</td><td><asp:DropDownList ID="DropDownList1" runat="server" /></td></tr>
            <tr><td>分类名称：</td><td><asp:TextBox ID="ClassName" runat="server" /></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId" runat="server" /></td></tr>
            <tr><td>每页商品数：</td><td><asp:TextBox ID="PCount" runat="server" /></td></tr>
            <tr><td>显示方式：</td><td><asp:RadioButtonList ID="ShowType" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Selected="True">列表</asp:ListItem><asp:ListItem Value="1">图片</asp:ListItem></asp:RadioButtonList></td></tr>
            <tr><td>是否显示：</td><td><asp:RadioButtonList ID="Show" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
            <tr><td>小图尺寸：</td><td>宽 <asp:TextBox ID="SWidth" runat="server" Text="100" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="SWidth" ErrorMessage="请填写宽度" Display="Dynamic" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="SWidth" ValidationExpression="^\d+$" ErrorMessage="请填写数字" Display="Dynamic" />
                高 <asp:TextBox ID="SHeight" runat="server" Text="100" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="SHeight" ErrorMessage="请填写高度" Display="Dynamic" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="SHeight" ValidationExpression="^\d+$" ErrorMessage="请填写数字" Display="Dynamic" /></td></tr>
            <tr><td>中等图尺寸：</td><td>宽 <asp:TextBox ID="BWidth" runat="server" Text="300" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="BWidth" ErrorMessage="请填写宽度" Display="Dynamic" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="BWidth" ValidationExpression="^\d+$" ErrorMessage="请填写数字" Display="Dynamic" />
                高 <asp:TextBox ID="BHeight" runat="server" Text="300" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="BHeight" ErrorMessage="请填写高度" Display="Dynamic" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="BHeight" ValidationExpression="^\d+$" ErrorMessage="请填写数字" Display="Dynamic" /></td></tr>
            <tr><td>分类特性：</td><td><asp:TextBox ID="Trait" runat="server" /></td></tr>
            <tr><td>关键字：</td><td><asp:TextBox ID="Keyword" runat="server" /></td></tr>
            <tr><td>描述：</td><td><asp:TextBox ID="Description" runat="server" TextMode="MultiLine" /></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/add.gif" AlternateText="添加" OnClick="ImageButton1_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
