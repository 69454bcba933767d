/*
 * Express-waybill templates that are added, modified, listed and fetched through
 * SSF_OrderComTempleteService, plus a method that turns a stored sender address of region codes
 * into readable names. GetAddress reads the province, city and area services directly rather than
 * their managers.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 快递单模板业务类,调用SSF_OrderComTempleteService
    /// </summary>
    public static class SSF_OrderComTempleteManager
    {
        #region SSF_OrderComTemplete

        public static SSF_OrderComTemplete AddSSF_OrderComTemplete(SSF_OrderComTemplete sSF_OrderComTemplete)
        {
            return SSF_OrderComTempleteService.AddSSF_OrderComTemplete(sSF_OrderComTemplete);
        }

        public static int ModifySSF_OrderComTemplete(SSF_OrderComTemplete sSF_OrderComTemplete)
        {
            return SSF_OrderComTempleteService.ModifySSF_OrderComTemplete(sSF_OrderComTemplete);
        }

        public static IList<SSF_OrderComTemplete> GetAllSSF_OrderComTempletes()
        {
            return SSF_OrderComTempleteService.GetAllSSF_OrderComTempletes();
        }

        public static SSF_OrderComTemplete GetSSF_OrderComTempleteById(int id)
        {
            return SSF_OrderComTempleteService.GetSSF_OrderComTempleteById(id);
        }

        #endregion

        /// <summary>
        /// 把发货人地址"省代码:市代码:区代码:详细地址"拆成 省名、市名、区名、详细地址 四项
        /// </summary>
        public static List<string> GetAddress(string address)
        {
            // The limit of 4 keeps any colons in the detailed address inside the last part.
            // Example: "P1:C1:A1:Street 5:Room 2" gives P1, C1, A1 and "Street 5:Room 2". An
            // address with fewer than three colons leaves parts[3] out of range.
            string[] parts = address.Split(new char[] { ':' }, 4);
            List<string> list = new List<string>();
            list.Add(SSF_ProvinceService.GetSSF_ProvinceByCode(parts[0]).Name);
            list.Add(SSF_CityService.GetSSF_CityByCode(parts[1]).Name);
            SSF_Area area = SSF_AreaService.GetSSF_AreaByCode(parts[2]);
            // A missing area becomes an empty string, so the list still has four items in a fixed
            // order.
            list.Add(area != null ? area.Name : string.Empty);
            list.Add(parts[3]);
            return list;
        }
    }
}
