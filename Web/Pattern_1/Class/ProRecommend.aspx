<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProRecommend.aspx.cs" Inherits="Pattern_1_Class_ProRecommend" %>
