<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Part.aspx.cs" Inherits="Aadmin_LogicFiles_Part" %>
