<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CxActivity.aspx.cs" Inherits="Pattern_1_Class_CxActivity" %>
