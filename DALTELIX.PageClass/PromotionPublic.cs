/*
 * Maps product ids, on/off flags and cycle codes to labels for promotion admin pages, and derives
 * a group buy's phase from its state and dates.
 */
using System;
using System.Web;


namespace DALTELIX.PageClass
{
    /// <summary>
    /// 后台促销管理的代码，用于页面调用后台的数据内容和导向操作方法
    /// </summary>
    public class PromotionPublic : System.Web.UI.Page
    {
        public string GetProduct(string id)
        {
            // "" and "0", and an id with no matching product, all render &nbsp; so the cell stays
            // filled.
            if (id != "" && id != "0")
            {
                DALTELIX.Models.SSF_Product model = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(id));
                if (model != null)
                {
                    return model.ProName;
                }
                else
                {
                    return "&nbsp;";
                }
            }
            else
            {
                return "&nbsp;";
            }
        }

        public string GetState(string state)
        {
            // Only "1" is on; any other value reads as off.
            if (state == "1")
            {
                return "已开启";
            }
            else
            {
                return "已关闭";
            }
        }

        public string GetIsRepeat(string state)
        {
            if (state == "1")
            {
                return "是";
            }
            else
            {
                return "否";
            }
        }

        //统计促销是否结束
        public string ts(int id)
        {
            string cx = "";

            // State 0 is always ended, whatever the dates; any other State lets the dates decide.
            // A start still ahead gives about to start, and a start already passed with the end
            // ahead gives started. Once the end date has passed while State is non-zero, neither
            // branch matches and the empty cx is returned.
            DALTELIX.Models.SSF_GroupBuy groupBuy = DALTELIX.BLL.SSF_GroupBuyManager.GetSSF_GroupBuyById(id);       //根据ID拿到数据
            if (groupBuy.State != 0)        //组团未结束
            {

                if (groupBuy.BegDate.CompareTo(DateTime.Now) > 0 && groupBuy.EndDate.CompareTo(DateTime.Now) > 0)  //比较开始时间和结束时间
                {
                    return cx = "即将开始";
                }
                else if (groupBuy.BegDate.CompareTo(DateTime.Now) < 0 && groupBuy.EndDate.CompareTo(DateTime.Now) > 0)
                {
                    return cx = "已经开始";
                }
            }
            else //组团结束
            {
                return cx = "已经结束";
            }
            return cx;
        }
        #region 获取周期循环类型
        public string CycleType(int ct)
        {
            // 1 is days, 2 hours, and any other code minutes.
            if (ct == 1)
            {
                return "天";
            }
            else if (ct == 2)
            {
                return "小时";
            }
            else
            {
                return "分钟";
            }
        }
        #endregion

    }
}
