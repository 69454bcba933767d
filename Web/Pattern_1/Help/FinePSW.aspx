<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FinePSW.aspx.cs" Inherits="Pattern_1_Help_FinePSW" EnableViewState="false" %>
<%@ Register Src="MenuControl/HelpMenu.ascx" TagName="HelpMenu" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" >
<head>
    <title><%=GetTitle() %></title>
    <style type="text/css">body,td,th {color: #4d4d4d;font-family: Arial, Helvetica, sans-serif;font-size: 12px;}</style>
</head>
<body>
    <form id="Form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        
        <%=GetHeader()%>
        
<div class="container">
<table width="942" border="0" align="center" cellpadding="0" cellspacing="0">
<tr>
<td width="184" valign="top">
  <uc1:HelpMenu ID="HelpMenu1" runat="server" /></td>
<td width="10" background=""></td>
<td width="748">
  <table width="748" border="0" align="center" cellpadding="0" cellspacing="0">
    <tr>
      <td width="16"><img src="images/leftcorner.jpg" width="16" height="33" /></td>
      <td width="716" background="images/topbg.jpg">&nbsp;</td>
      <td width="16"><img src="images/rightcorner.jpg" width="16" height="33" /></td>
    </tr>
    <tr>
      <td width="16" background="images/leftbg.jpg">&nbsp;</td>
      <td height="500" align="left" valign="top">
      <table width="92%" border="0" align="center" cellpadding="0" cellspacing="0">
        <tr>
          <td colspan="4">&nbsp;</td>
          </tr>
        <tr>
          <td width="16%" height="35" align="right">登陆账号： </td>
          <td width="30%" height="35">
              <asp:TextBox ID="UserId" runat="server" Width="150px"></asp:TextBox>
              <asp:RequiredFieldValidator SetFocusOnError="true" ID="RequiredFieldValidator1" runat="server" ControlToValidate="UserId" ErrorMessage="请填写账号"></asp:RequiredFieldValidator>
          </td>
          <td width="12%">&nbsp;</td>
          <td width="42%">&nbsp;</td>
        </tr>
        <tr>
          <td height="35" align="right">账户邮箱： </td>
          <td height="35">
              <asp:TextBox ID="UserEmail" runat="server" Width="150px"></asp:TextBox>
              <asp:RequiredFieldValidator SetFocusOnError="true" ID="RequiredFieldValidator3" runat="server" ControlToValidate="UserEmail" ErrorMessage="请填写邮箱"></asp:RequiredFieldValidator>
              <asp:RegularExpressionValidator SetFocusOnError="true" ID="RegularExpressionValidator1" runat="server" ErrorMessage="Email格式不正确!" ControlToValidate="UserEmail" ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator>
          </td>
          <td>&nbsp;</td>
          <td>&nbsp;</td>
        </tr>
        <tr>
          <td height="35" align="right">验证码：</td>
          <td height="35">
              <asp:TextBox ID="Code" runat="server" Width="80px"></asp:TextBox>
              <asp:ImageButton ID="CodeImg" runat="server" ImageUrl="/Pattern_1/CheckNumber.aspx" AlternateText="点击换一张图片" ToolTip="点击换一张图片" onclick="CodeImg_Click" CausesValidation="False" />
              <asp:RequiredFieldValidator SetFocusOnError="true" ID="RequiredFieldValidator2" runat="server" ControlToValidate="Code" ErrorMessage="请输入验证码"></asp:RequiredFieldValidator>
          </td>
          <td>&nbsp;</td>
          <td>&nbsp;</td>
        </tr>
         <tr>
          <td height="35" align="right">&nbsp;</td>
          <td height="35">
              <asp:Button ID="btmSubmit" runat="server" Text="提交" BackColor="#CC0000" ForeColor="White" Font-Bold="True" BorderStyle="None" 
                    Height="24px" Width="54px" onclick="btmSubmit_Click" /></td>
          <td>&nbsp;</td>
          <td>&nbsp;</td>
        </tr>
         <tr>
          <td height="35" align="right" colspan="4">
              <asp:Label ID="ErrorMessage" runat="server" ForeColor="Red"></asp:Label></td>
        </tr>
         <tr>
          <td colspan="4">&nbsp;</td>
          </tr>
         <tr>
          <td colspan="4">&nbsp;</td>
          </tr>
         <tr>
          <td colspan="4">&nbsp;</td>
          </tr>
         <tr>
          <td colspan="4">&nbsp;</td>
          </tr>
         <tr>
          <td colspan="4">&nbsp;</td>
          </tr>
         <tr>
          <td colspan="4">&nbsp;</td>
          </tr>
         <tr>
          <td colspan="4">&nbsp;</td>
          </tr>
         <tr>
          <td colspan="4">&nbsp;</td>
          </tr>
         <tr>
          <td colspan="4">&nbsp;</td>
          </tr>
         <tr>
          <td colspan="4">&nbsp;</td>
          </tr>
      </table>
      </td>
      <td width="16" background="images/rightbg.jpg">&nbsp;</td>
    </tr>
    <tr>
      <td width="16"><img src="images/leftbomcorner.jpg" width="16" height="12" /></td>
      <td width="716" background="images/bombg.jpg">&nbsp;</td>
      <td width="16"><img src="images/rightbomcorner.jpg" width="16" height="12" /></td>
    </tr>
  </table></td>
</tr>
</table>
</div>
<%=GetBottom()%>
    </form>
</body>
</html>
