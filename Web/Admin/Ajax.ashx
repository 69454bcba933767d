<%@ WebHandler Language="C#" Class="DALTELIX.WEB.AdminAjax" %>
