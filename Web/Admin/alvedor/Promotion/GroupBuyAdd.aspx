<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_alvedor_Promotion_GroupBuyAdd" ValidateRequest="false"
    EnableViewStateMac="true" CodeBehind="GroupBuyAdd.aspx.cs" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">

<head id="Head1" runat="server">
    <title></title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>

    <script language="javascript" type="text/javascript" src="/modules/WebCalendar/WdatePicker.js"></script>

    <script language="javascript" type="text/javascript">
        function onImageChange(imgName, imgPath)
        {
            document.getElementById("imgProduct").src = imgPath + imgName;
        }
    </script>

</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="0" cellspacing="0" cellpadding="0" class="admintitle">
        <tr>
            <td style="height: 22px">
                &nbsp;商品管理 -> 限时特价列表 -> 添加特价商品
            </td>
        </tr>
    </table>
    <table cellspacing="1" cellpadding="0" width="100%" border="0" class="admin_xiangxi">
        <tr>
            <td align="right" style="width: 15%" class="tdbg">
                筛选商品：
            </td>
            <td class="tdbg" style="width: 50%">
                &nbsp;&nbsp;&nbsp;&nbsp;<asp:DropDownList ID="ddlProClass" CssClass="danli" Width="120px"
                    runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddlProClass_SelectedIndexChanged">
                </asp:DropDownList>
                &nbsp;&nbsp;<asp:DropDownList ID="ddlProList" CssClass="danli" Width="250px" runat="server">
                </asp:DropDownList>
            </td>
            <td style="width: 35%" class="tdbg" rowspan="11">
                <img src="../../images/nopic.gif" width="150" height="150" alt="" id="imgProduct" style="border: thin inset #000000;" />
            </td>
        </tr>
        <tr>
            <td align="right" class="tdbg">
                <strong>标&nbsp;&nbsp;&nbsp;&nbsp;题：</strong>
            </td>
            <td class="tdbg">
                &nbsp;&nbsp;<asp:TextBox ID="GBTitle" CssClass="danli" runat="server" Width="250px" MaxLength="100"></asp:TextBox>
            </td>
        </tr>
        <tr>
            <td align="right" style="height: 25px" class="tdbg">
                开始时间：
            </td>
            <td class="tdbg" style="height: 25px">
                &nbsp;&nbsp;<asp:TextBox ID="SearchTimeP" CssClass="danli" runat="server" onfocus="WdatePicker({dateFmt:'yyyy-MM-dd HH:mm:ss'})"
                    nocheck="check_rule"></asp:TextBox>
            </td>
        </tr>
        <tr>
            <td align="right" class="tdbg">
                持续时间：
            </td>
            <td class="tdbg">
                &nbsp;&nbsp;<asp:TextBox ID="Cycle" CssClass="danli" Width="120px" runat="server"></asp:TextBox>
            </td>
        </tr>
        <tr>
            <td align="right" class="tdbg">
                单位：
            </td>
            <td class="tdbg">
                <asp:RadioButton ID="rbDay" runat="server" Text="天" GroupName="a" Checked="true" />&nbsp;
                <asp:RadioButton ID="rbHour" runat="server" Text="小时" GroupName="a" />&nbsp;
                <asp:RadioButton ID="rbMonth" runat="server" Text="分钟" GroupName="a" />
            </td>
        </tr>
        <tr>
            <td align="right" style="height: 27px" class="tdbg">
                周期内重复：
            </td>
            <td style="height: 27px" class="tdbg">
                <asp:RadioButton ID="rbYes" runat="server" Text="是" GroupName="b" />&nbsp;
                <asp:RadioButton ID="rbNo" runat="server" Text="否" GroupName="b" Checked="true" />
            </td>
        </tr>
        <tr>
            <td align="right" class="tdbg">
                折扣：
            </td>
            <td class="tdbg">
                &nbsp;&nbsp;<asp:TextBox ID="Discount" CssClass="danli" runat="server"></asp:TextBox>
            </td>
        </tr>
        <tr>
            <td align="right" class="tdbg">
                有效标记：
            </td>
            <td class="tdbg">
                <asp:CheckBox ID="State" CssClass="danli" runat="server" /><font color="gray">(是否有效)</font>
            </td>
        </tr>
        <tr>
            <td align="right" class="tdbg">
                禁直接购买：
            </td>
            <td class="tdbg">
                <asp:CheckBox ID="NoMState" CssClass="danli" runat="server" /><font color="gray">(用户不可立即购买)</font>
            </td>
        </tr>
        <tr>
            <td align="right" class="tdbg">
                最低购买量：
            </td>
            <td class="tdbg">
                &nbsp;&nbsp;<asp:TextBox ID="BuyCount" CssClass="danli" Width="120px" runat="server"></asp:TextBox>
            </td>
        </tr>
        <tr>
            <td align="right" class="tdbg">
                最高购买量：
            </td>
            <td class="tdbg">
                <asp:TextBox ID="MaxCount" CssClass="danli" Width="120px" runat="server"></asp:TextBox>
            </td>
        </tr>
        <tr>
            <td align="right" class="tdbg">
                描述：
            </td>
            <td class="tdbg" colspan="2">
                <textarea style="width: 85%; height: 50px" id="tbxDescription" runat="server"></textarea></td>
        </tr>
        <tr>
            <td class="tdbg" colspan="3">
                <div align="center">
                    <asp:ImageButton ID="imgAdd" runat="server" ImageUrl="../../images/sure.jpg" OnClick="imgAdd_Click"
                        Style="cursor: hand;" />&nbsp;&nbsp;&nbsp;&nbsp;
                    <img src="../../images/bnt_back.jpg" width="46" height="21" onclick="location.replace('GroupBuy.aspx');" style="cursor: pointer;" />
                </div>
                <asp:HiddenField ID="hfMessage" runat="server" />
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
