<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TrustLogonSet.aspx.cs" Inherits="Admin_alvedor_Member_TrustLogonSet" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>信任登录设置</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>编号</th><th>登录方式</th><th>是否启用</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("Id") %></td>
                        <td class="tlname"><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("TLName"))) %></td>
                        <td>
                            <asp:HiddenField ID="hfId" runat="server" Value='<%# Eval("Id") %>' />
                            <asp:HiddenField ID="hfShow" runat="server" Value='<%# Eval("IsUse") %>' />
                            <asp:ImageButton ID="lbIsUse" runat="server" ImageUrl='<%# GetIsShow(Eval("IsUse").ToString()) %>' AlternateText='<%# Eval("IsUse") %>' OnClick="lbIsUse_Click" />
                        </td>
                        <td><a href='TrustLogonEdit.aspx?Id=<%# Eval("Id") %>'>修改</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
