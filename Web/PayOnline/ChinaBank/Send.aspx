<%@ Page Language="C#" AutoEventWireup="true" Inherits="DALTELIX.WEB.PayOnline_ChinaBank_Send" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>网银在线支付</title>
</head>
<body>
<form action="https://pay3.chinabank.com.cn/PayGate" method="post">
<p>订单号：<%: v_oid %> 付款金额：￥<%: v_amount %></p>
<input type="hidden" name="v_mid" value="<%: v_mid %>" />
<input type="hidden" name="v_oid" value="<%: v_oid %>" />
<input type="hidden" name="v_amount" value="<%: v_amount %>" />
<input type="hidden" name="v_moneytype" value="<%: v_moneytype %>" />
<input type="hidden" name="v_url" value="<%: v_url %>" />
<input type="hidden" name="v_md5info" value="<%: v_md5info %>" />
<input type="submit" value="确认付款" />
</form>
</body>
</html>
