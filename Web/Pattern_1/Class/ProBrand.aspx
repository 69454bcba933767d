<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pattern_1_Class_ProBrand.cs" Inherits="ASP.Pattern_1_Class_ProBrand" %>
