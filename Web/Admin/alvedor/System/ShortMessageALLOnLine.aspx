<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ShortMessageALLOnLine.aspx.cs" Inherits="Admin_alvedor_System_ShortMessageALLOnLine" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>短信群发</title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <asp:Button ID="btnALLMember" runat="server" Text="所有会员" OnClick="btnALLMember_Click" />
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <asp:Button ID="btnSearchMember" runat="server" Text='<%# Eval("DJName") %>' CommandArgument='<%# Eval("Id") %>' OnClick="btnSearchMember_Click" />
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <div>
            自定号码：<asp:TextBox ID="txtAddNumber" runat="server" />
            <asp:Button ID="Button2" runat="server" Text="添加" OnClick="btnAddList_Click" />
            <asp:Button ID="Button1" runat="server" Text="全不选" OnClick="Button1_Click" />
        </div>
        <asp:CheckBoxList ID="cblSearchList" runat="server" RepeatDirection="Horizontal" />
        <div>短信内容：<textarea id="UpdatePro" runat="server"></textarea></div>
        <asp:Button ID="btnSend" runat="server" Text="发送" OnClick="btnSend_Click" />
    </form>
</body>
</html>
