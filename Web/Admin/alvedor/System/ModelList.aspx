<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ModelList.aspx.cs" Inherits="Admin_alvedor_System_ModelList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>模板列表</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hfId" runat="server" />
        <div class="mr">
            <asp:Label ID="lblImg" runat="server" />
            当前模板：<asp:Label ID="lblModelName" runat="server" />
            <asp:Button ID="Gg" runat="server" Text="广告管理" OnClick="Gg_Click" />
            <asp:Button ID="Button1" runat="server" Text="分类广告" OnClick="Button1_Click" />
            <asp:Button ID="btndownload" runat="server" Text="下载" OnClick="btndownload_Click" />
        </div>
        <asp:Repeater ID="Repeater2" runat="server" OnItemCommand="Repeater2_ItemCommand1" OnItemCreated="Repeater2_ItemCreated">
            <ItemTemplate>
                <div class="lb_x">
                    <div class="down2"><%# Eval("ModelName") %></div>
                    <div class="down3"><%# GetShow(Eval("Show").ToString()) %></div>
                    <div class="down4"><%# GetMr(Eval("Mr").ToString()) %></div>
                    <div class="down9">
                        <asp:Button ID="use" runat="server" Text="使用" CommandName="use" CommandArgument='<%# Eval("Id") %>' />
                        <asp:Button ID="down" runat="server" Text="下载" CommandName="down" CommandArgument='<%# Eval("Id") %>' />
                        <asp:Button ID="delete" runat="server" Text="删除" CommandName="delete" CommandArgument='<%# Eval("Id") %>' />
                    </div>
                </div>
            </ItemTemplate>
        </asp:Repeater>
        <div class="upload">
            <input type="hidden" id="Hidden1" runat="server" />
            模板名称：<asp:TextBox ID="TextBox1" runat="server" />
            模板压缩包：<asp:FileUpload ID="ss" runat="server" />
            <asp:Button ID="btnOkImg" runat="server" Text="上传" OnClick="btnOkImg_Click" />
        </div>
    </form>
</body>
</html>
