<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ZxShow.aspx.cs" Inherits="Admin_alvedor_Content_ZxShow" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>咨询详情</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>商品：</td><td><asp:Label ID="ProName" runat="server" /></td></tr>
            <tr><td>咨询人：</td><td><asp:Label ID="UserId" runat="server" /></td></tr>
            <tr><td>咨询时间：</td><td><asp:Label ID="ConsultationDate" runat="server" /></td></tr>
            <tr><td>IP：</td><td><asp:Label ID="Ip" runat="server" /></td></tr>
            <tr><td>状态：</td><td><asp:Label ID="Verify" runat="server" />
                <asp:LinkButton ID="lbYes" runat="server" OnClick="lbYes_Click">通过审核</asp:LinkButton>
                <asp:LinkButton ID="lbNo" runat="server" OnClick="lbNo_Click">不通过审核</asp:LinkButton></td></tr>
            <tr><td>咨询内容：</td><td><asp:TextBox ID="Content" runat="server" TextMode="MultiLine" Rows="6" Columns="60" />
                <asp:ImageButton ID="ImageButton3" runat="server" AlternateText="修改" OnClick="ImageButton3_Click" /></td></tr>
            <tr><td>回复时间：</td><td><asp:Label ID="ReplayDate" runat="server" /></td></tr>
            <tr><td>回复内容：</td><td><asp:Label ID="ReplayConTent" runat="server" /></td></tr>
            <tr><td>满意/不满意：</td><td><asp:Label ID="ReplayPleased" runat="server" />/<asp:Label ID="ReplayNoPleased" runat="server" /></td></tr>
            <tr><td>回复：</td><td><asp:TextBox ID="Replay" runat="server" TextMode="MultiLine" Rows="6" Columns="60" />
                <asp:ImageButton ID="imgReplay" runat="server" AlternateText="回复" OnClick="imgReplay_Click" /></td></tr>
            <tr><td></td><td><asp:ImageButton ID="MakeHtml" runat="server" AlternateText="生成商品页" OnClick="MakeHtml_Click" /></td></tr>
        </table>
        <asp:HiddenField ID="hfMessage" runat="server" />
        <asp:HiddenField ID="hd1" runat="server" />
    </form>
</body>
</html>
