<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="integraltogift.aspx.cs" Inherits="Pattern_1_Class_IntegralToGift" %>
