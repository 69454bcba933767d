<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MakePic.aspx.cs" Inherits="Public_MakePic" %>
