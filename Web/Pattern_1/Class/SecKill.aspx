<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pattern_1_Class_SecKill.cs" Inherits="Pattern_1_Class_SecKill" %>
