<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DrawGrap2.ascx.cs" Inherits="alvedor_Order_DrawGrap2" %>
<%@ Register Assembly="ZedGraph.Web" Namespace="ZedGraph.Web" TagPrefix="zgw" %>
<zgw:ZedGraphWeb ID="zedGraphControl" runat="server" Width="800" Height="350" />
