<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AllClass.aspx.cs" Inherits="Pattern_1_Class_AllClass" %>
