<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="alipayto.aspx.cs" Inherits="alipayto" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>支付宝在线支付</title>
</head>
<body>
<form id="Form1" runat="server">
<p>订单号：<asp:Label ID="TxtSubject" runat="server" /></p>
<p>付款金额：￥<asp:Label ID="TxtTotal_fee" runat="server" /></p>
<p><label><input type="radio" id="Radio1" name="pay" value="directPay" runat="server" checked="true" />支付宝余额支付</label></p>
<p>网上银行：
<label><input type="radio" id="Radio2" name="pay" value="ICBCB2C" runat="server" />中国工商银行</label>
<label><input type="radio" id="Radio9" name="pay" value="CMB" runat="server" />招商银行</label>
<label><input type="radio" id="Radio21" name="pay" value="CCB" runat="server" />中国建设银行</label>
<label><input type="radio" id="Radio22" name="pay" value="BOCB2C" runat="server" />中国银行</label>
<label><input type="radio" id="Radio3" name="pay" value="ABC" runat="server" />中国农业银行</label>
<label><input type="radio" id="Radio10" name="pay" value="COMM" runat="server" />交通银行</label>
<label><input type="radio" id="Radio20" name="pay" value="SPDB" runat="server" />浦发银行</label>
<label><input type="radio" id="Radio23" name="pay" value="CIB" runat="server" />兴业银行</label>
<label><input type="radio" id="Radio4" name="pay" value="GDB" runat="server" />广发银行</label>
<label><input type="radio" id="Radio11" name="pay" value="CMBC" runat="server" />中国民生银行</label>
<label><input type="radio" id="Radio19" name="pay" value="CITIC" runat="server" />中信银行</label>
<label><input type="radio" id="Radio24" name="pay" value="HZCBB2C" runat="server" />杭州银行</label>
<label><input type="radio" id="Radio5" name="pay" value="CEBBANK" runat="server" />中国光大银行</label>
<label><input type="radio" id="Radio12" name="pay" value="SHBANK" runat="server" />上海银行</label>
<label><input type="radio" id="Radio18" name="pay" value="NBBANK" runat="server" />宁波银行</label>
<label><input type="radio" id="Radio25" name="pay" value="SPABANK" runat="server" />平安银行</label>
<label><input type="radio" id="Radio6" name="pay" value="BJRCB" runat="server" />北京农村商业银行</label>
<label><input type="radio" id="Radio13" name="pay" value="FDB" runat="server" />富滇银行</label>
<label><input type="radio" id="Radio17" name="pay" value="POSTGC" runat="server" />中国邮政储蓄银行</label>
<label><input type="radio" id="Radio26" name="pay" value="BJBANK" runat="server" />北京银行</label>
<label><input type="radio" id="Radio7" name="pay" value="ICBCBTB" runat="server" />中国工商银行(企业)</label>
<label><input type="radio" id="Radio14" name="pay" value="CCBBTB" runat="server" />中国建设银行(企业)</label>
<label><input type="radio" id="Radio16" name="pay" value="SPDBB2B" runat="server" />浦发银行(企业)</label>
<label><input type="radio" id="Radio27" name="pay" value="ABCBTB" runat="server" />中国农业银行(企业)</label>
<label><input type="radio" id="Radio8" name="pay" value="CMBCBTB" runat="server" />中国民生银行(企业)</label>
<label><input type="radio" id="Radio15" name="pay" value="CITICBTB" runat="server" />中信银行(企业)</label>
</p>
<asp:Button ID="BtnAlipay" runat="server" Text="确认付款" OnClick="BtnAlipay_Click" />
</form>
</body>
</html>
