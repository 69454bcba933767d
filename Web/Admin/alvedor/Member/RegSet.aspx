<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RegSet.aspx.cs" Inherits="Admin_alvedor_System_RegSet" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>注册项设置</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>编号</th><th>注册项</th><th>是否显示</th><th>是否必填</th><th>规则说明</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("Id") %></td>
                        <td class="regname"><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("RegName"))) %></td>
                        <td class="isshow"><%# GetIsShow(Eval("IsShow").ToString()) %></td>
                        <td class="isbt"><%# GetIsShow(Eval("IsBT").ToString()) %></td>
                        <td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Rules"))) %></td>
                        <td><a href='RegSetEdit.aspx?Id=<%# Eval("Id") %>'>修改</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
