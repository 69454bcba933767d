<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="addshopcart.aspx.cs" Inherits="HTMLModel_cred_addshopcart" %>
<form id="form1" runat="server"><asp:ScriptManager ID="ScriptManager1" runat="server" /></form>
