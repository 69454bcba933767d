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
        <table>
            <tr><th>编号</th><th>会员账号</th><th>会员等级</th><th>订单数</th><th>积分</th><th>账户余额</th><th>推广提成</th><th>电子信箱</th><th>注册时间</th><th>操作</th></tr>
            <asp:Repeater ID="rptMemberList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("Id") %></td>
                        <td class="userid"><%# HttpUtility.HtmlEncode(Eval("UserId").ToString()) %></td>
                        <td><%# GetDJByJF(Convert.ToInt64(Eval("JF")), Convert.ToInt32(Eval("DJ"))) %></td>
                        <td><%# GetOrderCount(Eval("UserId").ToString()) %></td>
                        <td><%# Eval("JF") %></td>
                        <td><%# Convert.ToDecimal(Eval("MyCount")).ToString("0.00") %></td>
                        <td><%# GetTC(Eval("UserId").ToString()) %></td>
                        <td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Email"))) %></td>
                        <td><%# Eval("RegDate") %></td>
                        <td><a href='MemberShow.aspx?id=<%# Eval("Id") %>'>查看</a> <a href='MemberEdit.aspx?id=<%# Eval("Id") %>'>编辑</a></td>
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
