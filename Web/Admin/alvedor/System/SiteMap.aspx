<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SiteMap.aspx.cs" Inherits="Admin_alvedor_System_SiteMap"%>
<%@ Import namespace="DALTELIX.Models" %>
<%@ Import namespace="DALTELIX.BLL" %>
<%@ Import namespace="System.Data" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>网站地图设置</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link rel="Stylesheet" type="text/css" href="../style/zh-cn.css" />
    <link rel="Stylesheet" type="text/css" href="../style/admin-ch.css" />
    <link rel="Stylesheet" type="text/css" href="../style/ch-ui.datepicker.css" />
    <link rel="Stylesheet" type="text/css" href="../style/dialog.css" />
<style type="text/css">
.rbllist{ font-size:12px;}
.answer{padding-left:15px; vertical-align:top; width:95%}
.answer input{ width:97%}
input
{
border-bottom:1px solid black;  
border-right:1px solid black;  
border-left:1px solid black;  
border-top:1px solid black
}  
</style>
<script type="text/javascript">
    var queryStr='<%= Request.QueryString%>';
    queryStr=queryStr.replace('?','');
    var queryArray=queryStr.split('&');
    function getquerystring()
    {
        queryStr='<%= Request.QueryString%>';
        queryStr=queryStr.replace('?','');
        queryArray=queryStr.split('&');
    }
    function chg_type(size)
    {
        getquerystring();
        var temp_array;
        for(i=0; i<queryArray.length; i++)
        {
            temp_array=queryArray[i].split('=');
            if(temp_array[0] == "size")
            {
                queryArray[i]="size="+size;
                break;
            }
        }
        var new_url = 'SiteMap.aspx?';
        if(queryArray.length>0)
        {
            for(i=0; i<queryArray.length; i++)
            {
                new_url += queryArray[i];
                if(i!=queryArray.length-1)
                {
                    new_url+='&';
                }
            }
        }
        else
        {
            javascript:window.location.reload();
        }
        
        javascript:window.location=new_url;
    }
</script>
</head>
<script type="text/javascript" src="../scripts/jquery.js"></script>
<script src="../scripts/dialog.js" type="text/javascript"></script>
<script type="text/javascript">
$(document).ready(function() {
    var msg; var dataArray;
    if(document.getElementById('<% =hfMessage.ClientID %>').value != '')
    {
        msg = document.getElementById('<% =hfMessage.ClientID %>').value.split(',');
        if(msg.length > 0)
        {
            message_news('generictitle',msg[1],msg[0],'');
        }
    }
});  
</script>
<body>
    <form id="form1" runat="server">
	<div class="manager-right-top">
  <ul>
    <li class="manager-right-top-left" id="tz_title"><img src="../images/address.gif" /><asp:Label ID="pb" runat="server" Text="系统设置 > 网站地图设置"></asp:Label><span > 本地文件路径：~/SiteMap.xml<asp:Button ID="btnclear" runat="server" Text="生成sitemap文件" OnClick="btnclear_Click" class="manager-right-top-left-button"/></span></li>
  </ul>
</div>
<div class="manager-right-shaixuantiaojian">
    <div class="manager-right-top">
  </div>
  	<asp:Panel ID="Panel2" runat="server" Width="100%">
		
	</asp:Panel>
</div>
<script language="javascript" type="text/javascript">
function check_all(chkid)
{
    var chklist = document.getElementsByName(chkid);
    if(document.getElementById('chk_title').checked)
    {
        for(i=0; i<chklist.length; i++)
        {
            chklist[i].checked = true;
        }
    }else
    {
        for(i=0; i<chklist.length; i++)
        {
            chklist[i].checked = false;
        }
    }
    
}
function adPosition(str)
{
    document.getElementById('tz_title').style.position = str;
}
function sel_all(chk)
{   
    $("input[name$='tz_color']").each(function() {    
     $(this).attr("checked", $('#'+chk).attr("checked"));    
    });
}
</script>
    <asp:HiddenField ID="hfMessage" runat="server" Value=''></asp:HiddenField>
    </form>
</body>
</html>
