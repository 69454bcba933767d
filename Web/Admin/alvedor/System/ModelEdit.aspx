<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ModelEdit.aspx.cs" Inherits="Admin_alvedor_System_ModelEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>编辑模板</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>模板文件：<asp:Label ID="Mtext" runat="server" /></div>
        <asp:TextBox ID="txtHtml" runat="server" TextMode="MultiLine" Rows="30" Columns="120" />
        <asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" OnClick="imgAdd_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
