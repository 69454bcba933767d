/*
 * Static facade for product configuration rows. Basic CRUD is forwarded to SSF_ProCountService.
 * The per-product methods work in memory: they load every row and filter by ProId. DeleteProCount
 * then deletes the matching rows one at a time by Id.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL; 

namespace DALTELIX.BLL
{
    public static class SSF_ProCountManager
    {
        #region SSF_ProCount

        public static SSF_ProCount AddSSF_ProCount(SSF_ProCount sSF_ProCount)
        {
            return SSF_ProCountService.AddSSF_ProCount(sSF_ProCount);
        }

        public static void DeleteSSF_ProCount(SSF_ProCount sSF_ProCount)
        {
            SSF_ProCountService.DeleteSSF_ProCount(sSF_ProCount);
        }

        public static void DeleteSSF_ProCountById(int id)
        {
            SSF_ProCountService.DeleteSSF_ProCountById(id);
        }

        public static void ModifySSF_ProCount(SSF_ProCount sSF_ProCount)
        {
            SSF_ProCountService.ModifySSF_ProCount(sSF_ProCount);
        }

        public static IList<SSF_ProCount> GetAllSSF_ProCounts()
        {
            return SSF_ProCountService.GetAllSSF_ProCounts();
        }

        public static SSF_ProCount GetSSF_ProCountById(int id)
        {
            return SSF_ProCountService.GetSSF_ProCountById(id);
        }


        /// <summary>
        /// 根据产品Id获取包含的配置列表
        /// </summary>
        /// <param name="id">产品Id</param>
        /// <returns>配置列表</returns>
        public static List<SSF_ProCount> GetProCountByProId(int id)
        {
            List<SSF_ProCount> list = new List<SSF_ProCount>();
            // All rows in the table are loaded, and the filtering happens here, not in the query.
            // The cost grows with the total row count, not with one product's rows.
            List<SSF_ProCount> allist = GetAllSSF_ProCounts() as List<SSF_ProCount>;//获取所有库存
            foreach (SSF_ProCount pro in allist)
            {
                if (pro.ProId == id)
                {
                    list.Add(pro);
                }
            }
            // When no row matches, the result is an empty list, not null. Callers can iterate it
            // without a null check.
            return list;
        }

        /// <summary>
        /// 根据产品Id删除产品对应的配置信息
        /// </summary>
        /// <param name="proid"></param>
        public static void DeleteProCount(int proid)
        {
            // Relies on GetProCountByProId, so each delete is a separate service call. For
            // example, a product with 4 configuration rows costs 1 load plus 4 deletes.
            List<SSF_ProCount> list= GetProCountByProId(proid);
            if (list.Count > 0)
            {
                foreach (SSF_ProCount ob in list)
                {
                    // Null entries in the list are skipped. Non-null entries are deleted by Id.
                    if (ob != null)
                    {
                        DeleteSSF_ProCountById(ob.Id);
                    }
                }
            }
        }

        #endregion
    }
}
