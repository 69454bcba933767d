<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pattern_1_Help_Help.cs" Inherits="ASP.Pattern_1_Help_Help" %>
