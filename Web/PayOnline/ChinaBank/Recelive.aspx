<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PayOnline_ChinaBank_Recelive.aspx.cs" Inherits="PayOnline_ChinaBank_Recelive" %>
<%= status_msg %>
