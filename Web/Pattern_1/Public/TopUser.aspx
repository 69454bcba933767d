<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Top_User.aspx.cs" Inherits="Pattern_1_Public_TopUser" %>
