<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DrawGrap1.ascx.cs" Inherits="Admin_alvedor_Member_DrawGrap1" %>
<%@ Register Assembly="ZedGraph.Web" Namespace="ZedGraph.Web" TagPrefix="zgw" %>
<zgw:ZedGraphWeb ID="zedGraphControl" runat="server" Width="800" Height="350" />
