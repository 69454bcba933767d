<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProList.aspx.cs" Inherits="Admin_alvedor_Product_ProList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>商品列表</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <asp:HiddenField ID="hidType" runat="server" Value="1" />
        <asp:HiddenField ID="hidScope" runat="server" Value="1" />
        <div class="search">
            货号 <asp:TextBox ID="SearchProNumber" runat="server" />
            名称 <asp:TextBox ID="SearchProName" runat="server" />
            分类 <asp:DropDownList ID="DropDownList1" runat="server" />
            上架时间 <asp:TextBox ID="SearchTimeP" runat="server" /> 至 <asp:TextBox ID="SearchTimeN" runat="server" />
            <asp:CheckBox ID="SearchOn" runat="server" Text="上架" />
            <asp:CheckBox ID="SearchHot" runat="server" Text="热销" />
            <asp:CheckBox ID="SearchNew" runat="server" Text="新品" />
            <asp:CheckBox ID="SearchGood" runat="server" Text="推荐" />
            <asp:CheckBox ID="SearchPing" runat="server" Text="特价" />
            <asp:Button ID="ImageButton1" runat="server" Text="搜索" OnClick="ImageButton1_Click" />
            <asp:Button ID="btntb" runat="server" Text="导出淘宝" OnClientClick="document.getElementById('hidType').value='1';" OnClick="btnpp_Click" />
            <asp:Button ID="btnpp" runat="server" Text="导出拍拍" OnClientClick="document.getElementById('hidType').value='2';" OnClick="btnpp_Click" />
        </div>
        <table>
            <tr><th>编号</th><th>图片</th><th>商品名称</th><th>货号</th><th>商城价</th><th>库存</th><th>上架</th><th>热销</th><th>新品</th><th>推荐</th><th>操作</th></tr>
            <asp:Repeater ID="rptProList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("Id") %></td>
                        <td><%# GetImg(Eval("SmallPic") as string, 0) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("ProName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("Number")) %></td>
                        <td><%# Eval("MainPrice") %></td>
                        <td><%# Eval("Stocks") %></td>
                        <td><%# Show(Eval("OnRack").ToString()) %></td>
                        <td><%# Show(Eval("ToHotX").ToString()) %></td>
                        <td><%# Show(Eval("ToNew").ToString()) %></td>
                        <td><%# Show(Eval("ToGood").ToString()) %></td>
                        <td><a href='ProEdit.aspx?id=<%# Eval("Id") %>'>修改</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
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
