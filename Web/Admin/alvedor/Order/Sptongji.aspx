<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Sptongji.aspx.cs" Inherits="Admin_alvedor_Order_Sptongji" %>
<%@ Register Src="DrawGrap4.ascx" TagName="DG" TagPrefix="uc" %>
<%@ Register Src="DrawGrap2.ascx" TagName="DG1" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>销售统计</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <h3>最近七天</h3>
        <div>
            <asp:Button ID="Button1" runat="server" Text="饼图" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="柱状图" OnClick="Button2_Click" />
            <asp:Button ID="Button3" runat="server" Text="曲线图" OnClick="Button3_Click" />
        </div>
        <div id="chartweek"><uc:DG ID="dg" runat="server" /></div>
        <h3>按月逐日</h3>
        <div>
            <asp:DropDownList ID="txtYear" runat="server"></asp:DropDownList>年
            <asp:DropDownList ID="Mons" runat="server"></asp:DropDownList>月
            <asp:Button ID="btn" runat="server" Text="统计" OnClick="btn_Click" />
            <asp:Label ID="year" runat="server"></asp:Label><asp:Label ID="mon" runat="server"></asp:Label>
        </div>
        <div id="chartmonth"><uc:DG1 ID="dg1" runat="server" /></div>
        <h3>按年逐月</h3>
        <div>
            <asp:DropDownList ID="dlYear" runat="server"></asp:DropDownList>年
            <asp:Button ID="btn2" runat="server" Text="统计" OnClick="btn2_Click" />
            <asp:Button ID="btnQuerys" runat="server" Text="查询" OnClick="btnQuerys_Click" />
        </div>
        <div id="chartyear"><uc:DG ID="dg2" runat="server" /></div>
    </form>
</body>
</html>
