<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="default.aspx.cs" Inherits="PayOnline_tenpayApp_Default" %>
<form id="form1" runat="server"></form>
