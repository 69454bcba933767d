<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="print.aspx.cs" Inherits="Admin_alvedor_Order_print" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>快递单打印</title>
    <style type="text/css">@media print { .noprint { display: none; } }</style>
</head>
<body>
    <form id="frmOne" runat="server">
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <asp:HiddenField ID="HiddenField2" runat="server" />
        <asp:HiddenField ID="HiddenField3" runat="server" />
        <asp:HiddenField ID="HiddenField4" runat="server" />
        <div id="slip"></div>
        <div class="noprint">快递单内容：<asp:DropDownList ID="ddlFMessage" runat="server"></asp:DropDownList>
            <input type="button" value="打印" onclick="window.print();" /></div>
    </form>
    <script type="text/javascript">
        // The template's fields (HiddenField2) on its background (HiddenField3, of the size in HiddenField4), each field
        // showing this order's value: the text of the ddlFMessage item of that name.
        var slip = document.getElementById("slip"), size = document.getElementById("HiddenField4").value.split(","),
            values = document.getElementById("ddlFMessage").options;
        slip.style.cssText = "position:relative;width:" + size[0] + "px;height:" + size[1] + "px;background:" + document.getElementById("HiddenField3").value;
        slip.innerHTML = document.getElementById("HiddenField2").value;
        for (var i = 0; i < slip.children.length; i++)
            for (var j = 0; j < values.length; j++)
                if (values[j].value == slip.children[i].textContent) slip.children[i].textContent = values[j].text;
    </script>
</body>
</html>
