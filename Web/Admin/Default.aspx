<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Admin_Default" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title><%= GetTitle() %></title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="head_menu">
            <ul>
                <asp:Repeater ID="rptHeaderTool" runat="server">
                    <ItemTemplate>
                        <li><a href="javascript:void(0);"><%# Container.DataItem %></a></li>
                    </ItemTemplate>
                </asp:Repeater>
            </ul>
        </div>
        <%-- 关闭 GetCopyright() 写出的 head_s、head --%>
        </div></div>
        <div class="left">
            <asp:Repeater ID="RptCreateSecountCount" runat="server">
                <ItemTemplate>
                    <div class="left_menu" title='<%# Container.DataItem %>'>
                        <asp:Repeater ID="rptBodyTool" runat="server" DataMember='<%# Container.DataItem %>'>
                            <ItemTemplate>
                                <dl>
                                    <dt><%# Container.DataItem %></dt>
                                    <asp:Repeater ID="rptBodyLastTool" runat="server" DataMember='<%# Container.DataItem %>'>
                                        <ItemTemplate>
                                            <dd><a href='<%# Eval("LinkUrl") %>' target="main"><%# Eval("LeftBodyMenuName") %></a></dd>
                                        </ItemTemplate>
                                    </asp:Repeater>
                                </dl>
                            </ItemTemplate>
                        </asp:Repeater>
                    </div>
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <iframe name="main" src="Main.aspx" width="100%" height="600" frameborder="0"></iframe>
        <%-- 关闭 GetCopyright() 写出的 main --%>
        </div>
    </form>
</body>
</html>
