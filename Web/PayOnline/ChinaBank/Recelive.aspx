<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Recelive.aspx.cs" Inherits="PayOnline_ChinaBank_Recelive" %>
<%= status_msg %>
