<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberArea.aspx.cs" Inherits="Admin_alvedor_Member_MemberArea" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>会员分布统计</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <div>
            <asp:LinkButton ID="LinkButton3" runat="server" OnClick="LinkButton3_Click">会员数从少到多</asp:LinkButton>
            <asp:LinkButton ID="LinkButton4" runat="server" OnClick="LinkButton4_Click">会员数从多到少</asp:LinkButton>
        </div>
        <asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
            <HeaderTemplate><table><tr><th>省份</th><th>会员数</th><th>比例</th></tr></HeaderTemplate>
            <ItemTemplate>
                <tr>
                    <td class="province"><%# Eval("ProvinceName") %></td>
                    <td class="count"><%# Eval("MemberCount") %></td>
                    <td><div style='<%# Getlength(Eval("Percentage").ToString()) %>'></div><%# Eval("Percentage") %>%</td>
                </tr>
            </ItemTemplate>
            <FooterTemplate>
                </table>
                <div>
                    第<asp:Label ID="lblp" runat="server"></asp:Label>页/共<asp:Label ID="lblpc" runat="server"></asp:Label>页
                    <asp:HyperLink ID="hlfir" runat="server">首页</asp:HyperLink>
                    <asp:HyperLink ID="hlp" runat="server">上一页</asp:HyperLink>
                    <asp:HyperLink ID="hln" runat="server">下一页</asp:HyperLink>
                    <asp:HyperLink ID="hlla" runat="server">尾页</asp:HyperLink>
                    <asp:DropDownList ID="ddlp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlp_SelectedIndexChanged"></asp:DropDownList>
                </div>
            </FooterTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
