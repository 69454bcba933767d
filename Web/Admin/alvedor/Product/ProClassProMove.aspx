<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProClassProMove.aspx.cs" Inherits="Admin_alvedor_Product_ProClassProMove" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>商品批量转移</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="up" runat="server" />
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>从此分类</th><th>转移到</th></tr>
            <tr>
                <td><asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel></td>
                <td><asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel></td>
            </tr>
        </table>
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/ok.gif" AlternateText="转移" OnClick="ImageButton1_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
