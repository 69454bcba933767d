<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProKindEdit.aspx.cs" Inherits="Aadmin_Product_Content_ProKindEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改商品类型</title>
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
            <tr><td>商品属性：</td><td>
                <asp:Repeater ID="rptproperty" runat="server">
                    <ItemTemplate>
                        <div class="property">
                            <asp:HiddenField ID="hdid" runat="server" Value='<%# Eval("Id") %>' />
                            <span class="name"><%# HttpUtility.HtmlEncode(Eval("AttributeName")) %></span>
                            <img src='<%# getUrl(Eval("IsMoreChios").ToString()) %>' alt="" />
                            <asp:Repeater ID="rptpropertyValue" runat="server">
                                <ItemTemplate><a href="javascript:void(0);" info='<%# Eval("Id") %>' class="class_charact_k"><%# HttpUtility.HtmlEncode(Eval("AttributeValue")) %></a></ItemTemplate>
                            </asp:Repeater>
                        </div>
                    </ItemTemplate>
                </asp:Repeater>
                <asp:HiddenField ID="hid_Propertys" runat="server" /></td></tr>
            <tr><td>商品规格：</td><td>
                <asp:Repeater ID="rptSpecification" runat="server">
                    <ItemTemplate>
                        <div class="specification">
                            <asp:HiddenField ID="hdid" runat="server" Value='<%# Eval("Id") %>' />
                            <asp:HiddenField ID="hdDisPlayMethod" runat="server" Value='<%# Eval("DisPlayMethod") %>' />
                            <span class="name"><%# HttpUtility.HtmlEncode(Eval("StandardName")) %></span>
                            <span><%# getSpecificationChios(Eval("DisPlayMethod").ToString()) %></span>
                            <asp:Repeater ID="rptSpecificationValue" runat="server">
                                <ItemTemplate><%# Container.DataItem %></ItemTemplate>
                            </asp:Repeater>
                        </div>
                    </ItemTemplate>
                </asp:Repeater>
                <asp:HiddenField ID="hid_Specifications" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btn_Ok_AboutSpecificationsValues" runat="server" Text="保存" OnClick="btn_Ok_AboutSpecificationsValues_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
