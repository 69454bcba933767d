<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pattern_1_Product_ProView.cs" Inherits="Pattern_1_Product_ProView" %>
