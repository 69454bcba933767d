<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DPSellProEdit.aspx.cs" Inherits="Admin_alvedor_Promotion_DPSellProEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改搭配销售</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <table>
                    <tr><td>主商品：</td><td><asp:Image ID="ProPic" runat="server" /> 价格：<asp:Label ID="lblPrice" runat="server"></asp:Label><asp:HiddenField ID="hfNum" runat="server" /></td></tr>
                    <tr><td>搭配商品：</td><td>
                        <asp:DropDownList ID="ddlProClass" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlProClass_SelectedIndexChanged"></asp:DropDownList>
                        <asp:DropDownList ID="ddlProList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlProList_SelectedIndexChanged"></asp:DropDownList>
                        <asp:Panel ID="plPrice" runat="server" Visible="false">搭配价格：<asp:TextBox ID="txtPrice" runat="server"></asp:TextBox> 元</asp:Panel>
                        <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
                    </td></tr>
                </table>
                <asp:Panel ID="plProList" runat="server" Visible="false">
                    <table>
                        <tr><th>图片</th><th>商品编号</th><th>搭配价格</th><th>操作</th></tr>
                        <asp:Repeater ID="rptProList" runat="server" OnItemCommand="rptProList_ItemCommand">
                            <ItemTemplate>
                                <tr><td><img src='<%# Eval("SmallPic") %>' alt="" /></td><td><%# Eval("Number") %></td><td><%# Eval("MainPrice") %></td><td><asp:LinkButton ID="imgPic" runat="server" CommandName="imgPic" CommandArgument='<%# Eval("Number") %>'>删除</asp:LinkButton></td></tr>
                            </ItemTemplate>
                        </asp:Repeater>
                    </table>
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:ImageButton ID="imgUpdate" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="imgUpdate_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
