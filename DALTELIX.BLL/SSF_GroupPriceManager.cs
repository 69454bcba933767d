/*
 * Forwards group-price records to the data service without changing arguments or results. It
 * covers single-record add, edit, delete and lookup, plus reading or deleting price rows by gid.
 */
using DALTELIX.DAL;
using DALTELIX.Models;
using System.Collections.Generic;
using System.Collections;

namespace DALTELIX.BLL
{
	public static class SSF_GroupPriceManager 
	{
		public static SSF_GroupPrice AddSSF_GroupPrice(SSF_GroupPrice sSF_GroupPrice)
        {
			return SSF_GroupPriceService.AddSSF_GroupPrice(sSF_GroupPrice);
        }
		
		public static void DeleteSSF_GroupPrice(SSF_GroupPrice sSF_GroupPrice)
		{
			SSF_GroupPriceService.DeleteSSF_GroupPrice(sSF_GroupPrice);
		}
        
        public static void DeleteSSF_GroupPriceById(int id)
        {
            SSF_GroupPriceService.DeleteSSF_GroupPriceById(id);
        }
        
        public static void ModifySSF_GroupPrice(SSF_GroupPrice sSF_GroupPrice)
        {
            SSF_GroupPriceService.ModifySSF_GroupPrice(sSF_GroupPrice);
        }
        
        public static IList<SSF_GroupPrice> GetAllSSF_GroupPrices()
        {
            return SSF_GroupPriceService.GetAllSSF_GroupPrices();
        }
        
        public static SSF_GroupPrice GetSSF_GroupPriceById(int id)
        {
            return SSF_GroupPriceService.GetSSF_GroupPriceById(id);
        }

        /// <summary>
        /// 根据gid查询会员价格
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public static IList<SSF_GroupPrice> GetGroupPricesByGId(int gid)
        {
            // Looks rows up by gid, which the summary describes as member prices for that group.
            return SSF_GroupPriceService.GetGroupPricesByGId(gid);
        }


        public static void DeleteGroupPriceBuGid(int gid)
        {
            // Deletes by gid, whereas DeleteSSF_GroupPriceById deletes a single row by its own id.
            SSF_GroupPriceService.DeleteGroupPriceBuGid(gid);
        }
	}
}
