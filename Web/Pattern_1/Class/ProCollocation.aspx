<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pattern_1_Class_ProCollocation.cs" Inherits="Pattern_1_Class_ProCollocation" %>
