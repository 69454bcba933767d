<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="modleOne.aspx.cs" Inherits="OnLineQQ_ModleOne" %>
