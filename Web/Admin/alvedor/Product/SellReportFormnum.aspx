<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Debug="true" CodeBehind="SellReportFormnum.aspx.cs" Inherits="Admin_alvedor_Product_SellReportFormnum"
    EnableEventValidation="false" %>

<script language="javascript" type="text/javascript">
    window.onload=function(){
    }
</script>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN"
"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
 <head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=UTF-8"/>
    <link href="Css/StyleManage.css" rel="stylesheet" type="text/css" />
    <script language="javascript" type="text/javascript" src="SalesManage/Script/YM/My97DatePicker/WdatePicker.js"></script>
    <script src="../../JS/Cookie.js" type="text/javascript"></script>
    <script src="../../JavaScript/Js.js" language="javascript" type="text/javascript"></script>  
    <script type="text/javascript" src="/Admin/js/list.js"></script>  
</head>
<body>
    <form id="form1" runat="server">
     <asp:HiddenField ID="HidPSPC" runat="server" />
     <asp:HiddenField ID="hidOtherContrl" runat="server" />
     <asp:HiddenField ID="HiddenField1" runat="server" />
          
            <div style="text-align: center">
                <div class="conr">
                <div class="mainbox">
                    <div class="dttable">
                    <div class="box1038">
                    <table cellspacing="0" cellpadding="0" width="100%" border="0" height="38">
                        <tbody>
                            <tr>
                                <td align="left">
                                    <img height="12" src="images/glf.jpg" width="21" />
                                        商品分析统计</td>
                                <td align="right">&nbsp;
                                    </td>
                            </tr>
                        </tbody>
                    </table>                    
                    </div>
                    <div  class="box1038">
                     <table style="height: 50px;" cellpadding="0" cellspacing="6">
                    <tr>                    
                        <td align="right" width="80px;">
                            分类：
                        </td>
                        <td align="left">
                            <asp:DropDownList ID="DropDownList1" CssClass="checkboxradio" runat="server" style="float:left"/>
                        </td>
                        <td align="right" width="80px;">
                            上架时间：
                        </td>
                        <td>
                            <asp:TextBox ID="SearchTimeP" runat="server" CssClass="checkboxradio" Text=""
                               onfocus="WdatePicker({skin:'whyGreen'})" ></asp:TextBox>
                            -
                            <asp:TextBox ID="SearchTimeN" runat="server" CssClass="checkboxradio" Text=""
                                onfocus="WdatePicker({skin:'whyGreen'})"></asp:TextBox>
                        </td>
                        <td>
                            <asp:Button ID="btnReport" CssClass="button" runat="server" Text="搜索" 
                                onclick="btnReport_Click" style="width:66px; height:27px;" />
                        </td>
                    </tr>
                </table>
                    <div id="fast" runat="server"></div>
                    <div style="height:3px;"></div>
                            <table cellspacing="1" width="100%" cellpadding="1" border="0" class="dttable">
                                <tbody>
                                    <tr bgcolor="#f1faff">
                                          <th width="30px;" >
                                        排名
                                    </th>
                                        <th>
                                            商品
                                        </th>                                        
                                         <th width="100px;">
                                            上架时间
                                        </th>
                                        <th width="60px;" >
                                          销售数
                                        </th>
                                    </tr>
                                     <asp:Repeater ID="Repeater1" runat="server">
                                <ItemTemplate>
                                    <tr bgcolor="#ffffff">
                                          <td align="center">
                                          <span> <%# Container.ItemIndex < 9 ? "0"+(Container.ItemIndex + 1 +
                                                                ((Request.QueryString["pageIndex"] == null ? 0 : Convert.ToInt32(Request.QueryString["pageIndex"]) - 1) * 30)).ToString() : (Container.ItemIndex + 1 +
                                                                ((Request.QueryString["pageIndex"] == null ? 0 :            Convert.ToInt32(Request.QueryString["pageIndex"]) - 1) * 30)).ToString()%></span>
                                        </td>
                                        
                                        <td>
                                            <%# Eval("ProName")%>
                                        </td>
                                        
                                        <td align="center">
                                            <%# Eval("AddDate")%>
                                        </td>
                                        <td align="center">
                                            <%# Eval("SellNum") %>
                                        </td>
                                       
                                    </tr>
                                </ItemTemplate>
                            </asp:Repeater>
                                
                                </tbody>
                            </table>
				    <div style="height:3px;"></div>		
				    <div align="right">	
				    <div class="page right">
                <div style="text-align: right;">
                    <asp:LinkButton ID="hlfir" runat="server" onclick="hlfir_Click">首页</asp:LinkButton>
                    <asp:LinkButton ID="hlp" runat="server" onclick="hlp_Click">前页</asp:LinkButton>

                    <asp:Label ID="lblp" runat="server" Text=""></asp:Label>/
                    <asp:Label ID="lblpc" runat="server" Text=""></asp:Label>

                    <asp:LinkButton ID="hln" runat="server" onclick="hln_Click">后页</asp:LinkButton>
                    <asp:LinkButton ID="hlla" runat="server" onclick="hlla_Click">尾页</asp:LinkButton>

                    <asp:DropDownList ID="ddlp" runat="server" 
                        onselectedindexchanged="ddlp_SelectedIndexChanged" AutoPostBack="True">
                    </asp:DropDownList>
                </div>
            </div>
            </div>
                    	<div style="height:3px;"></div>					 			
					</div>
					 
				                  
				
					</div>
            </div>	
				</div>
	</div>
    </form>
</body>
</html>
