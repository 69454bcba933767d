<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="topuser.aspx.cs" Inherits="Pattern_1_Member_TopUser" %>
