<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SecKill.aspx.cs" Inherits="Pattern_1_Class_SecKill" %>
