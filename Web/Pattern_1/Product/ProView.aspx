<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProView.aspx.cs" Inherits="Pattern_1_Product_ProView" %>
