<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProGroupBuy.aspx.cs" Inherits="Pattern_1_Class_ProGroupBuy" %>
