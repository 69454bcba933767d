<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IntegralToCoupon.aspx.cs" Inherits="Pattern_1_Class_IntegralToCoupon" %>
