<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PlShow.aspx.cs" Inherits="Admin_alvedor_Content_PlShow" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>评论详情</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>商品：</td><td><asp:Label ID="ProName" runat="server" /></td></tr>
            <tr><td>评论人：</td><td><asp:Label ID="UserId" runat="server" /></td></tr>
            <tr><td>主题：</td><td><asp:Label ID="Subject" runat="server" /></td></tr>
            <tr><td>评论时间：</td><td><asp:Label ID="ReviewDate" runat="server" /></td></tr>
            <tr><td>IP：</td><td><asp:Label ID="ReviewIp" runat="server" /></td></tr>
            <tr><td>回复数：</td><td><asp:Label ID="ReplayCount" runat="server" /></td></tr>
            <tr><td>推荐数：</td><td><asp:Label ID="RecommendCount" runat="server" /></td></tr>
            <tr><td>状态：</td><td><asp:Label ID="Verify" runat="server" />
                <asp:LinkButton ID="lbYes" runat="server" OnClick="lbYes_Click">通过审核</asp:LinkButton>
                <asp:LinkButton ID="lbNo" runat="server" OnClick="lbNo_Click">不通过审核</asp:LinkButton></td></tr>
            <tr><td>评价：</td><td><asp:RadioButton ID="RadioButton1" runat="server" GroupName="Mark" Text="好评" />
                <asp:RadioButton ID="RadioButton2" runat="server" GroupName="Mark" Text="中评" />
                <asp:RadioButton ID="RadioButton3" runat="server" GroupName="Mark" Text="差评" /></td></tr>
            <tr><td>评论内容：</td><td><asp:TextBox ID="ReviewContent" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
            <tr><td></td><td><asp:ImageButton ID="ImageButton3" runat="server" AlternateText="修改" OnClick="ImageButton3_Click" />
                <asp:ImageButton ID="MakeHtml" runat="server" AlternateText="生成商品页" OnClick="MakeHtml_Click" /></td></tr>
        </table>
        <table>
            <tr><th>回复人</th><th>回复时间</th><th>状态</th><th>回复内容</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
                <ItemTemplate>
                    <tr><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("UserId"))) %></td><td><%# Eval("ReplayDate") %></td><td><%# GetVerify(Eval("Verify").ToString()) %></td>
                        <td><asp:TextBox ID="ReplayContent" runat="server" TextMode="MultiLine" Text='<%# Eval("Content") %>' /></td>
                        <td><asp:LinkButton ID="lbReplayYes" runat="server" CommandName="Yes" CommandArgument='<%# Eval("Id") %>' Enabled='<%# GetYes(Eval("Verify").ToString()) %>'>通过审核</asp:LinkButton>
                            <asp:LinkButton ID="lbReplayNo" runat="server" CommandName="No" CommandArgument='<%# Eval("Id") %>' Enabled='<%# GetNo(Eval("Verify").ToString()) %>'>不通过审核</asp:LinkButton>
                            <asp:LinkButton ID="lbReplayUp" runat="server" CommandName="up" CommandArgument='<%# Eval("Id") %>'>修改</asp:LinkButton></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
