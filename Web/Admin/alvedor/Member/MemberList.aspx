<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberList.aspx.cs" Inherits="Admin_alvedor_Member_MemberList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>会员列表</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <div>
            会员账号：<asp:TextBox ID="UserId" runat="server"></asp:TextBox>
            注册时间：<asp:TextBox ID="SearchTimeP" runat="server"></asp:TextBox> 至 <asp:TextBox ID="SearchTimeN" runat="server"></asp:TextBox>
            电子信箱：<asp:TextBox ID="MemEmail" runat="server"></asp:TextBox>
            会员等级：<asp:DropDownList ID="MemberDj" runat="server"></asp:DropDownList>
            <asp:Button ID="ImageButton1" runat="server" Text="搜索" OnClick="ImageButton1_Click" />
            <asp:Button ID="btnTbEl" runat="server" Text="导出Excel" OnClick="btnTbEl_Click" />
            会员总数：<asp:Label ID="count" runat="server"></asp:Label>
        </div>
        <div>编号 | 会员账号 | 会员等级 | 订单数 | 积分 | 账户余额 | 推广提成 | 资金明细 | 积分明细 | 提现记录 | 注册时间 | 操作</div>
        <div id="lb" data-tname="TMember" data-style="TMember" data-size="14" data-page="<%= lblp.Text %>" data-edit=",JF">
            <asp:Repeater ID="rptMemberList" runat="server">
                <ItemTemplate><%# DALTELIX.WEB.AdminAjax.Row(Container.DataItem, "TMember") %></ItemTemplate>
            </asp:Repeater>
        </div>
        <div>
            第<asp:Label ID="lblp" runat="server"></asp:Label>页/共<asp:Label ID="lblpc" runat="server"></asp:Label>页
            <asp:LinkButton ID="hlfir" runat="server" OnClick="hlfir_Click">首页</asp:LinkButton>
            <asp:LinkButton ID="hlp" runat="server" OnClick="hlp_Click">上一页</asp:LinkButton>
            <asp:LinkButton ID="hln" runat="server" OnClick="hln_Click">下一页</asp:LinkButton>
            <asp:LinkButton ID="hlla" runat="server" OnClick="hlla_Click">尾页</asp:LinkButton>
            <asp:DropDownList ID="ddlp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlp_SelectedIndexChanged"></asp:DropDownList>
        </div>
        <asp:Repeater ID="rptOutMember" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("UserId") %></td>
                    <td><%# GetDJByJF(Convert.ToInt64(Eval("JF")), Convert.ToInt32(Eval("DJ"))) %></td>
                    <td><%# Eval("JF") %></td>
                    <td><%# Eval("MyCount") %></td>
                    <td><%# Eval("Email") %></td>
                    <td><%# Eval("TrueName") %></td>
                    <td><%# GetSexN(Convert.ToInt32(Eval("Sex"))) %></td>
                    <td><%# Eval("BirthDate") %></td>
                    <td><%# Eval("IDCard") %></td>
                    <td><%# Eval("Phone") %></td>
                    <td><%# Eval("Mobile") %></td>
                    <td><%# getAddress(Convert.ToString(Eval("Province")), Convert.ToString(Eval("City")), Convert.ToString(Eval("Area")), Convert.ToString(Eval("Address"))) %></td>
                    <td><%# Eval("Code") %></td>
                    <td><%# Eval("RegDate") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
