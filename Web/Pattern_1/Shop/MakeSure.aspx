<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MakeSure.aspx.cs" Inherits="Pattern_1_Shop_MakeSure" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= GetTitle() %></title>
<script type="text/javascript">
function getTable() { }
function closezhiezhao() { }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:HiddenField ID="hfPostPrice" runat="server" />
<asp:HiddenField ID="hfAllPrice" runat="server" />
<asp:HiddenField ID="dazhe" runat="server" />
<asp:HiddenField ID="jian" runat="server" />
<asp:HiddenField ID="huiyuanzhe" runat="server" />
<asp:HiddenField ID="youhuiquan" runat="server" />
<div class="container">
<%= GetHeader() %>
<div class="box">您当前的位置：<a href="<%= GetDefaltNav() %>">首页</a> &gt;&gt; <a href="/Pattern_1/Shop/ShopCart.aspx">购物车</a> &gt;&gt; 确认订单</div>
<div class="box">
<h3>收货地址</h3>
<div onclick="document.getElementById('RadioButton1').checked = false;">
<asp:RadioButtonList ID="RadioButtonList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList1_SelectedIndexChanged" />
</div>
<asp:RadioButton ID="RadioButton1" runat="server" Checked="true" Text="使用新的收货地址" AutoPostBack="true" OnCheckedChanged="RadioButton1_CheckedChanged" />
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
<ContentTemplate>
<asp:Panel ID="plSSQ" runat="server"><p><asp:Label ID="lblSSQ" runat="server" />： 
<asp:DropDownList ID="Province" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Province_OnSelectedIndexChanged" />
<asp:DropDownList ID="City" runat="server" AutoPostBack="true" OnSelectedIndexChanged="City_SelectedIndexChanged" />
<asp:DropDownList ID="Area" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Area_SelectedIndexChanged" /></p></asp:Panel>
<asp:Panel ID="plAddress" runat="server"><p><asp:Label ID="lblAddress" runat="server" />： <asp:TextBox ID="AddressTxt" runat="server" Width="300" /> <asp:Label ID="AddressHints" runat="server" /></p></asp:Panel>
<asp:Panel ID="plTrueName" runat="server"><p><asp:Label ID="lblTrueName" runat="server" />： <asp:TextBox ID="TrueName" runat="server" /> <asp:Label ID="TrueNameHints" runat="server" /></p></asp:Panel>
<asp:Panel ID="plPhone" runat="server"><p><asp:Label ID="lblPhone" runat="server" />： <asp:TextBox ID="Phone" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="Phone" ValidationExpression="[0-9\-]{7,20}" ErrorMessage="电话格式不正确" Display="Dynamic" /> <asp:Label ID="PhoneHints" runat="server" /></p></asp:Panel>
<asp:Panel ID="plEmail" runat="server"><p><asp:Label ID="lblEmail" runat="server" />： <asp:TextBox ID="Email" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="Email" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="邮箱格式不正确" Display="Dynamic" /> <asp:Label ID="EmailHints" runat="server" /></p></asp:Panel>
<asp:Panel ID="plYB" runat="server"><p><asp:Label ID="lblYB" runat="server" />： <asp:TextBox ID="Yb" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="Yb" ValidationExpression="\d{6}" ErrorMessage="邮编为6位数字" Display="Dynamic" /> <asp:Label ID="YBHints" runat="server" /></p></asp:Panel>
<asp:Panel ID="plTime" runat="server"><p><asp:Label ID="lblDeliveryTime" runat="server" />： <asp:TextBox ID="DeliveryTime" runat="server" /> <asp:Label ID="DeliveryTimeHints" runat="server" /></p></asp:Panel>
</ContentTemplate>
</asp:UpdatePanel>
<asp:Panel ID="plReTime" runat="server"><p><asp:Label ID="lblReTime" runat="server" />：
<asp:RadioButtonList ID="rblReTime" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
<asp:ListItem Value="1">只工作日送货</asp:ListItem>
<asp:ListItem Value="2">只双休日、假日送货</asp:ListItem>
<asp:ListItem Value="3" Selected="True">工作日、双休日与假日均可送货</asp:ListItem>
</asp:RadioButtonList> <asp:Label ID="ReTimeHints" runat="server" /></p></asp:Panel>
</div>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<div class="box">
<h3>配送方式</h3>
<asp:RadioButtonList ID="PostType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="PostType_SelectedIndexChanged" />
<h3>支付方式</h3>
<asp:RadioButtonList ID="rblPayType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblPayType_SelectedIndexChanged" />
<asp:Panel ID="plMyCount" runat="server" Visible="false"><p>账户余额：￥<asp:Label ID="MyCount" runat="server" /> <asp:Label ID="error" runat="server" /> <asp:HyperLink ID="PayOnline" runat="server" NavigateUrl="/Pattern_1/Member/PayList.aspx" Text="充值" /></p></asp:Panel>
<asp:Panel ID="plCrrcy" runat="server" Visible="false"><p>币种：<asp:DropDownList ID="ddlCrrcy" runat="server" /></p></asp:Panel>
</div>
<div class="box">
<h3>商品清单</h3>
<table width="100%" class="list">
<tr><th>商品</th><th>单价</th><th>数量</th><th>小计</th><th>会员优惠</th><th>配送</th></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
<ItemTemplate><tr><td><asp:HiddenField ID="HiddenField1" runat="server" Value='<%# Eval("Id") %>' /><asp:HiddenField ID="HiddenField2number" runat="server" Value='<%# Eval("ProNumber") %>' />
<asp:Repeater ID="Repeater2" runat="server">
<ItemTemplate><div><%# Eval("ProName") %> <asp:Label ID="Label3" runat="server" /><span id="spanLableImage" runat="server" visible="false"><asp:Image ID="Image1" runat="server" Width="20" Height="20" /></span></div></ItemTemplate>
</asp:Repeater></td>
<td>￥<%# Eval("UnitPrice") %></td><td><%# Eval("ProCount") %></td><td>￥<%# Eval("TotalPrice") %></td><td><%# GetMemberPrice(Eval("ProStandardValue").ToString()) %></td><td><asp:Label ID="Label4" runat="server" /></td></tr></ItemTemplate>
</asp:Repeater>
</table>
</div>
<asp:Panel ID="propanel" runat="server">
<div class="box">
<p>促销活动：<asp:Label ID="lblCxActivity" runat="server" /></p>
<asp:Panel ID="plYHQ" runat="server">
<p><asp:CheckBox ID="CheckBox1" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBox1_CheckedChanged" /><asp:Label ID="lblYHQ" runat="server" /><asp:Label ID="lblYHQXx" runat="server" /></p>
<p><asp:RadioButton ID="RadioButton2" runat="server" GroupName="coupon" Enabled="false" Text="使用我的优惠券" AutoPostBack="true" OnCheckedChanged="RadioButton2_CheckedChanged" /></p>
<asp:Panel ID="plrbl2" runat="server" Visible="false">
<asp:RadioButtonList ID="RadioButtonList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList2_SelectedIndexChanged" />
<asp:HiddenField ID="hidlist" runat="server" />
<asp:HiddenField ID="HiddenField2" runat="server" />
</asp:Panel>
<p><asp:RadioButton ID="RadioButton3" runat="server" GroupName="coupon" Enabled="false" Text="输入优惠券" AutoPostBack="true" OnCheckedChanged="RadioButton3_CheckedChanged" />
账号：<asp:TextBox ID="TextBox1" runat="server" Enabled="false" />
<asp:RequiredFieldValidator ID="rfvAccount" runat="server" ControlToValidate="TextBox1" Enabled="false" ValidationGroup="coupon" ErrorMessage="请输入优惠券账号" Display="Dynamic" />
密码：<asp:TextBox ID="TextBox2" runat="server" Enabled="false" TextMode="Password" />
<asp:Button ID="UserCoupon" runat="server" Text="使用" Visible="false" ValidationGroup="coupon" OnClick="UserCoupon_Click" /></p>
</asp:Panel>
<asp:Panel ID="plLiuYan" runat="server">
<p><asp:Label ID="lblLiuYan" runat="server" /><asp:Label ID="lblLiuYanXx" runat="server" />：</p>
<textarea id="Introduction" runat="server" cols="60" rows="3"></textarea>
</asp:Panel>
<asp:Panel ID="plInvoice" runat="server">
<p><asp:CheckBox ID="IsUseInvoice" runat="server" AutoPostBack="true" OnCheckedChanged="IsUseInvoice_CheckedChanged" /><asp:Label ID="lblInvoice" runat="server" /><asp:Label ID="lblInvoiceXx" runat="server" />（税率 <asp:Label ID="InvoiceImpost" runat="server" />%）</p>
<asp:Panel ID="plInvoicesRise" runat="server" Visible="false"><p>发票抬头：<asp:TextBox ID="InvoicesRise" runat="server" /></p></asp:Panel>
</asp:Panel>
</div>
</asp:Panel>
<asp:HiddenField ID="hfAll" runat="server" />
<asp:HiddenField ID="invPri" runat="server" Value="0" />
<div class="box"><p>订单总额：￥<asp:Label ID="Label2" runat="server" />　应付金额：￥<asp:Label ID="lblPayment" runat="server" /></p></div>
</ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel3" runat="server">
<ContentTemplate>
<div class="box"><asp:Button ID="Button2" runat="server" Text="提交订单" OnClick="Button2_Click" /></div>
</ContentTemplate>
</asp:UpdatePanel>
<%= GetBottom() %>
</div></form>
</body>
</html>
