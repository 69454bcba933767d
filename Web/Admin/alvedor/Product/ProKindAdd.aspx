<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProKindAdd.aspx.cs" Inherits="Aadmin_Product_Content_ProKindAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>添加商品类型</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>类型名称：</td><td><asp:TextBox ID="txtTypeName" runat="server" /></td></tr>
            <tr><td>类型说明：</td><td><asp:TextBox ID="txtTypeNameContent" runat="server" TextMode="MultiLine" /></td></tr>
            <tr><td>关联品牌：</td><td>
                <asp:Repeater ID="rptBrand" runat="server">
                    <ItemTemplate>
                        <asp:CheckBox ID="cbobrandName" runat="server" Text='<%# HttpUtility.HtmlEncode(Eval("BrandName")) %>' />
                        <asp:HiddenField ID="hidIdRecord" runat="server" Value='<%# Eval("Id") %>' />
                    </ItemTemplate>
                </asp:Repeater></td></tr>
            <tr><td>商品属性：</td><td><asp:Button ID="btnAddPropertys" runat="server" Text="添加属性" OnClientClick="return false;" />
                <asp:HiddenField ID="hid_Propertys" runat="server" /></td></tr>
            <tr><td>商品规格：</td><td><asp:Button ID="btnAddThisPageContentV" runat="server" Text="添加规格" OnClientClick="return false;" />
                <asp:Button ID="btn_Ok_AboutSpecificationsValue" runat="server" Text="确定规格值" OnClientClick="return false;" />
                <asp:HiddenField ID="hid_Specifications" runat="server" />
                <asp:HiddenField ID="hidOtherPic" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btn_Ok_AboutSpecificationsValues" runat="server" Text="保存" OnClick="btn_Ok_AboutSpecificationsValues_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
