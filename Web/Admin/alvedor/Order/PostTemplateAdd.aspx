<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PostTemplateAdd.aspx.cs" Inherits="Admin_alvedor_Order_PostTemplateAdd" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加运费模板</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
    <script type="text/javascript" src="/Admin/js/region.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table class="form">
            <tr><td>模板名称：</td><td><asp:TextBox ID="PostName" runat="server"></asp:TextBox></td></tr>
            <tr><td>默认运费：</td><td>
                首重<asp:TextBox ID="qibuzhongliang" runat="server"></asp:TextBox>kg，首重费用<asp:TextBox ID="defaultqibu" runat="server"></asp:TextBox>元；
                续重<asp:TextBox ID="jiajiazhongliang" runat="server"></asp:TextBox>kg，续重费用<asp:TextBox ID="dafaultjia" runat="server"></asp:TextBox>元</td></tr>
            <tr><td>地区运费：</td><td>
                <asp:ListBox ID="Province" runat="server" SelectionMode="Multiple"></asp:ListBox>
                <asp:ListBox ID="City" runat="server" SelectionMode="Multiple"></asp:ListBox>
                <asp:ListBox ID="Area" runat="server" SelectionMode="Multiple"></asp:ListBox>
                <div>首重<input id="ruleFirst" size="4" />kg，首重费用<input id="ruleFirstFee" size="4" />元；续重<input id="ruleExtra" size="4" />kg，续重费用<input id="ruleExtraFee" size="4" />元
                    <input type="button" id="addRule" value="添加" /></div>
                <table class="list" id="rules">
                    <tr><th>地区</th><th>首重(kg)</th><th>首重费用</th><th>续重(kg)</th><th>续重费用</th><th></th></tr>
                </table>
                <asp:HiddenField ID="hidValues" runat="server" /></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imgAdd_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
    <script type="text/javascript">regionLists("Province", "City", "Area"); areaRules();</script>
</body>
</html>
