<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pattern_1_Class_ProRecommend.aspx.cs" Inherits="Pattern_1_Class_ProRecommend" %>
