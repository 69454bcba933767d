<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IntegralToGift.aspx.cs" Inherits="Pattern_1_Class_IntegralToGift" %>
