<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FriendLink.aspx.cs" Inherits="Pattern_1_Public_FriendLink" %>
