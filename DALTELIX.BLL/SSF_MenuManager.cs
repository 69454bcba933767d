/*
 * Builds the admin back-office menu from menu records and the signed-in admin's permissions.
 * Header and body lists start from fixed sets of group names and are filtered by the service
 * against a permission string, where "0" returns the full header list unfiltered.
 * GetSSF_MenusByTopName reads that string from the admin record named in the Admin cookie.
 * getBodyMenuList takes the sub-group names of a top group from getCreateParamString, and the
 * other methods forward to the data service.
 */
using System;
using DALTELIX.DAL;
using DALTELIX.Models;
using System.Collections.Generic;
using System.Collections;

namespace DALTELIX.BLL
{
	public static class SSF_MenuManager 
	{
		public static SSF_Menu AddSSF_Menu(SSF_Menu sSF_Menu)
        {
			return SSF_MenuService.AddSSF_Menu(sSF_Menu);
        }
		
		public static void DeleteSSF_Menu(SSF_Menu sSF_Menu)
		{
			SSF_MenuService.DeleteSSF_Menu(sSF_Menu);
		}
        
        public static void DeleteSSF_MenuById(int id)
        {
            SSF_MenuService.DeleteSSF_MenuById(id);
        }
        
        public static void ModifySSF_Menu(SSF_Menu sSF_Menu)
        {
            SSF_MenuService.ModifySSF_Menu(sSF_Menu);
        }
        
        public static IList<SSF_Menu> GetAllSSF_Menus()
        {
            return SSF_MenuService.GetAllSSF_Menus();
        }

        /// <summary>
        /// Returns exactly what GetAllSSF_Menus returns, from the same service call.
        /// </summary>
        public static IList<SSF_Menu> GetAllLANNETRA_Menus()
        {
            return SSF_MenuService.GetAllSSF_Menus();
        }
        
        public static SSF_Menu GetSSF_MenuById(int id)
        {
            return SSF_MenuService.GetSSF_MenuById(id);
        } 
        
        public static IList<SSF_Menu> GetSSF_MenusByTopName(string topmenuname,string lefttopname,int type)
        {
            // Needs a live HTTP request, because HttpContext.Current is only set while a request
            // is being handled.
            System.Web.HttpRequest request = System.Web.HttpContext.Current.Request;
            // The default "0" stays when there is no Admin cookie, no matching admin, an empty
            // Limits value, or a type other than 0.
            string limits = "0";
            System.Web.HttpCookie userCookie = request.Cookies["Admin"];

            if (userCookie != null)
            {
                // The cookie's AdminId value is the key for the admin lookup.
                string userId = userCookie.Values["AdminId"].ToString();
                SSF_Admin model = SSF_AdminManager.GetSSF_AdminByAdminId(userId);
                if (model != null)
                {
                    if (model.Limits != "" && type==0)
                    {
                        limits = model.Limits;
                    }
                }
            }
            // Type 0 filters by the limits string. Any other type calls the overload without
            // limits, so the cookie is read but its value goes unused.
            if (type == 0)
                return SSF_MenuService.GetSSF_MenusByTopName(topmenuname, lefttopname, limits);
            else
                return SSF_MenuService.GetSSF_MenusByTopName(topmenuname, lefttopname);
        }

        public static IList<SSF_Menu> GetAllSSF_MenusNo(string limits)
        {
            return SSF_MenuService.GetAllSSF_MenusNo(limits);
        }

        /// <summary>
        /// 获得菜单头部信息列表
        /// </summary>
        /// <param name="menus"></param>
        /// <returns></returns>
        public static List<string> getHeaderList(string menus)
        {
            List<string> headerList = new List<string>();
            headerList.Add("商品管理");
            headerList.Add("订单管理");
            headerList.Add("会员管理");
            headerList.Add("信息管理");
            headerList.Add("优惠促销");
            headerList.Add("系统管理");
            // "0" returns the six headers as they are. Any other permission string goes to the
            // service along with the TopMenuName column and the list to filter. A null menus
            // throws here, because Equals is called on it.
            return menus.Equals("0") ? headerList : DALTELIX.DAL.SSF_MenuService.GetAllSSF_MenusListDiv("TopMenuName", menus, "", headerList);
        }

        /// <summary>
        /// 获得菜单主体信息列表
        /// </summary>
        /// <param name="parentMessage"></param>
        /// <returns></returns>
        public static List<string> getBodyMenuList(string menus, string parentMessage)
        {
            // Sub-group names come from the fixed mapping below, and the service then checks them
            // against LeftTopMenuName for the given permissions.
            List<string> headerList = getCreateParamString(parentMessage);
            return DALTELIX.DAL.SSF_MenuService.GetAllSSF_MenusListDiv("LeftTopMenuName", menus, parentMessage, headerList);
        }
        /// <summary>
        /// 根据父菜单获得菜单列表
        /// </summary>
        /// <param name="parentMessage"></param>
        /// <returns></returns>
        public static List<string> getCreateParamString(string parentMessage)
        {
            List<string> temp = new List<string>();
            // A parent name outside the six cases matches no branch, so an empty list is returned
            // and getBodyMenuList has nothing to filter.
            switch (parentMessage)
            { 
                case "商品管理":
                    temp.Add("商品管理");
                    temp.Add("分类品牌");
                    temp.Add("批量管理");
                    temp.Add("商品分析统计");
                    break;
                case "订单管理":
                    temp.Add("订单管理");
                    temp.Add("支付配送");
                    temp.Add("销售统计分析");
                    break;
                case "会员管理":
                    temp.Add("会员管理");
                    temp.Add("会员记录");
                    temp.Add("会员统计分析");
                    break;
                case "信息管理":
                    temp.Add("信息管理");
                    temp.Add("反馈信息");
                    break;
                // Unlike the other groups, this group's first sub-group is not the parent name
                // itself.
                case "优惠促销":
                    temp.Add("礼品礼券");
                    temp.Add("促销活动");
                    temp.Add("中国式作弊营销");
                    break;
                case "系统管理":
                    temp.Add("系统管理");
                    temp.Add("短信邮件");
                    temp.Add("模板管理");
                    temp.Add("数据库管理");
                    temp.Add("部门管理");
                    break;
            }
            return temp;
        }

        /// <summary>
        /// 获得菜单尾部信息列表
        /// </summary>
        /// <param name="menus"></param>
        /// <param name="parentMessage"></param>
        /// <param name="type">type代表菜单权限类型(全部0/部分1/无2)</param>
        /// <returns></returns>
        public static List<SSF_Menu> getBodyFooterMenuList(string menus, string parentMessage, string type)
        {
            return DALTELIX.DAL.SSF_MenuService.GetAllSSF_MenusFooterListDiv(menus, parentMessage, type);
        }
	}
}
