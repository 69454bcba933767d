<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="print.aspx.cs" Inherits="Admin_alvedor_Order_print" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>快递单打印</title>
</head>
<body>
    <form id="frmOne" runat="server">
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <asp:HiddenField ID="HiddenField2" runat="server" />
        <asp:HiddenField ID="HiddenField3" runat="server" />
        <asp:HiddenField ID="HiddenField4" runat="server" />
        <div>快递单内容：<asp:DropDownList ID="ddlFMessage" runat="server"></asp:DropDownList></div>
        <input type="button" value="打印" onclick="window.print();" />
    </form>
</body>
</html>
