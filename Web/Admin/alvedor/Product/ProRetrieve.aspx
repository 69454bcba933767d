<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProRetrieve.aspx.cs" Inherits="Admin_alvedor_Product_ProRetrieve" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>商品回收站</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <table>
            <tr><th></th><th>编号</th><th>图片</th><th>商品名称</th><th>货号</th><th>商城价</th><th>库存</th></tr>
            <asp:Repeater ID="rptProList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><asp:CheckBox ID="CheckOne" runat="server" /></td>
                        <td><asp:Label ID="CheckId" runat="server" Text='<%# Eval("Id") %>' /></td>
                        <td><%# GetImg(Eval("SmallPic") as string, 0) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("ProName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("Number")) %></td>
                        <td><%# Eval("MainPrice") %></td>
                        <td><%# Eval("Stocks") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <asp:Button ID="Button1" runat="server" Text="还原" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="彻底删除" OnClick="Button2_Click" />
        <div class="pager">
            共 <asp:Label ID="ProAllNum" runat="server" /> 件商品，第 <asp:Label ID="lblp" runat="server" /> / <asp:Label ID="lblpc" runat="server" /> 页
            <asp:LinkButton ID="hlfir" runat="server" Text="首页" OnClick="hlfir_Click" />
            <asp:LinkButton ID="hlp" runat="server" Text="上一页" OnClick="hlp_Click" />
            <asp:LinkButton ID="hln" runat="server" Text="下一页" OnClick="hln_Click" />
            <asp:LinkButton ID="hlla" runat="server" Text="末页" OnClick="hlla_Click" />
            转到 <asp:DropDownList ID="ddlp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlp_SelectedIndexChanged" /> 页
        </div>
    </form>
</body>
</html>
