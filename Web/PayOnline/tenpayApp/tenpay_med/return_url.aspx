<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="return_url.aspx.cs" Inherits="PayOnline_tenpayApp_tenpay_med_return_url" %>
