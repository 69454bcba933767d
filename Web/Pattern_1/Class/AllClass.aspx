<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="allclass.aspx.cs" Inherits="Pattern_1_Class_AllClass" %>
