<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderComTempleteEdit.aspx.cs" Inherits="Admin_alvedor_Order_OrderComTempleteEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改订单备注模板</title>
    <script type="text/javascript" src="/Admin/js/slip.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table class="form">
            <tr><td>模板名称：</td><td><asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></td></tr>
            <tr><td>快递单背景：</td><td><asp:FileUpload ID="fudBG" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /></td></tr>
            <tr><td>快递单内容：</td><td><select id="slipField"></select> 单击背景放置所选内容，单击已放置的内容将其去掉
                <div id="slip"></div></td></tr>
            <tr><td></td><td><asp:Button ID="btnSaveThisPage" runat="server" Text="保存" OnClick="btnSaveThisPage_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <asp:HiddenField ID="HiddenField2" runat="server" />
        <asp:HiddenField ID="HiddenField3" runat="server" />
        <asp:HiddenField ID="HiddenField4" runat="server" />
    </form>
    <script type="text/javascript">slipLayout();</script>
</body>
</html>
