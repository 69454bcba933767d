<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cxactivity.aspx.cs" Inherits="Pattern_1_Class_CxActivity" %>
