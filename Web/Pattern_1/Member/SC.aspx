<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SC.aspx.cs" Inherits="Pattern_1_Member_SC" %>
