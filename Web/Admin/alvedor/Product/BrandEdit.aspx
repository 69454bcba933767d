<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BrandEdit.aspx.cs" Inherits="Admin_alvedor_Product_BrandEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改品牌</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>品牌名称：</td><td><asp:TextBox ID="txtTitle" runat="server" /></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId" runat="server" /></td></tr>
            <tr><td>品牌LOGO：</td><td><asp:HiddenField ID="hidBGPic" runat="server" />
                <iframe src="../LogicFiles/MyFileUpload.aspx?type=LogoPic&amp;frmObj=hidBGPic&amp;ardObj=hidBGPic&amp;BighidId=hidBGPic&amp;wt=0&amp;ht=0" frameborder="0"></iframe></td></tr>
            <tr><td>品牌介绍：</td><td><asp:TextBox ID="OutLink" runat="server" TextMode="MultiLine" /></td></tr>
            <tr><td>所属地区：</td><td><asp:DropDownList ID="DropDownList1" runat="server" /></td></tr>
        </table>
        <asp:ObjectDataSource ID="area" runat="server" />
        <asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/edit.gif" AlternateText="修改" OnClick="imgAdd_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
