/*
 * Builds the admin home dashboard as one HTML string and puts it into the page on the first load.
 * Page_Load sends requests that arrive without a referrer to the login page; otherwise it calls
 * GetMainMessage. GetMainMessage queries several business-layer managers for counts and
 * concatenates them into the markup. Each count helper is a thin, stateless wrapper around one
 * static manager call.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;

public partial class Admin_Main : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request runs the referrer check and the registration. Registered client
        // script blocks are not kept between requests, so a postback renders the page without the
        // dashboard markup.
        if (!IsPostBack)
        {
            // UrlReferrer is null when the browser sent no Referer header, for example when the
            // address is typed in directly. The one-argument Response.Redirect ends the response,
            // so the dashboard is never built for such a request.
            if (Request.UrlReferrer == null)
            {
                //如果不是从登陆页登陆的，直接转到登陆页
                Response.Redirect("../default.aspx");
            }

            // The three-argument overload does not add script tags, so the HTML string is written
            // raw into the page. With the empty key, a second registration for the same type would
            // be ignored. Every count query inside GetMainMessage runs once per first load.
            ClientScript.RegisterClientScriptBlock(this.GetType(), "", GetMainMessage());
        }
    }
    #region 获取联系我们
    /// <summary>
    /// 获取今日订单数
    /// </summary>
    /// <returns></returns>
    public int GetTodayOrder()
    {
        return SSF_OrderFormManager.GetOrderCountByToday();
    }

    /// <summary>
    /// 获取今日留言
    /// </summary>
    /// <returns></returns>
    public int GetTodayMessage()
    {
        // Loads the whole list of today's messages only to take its Count, so the cost grows with
        // the number of messages.
        return SSF_MessageManager.GetAllSSF_MessagesToday().Count;
    }

    /// <summary>
    /// 获取未确认的订单数
    /// </summary>
    /// <returns></returns>
    public int GetNoOrderFormCount()
    {
        // GetNoOrderFormCount, GetNoOrderFormCount2 and GetNoOrderFormCount3 differ only in the
        // state value passed (0, 2 and 1). Each one counts the list returned for that state rather
        // than asking for a count directly.
        return SSF_OrderFormManager.GetOrderFormCountByState(0).Count;
    }
    /// <summary>
    /// 获取未付款的订单数
    /// </summary>
    /// <returns></returns>
    public int GetNoOrderFormCount2()
    {
        return SSF_OrderFormManager.GetOrderFormCountByState(2).Count;
    }
    /// <summary>
    /// 已确认的订单数
    /// </summary>
    /// <returns></returns>
    public int GetNoOrderFormCount3()
    {
        return SSF_OrderFormManager.GetOrderFormCountByState(1).Count;
    }


    public int GetNoStocksProductCount()
    {
        // Unlike the list-based helpers, this returns the count computed by the manager itself.
        return SSF_ProductManager.GetNoStocksProductCount();//缺货的数量
    }
    public int GetMemberCountByNoPass()
    {
        return SSF_MemberManager.GetNoPassCount();
    }
    public int GetMemberCountyByTodayReg()
    {
        return SSF_MemberManager.GetMemberCountByTodayReg();
    }
    public int GetPL()
    {
        // Counts the list the manager returns for the arguments 1 and 0. GetPLHF follows the same
        // pattern but passes 3 as the second argument.
        return SSF_ProReviewManager.GetProReviewListByPage(1,0).Count;
    }
    public int GetZX()
    {
        // Same list-then-count pattern as GetPL, applied to the consultation manager with
        // arguments 1 and 0.
        return SSF_ConsultationManager.GetAllSSF_ConsultationList(1, 0).Count;
    }
    public int GetPLHF()
    { 
        return SSF_ProReviewManager.GetProReviewListByPage(1,3).Count; 
    }
    #region 最新的统计
    public string GetMainMessage()
    {
        // The time is read once, so every date written into the links comes from the same moment.
        // ToShortDateString follows the current thread culture, so the date format in the con
        // values changes with the server's culture settings.
        DateTime dt = DateTime.Now;
        // The counts are ints concatenated straight into the markup, and each "see" link carries
        // ser and con attributes instead of a real href. For example, the order link's con is
        // three commas, today's date, a comma, tomorrow's date, then fixed fields. The member link
        // sends the same today/tomorrow pair after two commas, while the message link sends only
        // today's date. The other links send constant con values. The system and user information
        // blocks are literal text and are not computed from any data.
        return "<div style=\"width: 100%; height: auto;  min-width:710px;" +
    "     width:e\u00ADxpression(document.body.clientWidth < 1000 ? \"710px\" : \"90%\" ); overflow: hidden;\">" +
       "   <div style=\"width: 100%;\">" +
         "      <div class=\"shop_infor_i\">" +
            "         <div class=\"admin_title\">" +
              "            <div class=\"shop_infor_word\">" +
                 "               商城信息</div>" +
        "      </div>" +
       "     <div class=\"sys_specon\">" +
          "        <ul>" +
             "           <li>今日订单(<span class=\"red\">" + this.GetTodayOrder() + "</span>)个&nbsp;&nbsp; &nbsp;<a" +
               "             class=\"see\" href=\"javascript:void(0);\" ser=\"OL\" con=\",,," + dt.ToShortDateString().ToString() +
                     "," + dt.AddDays(1).ToShortDateString().ToString() + ",,,y,,,,,,,,0,0,0,0\">查看</a></li> " +
            "         <li>今日留言(<span class=\"red\">" + GetTodayMessage() + "</span>)个&nbsp;&nbsp; &nbsp;<a" +
            "             class=\"see\" href=\"javascript:void(0);\" ser=\"SL\" con=\"" + dt.ToShortDateString().ToString() + "\">查看</a></li>" +
            "        <li>今日注册会员(<span class=\"red\">" + this.GetMemberCountyByTodayReg() + "</span>)位&nbsp;&nbsp;" +
                "           &nbsp;<a class=\"see\"  href=\"javascript:void(0);\"   ser=\"ML\" con=\",," + dt.ToShortDateString().ToString() + "," + dt.AddDays(1).ToShortDateString().ToString() + ",,\"> 查看</a></li>" +
            "      <li>未处理的评论(<span class=\"red\">" + this.GetPL() + "</span>)个&nbsp;&nbsp; &nbsp; <a class=\"see\"" +
                 "          href=\"javascript:void(0);\" ser=\"LL\" con=\"0\">查看</a></li>" +
            "    <li>未处理的咨询(<span class=\"red\">" + this.GetZX() + "</span>)个&nbsp;&nbsp; &nbsp; <a class=\"see\"" +
              "       href=\"javascript:void(0);\" ser=\"ZL\" con=\"0\">查看</a></li>" +
            "                <li>库存警告商品(<span class=\"red\">" + this.GetNoStocksProductCount() + "</span>)件&nbsp;&nbsp; &nbsp;" +
                  "                   <a class=\"see\" href=\"javascript:void(0);\" ser=\"PL\" con=\",3,,,,,,,,,,\">查看</a></li>" +
            "              <div class=\"clear\">" +
            "            </div>" +
         "         </ul>" +
         "         <div class=\"clear\">" +
        "        </div>" +
   "   </div>  " +

         "         </div>" +
         "          <div class=\"sys_infor\">" +
            "             <div class=\"admin_title\">" +
               "                <div class=\"sys_title_word\">" +
                  "                   系统信息</div>" +
         "          </div>" +
        "         <div class=\"sys_conb\">" +
           "            <span class=\"gray\">系统名称：</span>示例商城" +
          "           <br />" +
         "          <span class=\"gray\">版 本 号：</span>V6.39<br />" +
      "       <span class=\"gray\">联系我们：</span>400-000-0000<br />" +
     "      <span class=\"gray\">版权所有：</span>示例科技有限公司<br />" +
    "     <span class=\"gray\">官方地址：</span><a href='http://b2c.vendor.example' target='_blank'>http://b2c.vendor.example</a>" +
                    "                     </div>   " +             
              "             </div>" +
              "               <div class=\"clear\">" +
             "              </div>" +
        "         </div>" +
       "        <div style=\"width: 100%;\">" +
          "           <div class=\"shop_infor_i\">" +
             "              <div class=\"admin_title\">" +
               "                <div class=\"admin_title_word\">" +
                  "                   用户信息</div>" +
         "          </div>" +
        "         <div class=\"sys_con\">" +
           "            <span class=\"gray\">用户角色：</span>admin<span class=\"red\">(超级管理员)</span>" +
          "           <br />" +
         "          <span class=\"gray\">上次登录IP：</span>192.168.1.220" +
        "         <br />" +
       "        <span class=\"gray\">此次登陆IP：</span>192.168.1.220" +
      "       <br />" +
     "      <span class=\"gray\">上次登录时间：</span>2012年5月15" +
    "          <br />" +
   "     <span class=\"gray\">此次登陆时间：</span>2012年6月2日" +
                    "                       </div> " +                
                "                 </div>" +
               "                 <div class=\"sys_infor\">" +
                  "                    <div class=\"admin_title\">" +
                     "                       <div class=\"shop_news_word\">" +
                        "                          系统动态</div>" +
               "                 </div>" +
              "                <div class=\"sys_con\">" +
                   "                   <a href=\"http://www.vendor.example\"  target=\"_blank\" class=\"sys_newsa\">· 增加了仿京东等多套商城模板</a>" +
                 " <a href=\"http://www.vendor.example\"  target=\"_blank\" class=\"sys_newsa\">" +
                    "                      · 修正了模板中在部分浏览器出现样式错位等问题</a>" +
                 " <a href=\"http://www.vendor.example\"  target=\"_blank\" class=\"sys_newsa\">· 更新了qq等同步登录的第三方接口</a>" +
                 "                 <a href=\"http://www.vendor.example\"  target=\"_blank\" class=\"sys_newsa\">· 修正了秒杀与团购中商品与商品列表中的商品同步删除</a>" +
                 " <a href=\"http://www.vendor.example\"  target=\"_blank\" class=\"sys_newsa\">" +
                   "                   · 修正了前台分类里品牌显示不一致的问题</a>" +
               "          </div>" +
            "       </div>" +      
           "      <div class=\"clear\">" +
          "     </div>" +
        "   </div>" +
  "</div>";


    }

    #endregion
    #endregion
}
