<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="return_url.aspx.cs" Inherits="tenpay_share.TrustLogon_TenpayLib_return_url" %>
