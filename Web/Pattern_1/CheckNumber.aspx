<%@ Page Language="C#" AutoEventWireup="true" Inherits="DALTELIX.WEB.CheckCodeImage" %>
