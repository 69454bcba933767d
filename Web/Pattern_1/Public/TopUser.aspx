<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TopUser.aspx.cs" Inherits="Pattern_1_Public_TopUser" %>
