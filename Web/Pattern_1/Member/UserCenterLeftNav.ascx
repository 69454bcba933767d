<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UserCenterLeftNav.ascx.cs" Inherits="Pattern_1_Member_UserCenterLeftNav" %>
<div class="leftnav">
<h3><a href="/Pattern_1/Member/UserCenter.aspx">会员中心</a></h3>
<h4>订单中心</h4>
<ul>
<li><a href="/Pattern_1/Shop/DdL.aspx">我的订单</a></li>
<li><a href="/Pattern_1/Member/Collect.aspx">我的收藏</a></li>
<li><a href="/Pattern_1/Member/MyGroupPro.aspx">我的团购</a></li>
<li><a href="/Pattern_1/Member/MyCoupon.aspx">我的优惠券</a></li>
<li><a href="/Pattern_1/Member/MyGift.aspx">我的礼品</a></li>
</ul>
<h4>账户中心</h4>
<ul>
<li><a href="/Pattern_1/Member/memberModify.aspx">修改资料</a></li>
<li><a href="/Pattern_1/Member/memberUpdPwd.aspx">修改密码</a></li>
<li><a href="/Pattern_1/Member/MyAddress.aspx">收货地址</a></li>
<li><a href="/Pattern_1/Member/MyLevel.aspx">我的级别</a></li>
<li><a href="/Pattern_1/Member/PayList.aspx">支付记录</a></li>
<li><a href="/Pattern_1/Member/FinancingList.aspx">财务明细</a></li>
<li><a href="/Pattern_1/Member/MemWthdraw.aspx">预付款提现</a></li>
</ul>
<h4>推广联盟</h4>
<ul>
<li><a href="/Pattern_1/Member/MemPopularize.aspx">推广链接</a></li>
<li><a href="/Pattern_1/Member/MyJFJL.aspx">推广记录</a></li>
<li><a href="/Pattern_1/Member/MyTCZQ.aspx">提成赚取记录</a></li>
</ul>
<h4>消息中心</h4>
<ul>
<li><a href="/Pattern_1/Member/MyMessage.aspx">我的留言</a></li>
<li><a href="/Pattern_1/Member/Gg.aspx">会员公告</a></li>
<li><a href="/Pattern_1/Member/LoginOut.aspx">退出登录</a></li>
</ul>
</div>
