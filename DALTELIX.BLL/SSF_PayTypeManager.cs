/*
 * Forwards payment type operations to SSF_PayTypeService, and the bank list to SSF_BankService.
 * The only method with logic of its own is GetAllSSF_PayTypesOnlinea, which copies the service's
 * online list into a new list while dropping entries named 货到付款.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    public static class SSF_PayTypeManager
    {
        public static SSF_PayType AddSSF_PayType(SSF_PayType sSF_PayType)
        {
            return SSF_PayTypeService.AddSSF_PayType(sSF_PayType);
        }

        public static void DeleteSSF_PayType(SSF_PayType sSF_PayType)
        {
            SSF_PayTypeService.DeleteSSF_PayType(sSF_PayType);
        }

        public static void DeleteSSF_PayTypeById(int id)
        {
            SSF_PayTypeService.DeleteSSF_PayTypeById(id);
        }

        public static bool ModifySSF_PayType(SSF_PayType sSF_PayType)
        {
            return SSF_PayTypeService.ModifySSF_PayType(sSF_PayType);
        }

        public static IList<SSF_PayType> GetAllSSF_PayTypes()
        {
            return SSF_PayTypeService.GetAllSSF_PayTypes();
        }

        /// <summary>
        /// The bank list is served from this class even though it reads from SSF_BankService rather
        /// than the payment type service.
        /// </summary>
        public static IList<SSF_Bank> GetShowAllSSF_Banks()
        {
            return SSF_BankService.GetShowAllSSF_Banks();
        }

        public static SSF_PayType GetSSF_PayTypeById(int id)
        {
            return SSF_PayTypeService.GetSSF_PayTypeById(id);
        }

        public static SSF_PayType GetSSF_PayTypeByName(string name)
        {
            return SSF_PayTypeService.GetSSF_PayTypeByName(name);
        }

        /// <summary>
        /// 返回支付类型列表网上
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_PayType> GetAllSSF_PayTypesOnline()
        {
            return SSF_PayTypeService.GetAllSSF_PayTypesOnline();
        }

        /// <summary>
        /// 返回支付类型列表网上
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_PayType> GetAllSSF_PayTypesOnlinea()
        {
            // A fresh list is returned, so the list the service handed back is left unchanged.
            List<SSF_PayType> newList = new List<SSF_PayType>();
            // The service result is cast with as, so it has to be a List<SSF_PayType> for the loop
            // below to run over it.
            List<SSF_PayType> newLists = SSF_PayTypeService.GetAllSSF_PayTypesOnlinea() as List<SSF_PayType>;
            foreach(SSF_PayType pt in newLists)
            {
                // The comparison is an exact ordinal string match, so a name with extra spaces or
                // other text around 货到付款 is kept.
                if(pt.PayTypeName != "货到付款")
                {
                    newList.Add(pt);
                }
            }
            return newList;
        }

        /// <summary>
        ///返回所有可显示的支付方式
        ///</summary>
        ///<returns></returns>
        public static IList<SSF_PayType> GetAllSSF_PayTypesShow() 
        {
            return SSF_PayTypeService.GetAllSSF_PayTypesShow();
        }
        /// <summary>
        /// 验证是否支付方式对应类型
        /// </summary>
        /// <returns>类型Id</returns>
        public static int GetIfType(int Id)
        {
            return SSF_PayTypeService.GetIfType(Id);
        }
    }
}
