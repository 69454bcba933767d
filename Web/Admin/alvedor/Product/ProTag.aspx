<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProTag.aspx.cs" Inherits="Admin_alvedor_Product_ProTag" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>商品标签</title>
    <script type="text/javascript" src="/Admin/js/list.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="HidPSPC" runat="server" />
        <asp:HiddenField ID="hidOtherContrl" runat="server" />
        <div>编号 | 标签名称 | 操作</div>
        <div id="lb" data-tname="TProTag" data-style="TProTagAdd" data-add="TName" data-edit="TName">
            <asp:Repeater ID="rptNewsType" runat="server" OnItemDataBound="rptNewsType_ItemDataBound">
                <ItemTemplate>
                    <div class="lb_x"><div class="down1" style="width: 3%"><input class="check" type="checkbox" value="<%# Eval("Id") %>" /><asp:HiddenField ID="hid" runat="server" Value='<%# Eval("Id") %>' /></div><div class="down2" style="width: 10%"><%# Eval("Id") %></div><div class="down3" style="width: 20%;cursor:pointer;" title="双击修改"><%# HttpUtility.HtmlEncode(Eval("TName")) %>&nbsp;</div><div class="down9" style="width: 10%"><asp:Panel ID="pldel" runat="server"><a href="javascript:void(0)" del='<%# Eval("Id") %>' name="DelthisTool">删除</a></asp:Panel></div></div>
                </ItemTemplate>
            </asp:Repeater>
        </div>
    </form>
</body>
</html>
