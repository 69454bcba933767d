<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WthdrawList.aspx.cs" Inherits="Admin_alvedor_Member_WthdrawList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>提现申请</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th>编号</th><th>会员账号</th><th>提现金额</th><th>审核状态</th><th>申请时间</th><th>操作</th></tr>
            <asp:Repeater ID="rptWthdrawList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("Id") %></td>
                        <td class="userid"><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("UserId"))) %></td>
                        <td><%# Eval("Money") %></td>
                        <td><%# GetVerifyState(Eval("IsVerify").ToString()) %></td>
                        <td><%# Eval("AddDate") %></td>
                        <td><a href='WthdrawShow.aspx?Id=<%# Eval("Id") %>'>查看</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div>
            第<asp:Label ID="lblp" runat="server"></asp:Label>页/共<asp:Label ID="lblpc" runat="server"></asp:Label>页
            <asp:LinkButton ID="hlfir" runat="server" OnClick="hlfir_Click">首页</asp:LinkButton>
            <asp:LinkButton ID="hlp" runat="server" OnClick="hlp_Click">上一页</asp:LinkButton>
            <asp:LinkButton ID="hln" runat="server" OnClick="hln_Click">下一页</asp:LinkButton>
            <asp:LinkButton ID="hlla" runat="server" OnClick="hlla_Click">尾页</asp:LinkButton>
            <asp:DropDownList ID="ddlp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlp_SelectedIndexChanged"></asp:DropDownList>
        </div>
    </form>
</body>
</html>
