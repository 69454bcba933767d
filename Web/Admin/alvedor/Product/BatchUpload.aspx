<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BatchUpload.aspx.cs" Inherits="Admin_alvedor_Product_BatchUpload" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>批量上传商品</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <table>
            <tr><td>商品来源：</td><td><asp:DropDownList ID="ddlUpload" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUpload_SelectedIndexChanged">
                <asp:ListItem Value="1">自有商品</asp:ListItem>
                <asp:ListItem Value="2">淘宝商品</asp:ListItem>
                <asp:ListItem Value="3">拍拍商品</asp:ListItem>
            </asp:DropDownList></td></tr>
            <tr><td>商品分类：</td><td><asp:DropDownList ID="DropDownList1" runat="server" /></td></tr>
            <tr><td>上传文件：</td><td><asp:FileUpload ID="FileUpload" runat="server" /></td></tr>
        </table>
        <asp:Panel ID="Panel1" runat="server">自有商品请按模板填写 csv 文件：<asp:Button ID="Upload" runat="server" Text="下载模板" OnClick="Upload_Click" /></asp:Panel>
        <asp:Panel ID="Panel2" runat="server" Visible="false">上传从店铺导出的 csv 文件。</asp:Panel>
        <asp:Panel ID="taobao" runat="server">商品图片请另行上传。</asp:Panel>
        <asp:Panel ID="panalPaiPai" runat="server" Visible="false">拍拍商品：上传拍拍助理导出的 csv 文件。</asp:Panel>
        <asp:ImageButton ID="imbSure" runat="server" ImageUrl="../images/ok.gif" AlternateText="上传" OnClick="imbSure_Click" />
    </form>
</body>
</html>
