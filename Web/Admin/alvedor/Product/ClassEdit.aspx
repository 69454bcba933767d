<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ClassEdit.aspx.cs" Inherits="Admin_alvedor_Product_ClassEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改分类</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <table>
            <tr><td>上级分类：</td><td><asp:DropDownList ID="ddlClass" runat="server"><asp:ListItem Value="0">顶级分类</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>商品类型：</td><td><asp:DropDownList ID="DropDownList1" runat="server" /></td></tr>
            <tr><td>分类名称：</td><td><asp:TextBox ID="ClassName" runat="server" /><asp:HiddenField ID="hfclassname" runat="server" /></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId" runat="server" /></td></tr>
            <tr><td>分类特性：</td><td><asp:TextBox ID="Trait" runat="server" /></td></tr>
            <tr><td>关键字：</td><td><asp:TextBox ID="Keyword" runat="server" /></td></tr>
            <tr><td>描述：</td><td><asp:TextBox ID="Description" runat="server" TextMode="MultiLine" /></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/edit.gif" AlternateText="修改" OnClick="ImageButton1_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
