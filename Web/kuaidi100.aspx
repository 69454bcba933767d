<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="kuaidi100.aspx.cs" Inherits="kuaidi100" %>
