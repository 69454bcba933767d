<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="lanrovel.shop.js.cs" Inherits="Pattern_1_Member_SC" %>
