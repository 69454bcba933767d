<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ShopCount.aspx.cs" Inherits="Pattern_1_Shop_ShopCount" %>
