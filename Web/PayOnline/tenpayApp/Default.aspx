<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="Default.aspx.cs" Inherits="PayOnline_tenpayApp_Default" %>
<form id="form1" runat="server"></form>
