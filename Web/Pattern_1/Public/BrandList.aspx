<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pattern_1_Public_BrandList.aspx.cs" Inherits="Pattern_1_Public_BrandList" %>
