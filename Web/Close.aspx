<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="close.aspx.cs" Inherits="Close" %>
