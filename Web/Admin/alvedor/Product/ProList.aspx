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
        <div>排序 | 货号 | 商品名称 | 图片 | 商城价 | 库存 | 上架 | 热销 | 新品 | 推荐 | 特价 | 上架时间 | 操作</div>
        <div id="lb" data-tname="VProductView" data-style="cx" data-size="30" data-page="<%= lblp.Text %>" data-edit="Number,ProName,MainPrice,Stocks" data-switch="OnRack">
            <asp:Repeater ID="rptProList" runat="server">
                <ItemTemplate><%# DALTELIX.WEB.AdminAjax.Row(Container.DataItem, "cx") %></ItemTemplate>
            </asp:Repeater>
        </div>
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
