/*
 * Forwards side-ad operations to SSF_SideAdService, and adds GetGgText, which looks up a class's
 * ad and splits its AdText into separate lines. ModifySSF_SideAd and UpdateSSF_SideAd call
 * different service methods.
 */
using System;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    ///SSF_SideAdManager 的摘要说明
    /// </summary>
    public static class SSF_SideAdManager
    {

        /// <summary>
        /// 添加新的SSF_SideAd
        /// </summary>
        public static SSF_SideAd AddSSF_SideAd(SSF_SideAd sSF_SideAd)
        {
            return SSF_SideAdService.AddSSF_SideAd(sSF_SideAd);
        }

        /// <summary>
        /// 删除一个SSF_SideAd
        /// </summary>
        public static void DeleteSSF_SideAd(SSF_SideAd sSF_SideAd)
        {
            SSF_SideAdService.DeleteSSF_SideAd(sSF_SideAd);
        }
        public static void DeleteSSF_SideAdById(int id)
        {
            SSF_SideAdService.DeleteSSF_SideAdById(id);
        }

        /// <summary>
        /// 更新一个SSF_SideAd
        /// </summary>
        public static void ModifySSF_SideAd(SSF_SideAd sSF_SideAd)
        {
            SSF_SideAdService.ModifySSF_SideAd(sSF_SideAd);
        }
        public static void UpdateSSF_SideAd(SSF_SideAd sSF_SideAd)
        {
            SSF_SideAdService.UpdateSSF_SideAd(sSF_SideAd);
        }

        public static IList<SSF_SideAd> GetAllSSF_SideAds()
        {
            return SSF_SideAdService.GetAllSSF_SideAds();
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static SSF_SideAd GetSSF_SideAdById(int id)
        {
            return SSF_SideAdService.GetSSF_SideAdById(id);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static SSF_SideAd GetSSF_SideAdByClassId(int cid)
        {
            // Returns a single ad for the class; GetSSF_SideAdListByClassId returns all of them as
            // a list.
            return SSF_SideAdService.GetSSF_SideAdByClassId(cid);
        }
        /// <summary>
        /// 得到类别侧边广告语
        /// </summary>
        public static IList<string> GetGgText(int cid)
        {
            // The result is never null: it stays empty when the class has no ad or when its AdText
            // is empty.
            List<string> li = new List<string>();
            SSF_SideAd sa = GetSSF_SideAdByClassId(cid);
            if (sa!=null)
            {
                // AdText must not be null, since only the empty string is checked before Split.
                if (sa.AdText!="")
                {
                    // Segments are separated by '|' and empty ones are dropped, so "A||B|" gives
                    // ["A", "B"].
                    string[] gg=sa.AdText.Split('|');
                    foreach (string g in gg)
                    {
                        if (g!="")
                        {
                            li.Add(g);
                        }
                    }
                }
                
            }
            return li;
        }

        /// <summary>
        /// 得到一个集合
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public static IList<SSF_SideAd> GetSSF_SideAdListByClassId(int cid)
        {
            return SSF_SideAdService.GetSSF_SideAdListByClassId(cid);
        }
    }
}
