<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="loginout.aspx.cs" Inherits="Pattern_1_Member_LoginOut" %>
