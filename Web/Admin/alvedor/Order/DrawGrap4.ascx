<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DrawGrap4.ascx.cs" Inherits="Admin_alvedor_Order_DrawGrap4" %>
<%@ Register Assembly="ZedGraph.Web" Namespace="ZedGraph.Web" TagPrefix="zgw" %>
<zgw:ZedGraphWeb ID="zedGraphControl" runat="server" Width="800" Height="350" />
