<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProBrand.aspx.cs" Inherits="ASP.Pattern_1_Class_ProBrand" %>
