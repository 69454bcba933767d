<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PostTemplateEdit.aspx.cs" Inherits="Admin_alvedor_Order_PostTemplateEdit" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改运费模板</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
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
                <table class="list">
                    <tr><th>地区</th><th>首重(kg)</th><th>首重费用</th><th>续重(kg)</th><th>续重费用</th></tr>
                    <asp:Repeater ID="Repeater1" runat="server">
                        <ItemTemplate>
                            <tr class="areamoney" data-value='<%# Eval("Id") %>?<%# GetC(Eval("Id").ToString()) %>:<%# GetP(Eval("Id").ToString()) %>:<%# Eval("STMoney") %>:<%# Eval("GreaterMoney") %>:<%# Eval("SmallerThan") %>:<%# Eval("GreaterThan") %>'>
                                <td><%# GetCon(Eval("Id").ToString()) %></td>
                                <td><%# Eval("SmallerThan") %></td>
                                <td><%# Eval("STMoney") %></td>
                                <td><%# Eval("GreaterThan") %></td>
                                <td><%# Eval("GreaterMoney") %></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </table>
                <asp:HiddenField ID="hidValues" runat="server" /></td></tr>
            <tr><td></td><td><asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imgAdd_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
        <script type="text/javascript">
            // 已有的地区运费写入 hidValues(编号?地区:类型:首重费用:续重费用:首重:续重;),保存时保留
            var hid = document.getElementById("hidValues"), rows = document.querySelectorAll("tr.areamoney");
            if (hid.value == "") for (var i = 0; i < rows.length; i++) hid.value += rows[i].getAttribute("data-value") + ";";
        </script>
    </form>
</body>
</html>
