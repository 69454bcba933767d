<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ViewPic.aspx.cs" Inherits="Pattern_1_Product_ViewPic" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>图片查看</title>
</head>
<body>
<form id="form1" runat="server">
<object type="application/x-shockwave-flash" data="/HTMLModel/Default/Images/viewpic.swf" width="800" height="600">
<param name="movie" value="/HTMLModel/Default/Images/viewpic.swf" />
<param name="FlashVars" value="<%= GetPic() %>" />
</object>
</form>
</body>
</html>
