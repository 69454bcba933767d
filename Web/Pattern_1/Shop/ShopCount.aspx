<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="shopCount.aspx.cs" Inherits="Pattern_1_Shop_ShopCount" %>
