<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TopUser.aspx.cs" Inherits="Pattern_1_Member_TopUser" %>
