/*
 * Stores purchase records through the data service, mostly by forwarding calls. It adds two
 * builders: one turns a user, product, quantity and unit price into a dated record, and the other
 * turns each line of a stored cart order into such a record. Listing goes page by page through
 * GetBuyRecordListByPage, with GetPageCount giving the number of pages.
 */
using System;
using DALTELIX.DAL;
using DALTELIX.Models;
using System.Collections.Generic;
using System.Collections;
using System.Web.Security;

namespace DALTELIX.BLL
{
	public static class SSF_BuyRecordManager 
	{
		public static SSF_BuyRecord AddSSF_BuyRecord(SSF_BuyRecord sSF_BuyRecord)
        {
			return SSF_BuyRecordService.AddSSF_BuyRecord(sSF_BuyRecord);
        }
		
		public static void DeleteSSF_BuyRecord(SSF_BuyRecord sSF_BuyRecord)
		{
			SSF_BuyRecordService.DeleteSSF_BuyRecord(sSF_BuyRecord);
		}
        
        public static void DeleteSSF_BuyRecordById(int id)
        {
            SSF_BuyRecordService.DeleteSSF_BuyRecordById(id);
        }
        
        public static void ModifySSF_BuyRecord(SSF_BuyRecord sSF_BuyRecord)
        {
            SSF_BuyRecordService.ModifySSF_BuyRecord(sSF_BuyRecord);
        }
        
        public static IList<SSF_BuyRecord> GetAllSSF_BuyRecords(int proid,string userid)
        {
            return SSF_BuyRecordService.GetAllSSF_BuyRecords(proid,userid);
        }

        public static SSF_BuyRecord GetSSF_BuyRecordById(int id)
        {
            return SSF_BuyRecordService.GetSSF_BuyRecordById(id);
        }

        public static IList<SSF_BuyRecord> GetBuyRecordListByPage(int currentpage)
        {
            return SSF_BuyRecordService.GetBuyRecordListByPage(currentpage);
        }

        public static int GetPageCount()
        {
            return SSF_BuyRecordService.GetPageCount();
        }

        /// <summary>
        /// 添加购买记录
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="proid"></param>
        /// <param name="buycount"></param>
        /// <param name="proprice"></param>
        /// <returns></returns>
        public static int AddBuyRecord(string userid,int proid,int buycount,decimal proprice)
        {
            // AddDate is stamped with the server's local time at the moment of the call, not with
            // a time the caller supplies.
            SSF_BuyRecord model = new SSF_BuyRecord();
            model.AddDate = DateTime.Now;
            model.UserId = userid;
            model.ProId = proid;
            model.BuyCount = buycount;
            model.ProPrice = proprice;
            SSF_BuyRecord model1 = SSF_BuyRecordManager.AddSSF_BuyRecord(model);
            // A record counts as saved only when the service hands back an object with a non-zero
            // Id. The 1/0 result lets callers test success without handling the record.
            if (model1 != null && model1.Id != 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }

        public static void AddBuyRecordByFormId(string formid)
        {
            // Cart lines are looked up by the form id. An empty list makes the method do nothing.
            List<SSF_ShopCart> shoplist=SSF_ShopCartManager.GetAllSSF_ShopCartFormid(formid);
            if (shoplist.Count > 0)
            {
                SSF_Product model;
                foreach (SSF_ShopCart item in shoplist)
                {
                    // Cart lines carry a product number, not a product id, so each line is
                    // resolved to its product row. Lines whose product is null or has Id 0 are
                    // skipped silently.
                    model = SSF_ProductManager.GetSSF_ProductByNumber(item.ProNumber);
                    if (model != null && model.Id!=0)
                    {
                        // Quantity and unit price come from the cart line, not from the product
                        // row. The 1/0 result of AddBuyRecord is not checked here.
                        AddBuyRecord(item.UserId, model.Id, item.ProCount, item.UnitPrice);

                    }
                
                }
            }
        
        }

	}
}
