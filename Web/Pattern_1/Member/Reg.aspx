<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Reg.aspx.cs" Inherits="Pattern_1_Member_Reg" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= GetTitle() %></title>
</head>
<body>
<form id="form1" runat="server">
<div class="container">
<%= GetHeader() %>
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; 用户注册</div>
<div class="box">
<p><asp:Label ID="lblUserId" runat="server" />：<asp:TextBox ID="UserId" runat="server" /> <asp:Label ID="UserRules" runat="server" CssClass="rules" /></p>
<p><asp:Label ID="lblPwd" runat="server" />：<asp:TextBox ID="PassWord" runat="server" TextMode="Password" /> <asp:Label ID="PwdRules" runat="server" CssClass="rules" /></p>
<asp:Panel ID="plPwdTwo" runat="server"><p><asp:Label ID="lblPwdTwo" runat="server" />：<asp:TextBox ID="PwdTwo" runat="server" TextMode="Password" /> <asp:Label ID="PwdTwoRules" runat="server" CssClass="rules" /></p></asp:Panel>
<asp:Panel ID="plEmail" runat="server"><p><asp:Label ID="lblEmail" runat="server" />：<asp:TextBox ID="Email" runat="server" /> <asp:Panel ID="plEBT" runat="server" style="display:inline" CssClass="bt">*</asp:Panel> <asp:Label ID="EmailRules" runat="server" CssClass="rules" /></p></asp:Panel>
<asp:HiddenField ID="IsCheck" runat="server" /><asp:HiddenField ID="IsShow" runat="server" /><asp:HiddenField ID="hfmail" runat="server" />
<asp:Panel ID="plTrueName" runat="server"><p><asp:Label ID="lblTrueName" runat="server" />：<asp:TextBox ID="TrueName" runat="server" /> <asp:Panel ID="plTNBT" runat="server" style="display:inline" CssClass="bt">*</asp:Panel> <asp:Label ID="TrueNameRules" runat="server" CssClass="rules" /><span style="display:none"><asp:Label ID="TrueNameNoNull" runat="server" /><asp:Label ID="TrueNameThrough" runat="server" /></span></p></asp:Panel>
<asp:Panel ID="plSex" runat="server"><p><asp:Label ID="lblSex" runat="server" />：<asp:RadioButtonList ID="Sex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" Selected="True">保密</asp:ListItem><asp:ListItem Value="1">男</asp:ListItem><asp:ListItem Value="2">女</asp:ListItem></asp:RadioButtonList> <asp:Panel ID="plSBT" runat="server" style="display:inline" CssClass="bt">*</asp:Panel> <asp:Label ID="SexRules" runat="server" CssClass="rules" /></p></asp:Panel>
<asp:Panel ID="plIDCard" runat="server"><p><asp:Label ID="lblIDCard" runat="server" />：<asp:TextBox ID="IDCard" runat="server" /> <asp:Panel ID="plICBT" runat="server" style="display:inline" CssClass="bt">*</asp:Panel> <asp:Label ID="IDCardRules" runat="server" CssClass="rules" /><span style="display:none"><asp:Label ID="IDCardNoNull" runat="server" /><asp:Label ID="IDCardThrough" runat="server" /><asp:Label ID="IDCardFormat" runat="server" /></span></p></asp:Panel>
<asp:Panel ID="plPhone" runat="server"><p><asp:Label ID="lblPhone" runat="server" />：<asp:TextBox ID="Phone" runat="server" /> <asp:Panel ID="plPBT" runat="server" style="display:inline" CssClass="bt">*</asp:Panel> <asp:Label ID="PhoneRules" runat="server" CssClass="rules" /><span style="display:none"><asp:Label ID="PhoneNoNull" runat="server" /><asp:Label ID="PhoneThrough" runat="server" /><asp:Label ID="PhoneFormat" runat="server" /></span></p></asp:Panel>
<asp:Panel ID="plMobile" runat="server"><p><asp:Label ID="lblMobile" runat="server" />：<asp:TextBox ID="Mobile" runat="server" /> <asp:Panel ID="plMBT" runat="server" style="display:inline" CssClass="bt">*</asp:Panel> <asp:Label ID="MobileRules" runat="server" CssClass="rules" /><span style="display:none"><asp:Label ID="MobileNoNull" runat="server" /><asp:Label ID="MobileThrough" runat="server" /><asp:Label ID="MobileFormat" runat="server" /></span></p></asp:Panel>
<asp:Panel ID="plSSQ" runat="server"><p><asp:Label ID="lblSSQ" runat="server" />：<asp:DropDownList ID="Province" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Province_OnSelectedIndexChanged" /> <asp:DropDownList ID="City" runat="server" AutoPostBack="true" OnSelectedIndexChanged="City_SelectedIndexChanged" /> <asp:DropDownList ID="Area" runat="server" /></p></asp:Panel>
<asp:Panel ID="plAddress" runat="server"><p><asp:Label ID="lblAddress" runat="server" />：<asp:TextBox ID="Address" runat="server" Width="300px" /> <asp:Panel ID="plABT" runat="server" style="display:inline" CssClass="bt">*</asp:Panel> <asp:Label ID="AddressRules" runat="server" CssClass="rules" /><span style="display:none"><asp:Label ID="AddressNoNull" runat="server" /><asp:Label ID="AddressThrough" runat="server" /></span></p></asp:Panel>
<asp:Panel ID="plZipCode" runat="server"><p><asp:Label ID="lblZipCode" runat="server" />：<asp:TextBox ID="ZipCode" runat="server" /> <asp:Panel ID="plZCBT" runat="server" style="display:inline" CssClass="bt">*</asp:Panel> <asp:Label ID="ZipCodeRules" runat="server" CssClass="rules" /><span style="display:none"><asp:Label ID="ZipCodeNoNull" runat="server" /><asp:Label ID="ZipCodeThrough" runat="server" /><asp:Label ID="ZipCodeFormat" runat="server" /></span></p></asp:Panel>
<asp:Panel ID="plBirthDate" runat="server"><p><asp:Label ID="lblBirthDate" runat="server" />：<asp:TextBox ID="BirthDate" runat="server" /> <asp:Panel ID="plBDBT" runat="server" style="display:inline" CssClass="bt">*</asp:Panel> <asp:Label ID="BirthDateRules" runat="server" CssClass="rules" /></p></asp:Panel>
<asp:Panel ID="Panel1" runat="server" Visible="false"><p><asp:Label ID="lblTJP" runat="server" />：<asp:TextBox ID="ReUserId" runat="server" /> <asp:Label ID="TJPRules" runat="server" CssClass="rules" /></p></asp:Panel>
<asp:Panel ID="plAuthCode" runat="server"><p><asp:Label ID="lblAuthCode" runat="server" />：<asp:TextBox ID="AuthCode" runat="server" Width="60px" /> <asp:ImageButton ID="CodeImg" runat="server" ImageUrl="Code.aspx" AlternateText="点击换一张图片" OnClick="Image1_Click" /> <asp:Label ID="AuthCodeRules" runat="server" CssClass="rules" /><span style="display:none"><asp:Label ID="AuthCodeExist" runat="server" /></span></p></asp:Panel>
<div class="agreement"><asp:Label ID="RegAgreement" runat="server" /></div>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="同意协议并注册" ImageUrl="/HTMLModel/Default/images/reg.gif" OnClick="ImageButton1_Click" /></p>
</div>
<%= GetBottom() %>
</div></form>
</body>
</html>
