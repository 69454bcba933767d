<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Public_MakePic.aspx.cs" Inherits="Public_MakePic" %>
