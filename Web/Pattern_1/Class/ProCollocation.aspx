<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProCollocation.aspx.cs" Inherits="Pattern_1_Class_ProCollocation" %>
