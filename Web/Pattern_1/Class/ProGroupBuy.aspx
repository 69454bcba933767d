<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pattern_1_Class_ProGroupBuy.aspx.cs" Inherits="Pattern_1_Class_ProGroupBuy" %>
