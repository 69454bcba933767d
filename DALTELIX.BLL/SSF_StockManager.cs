/*
 * Passes stock operations straight through to SSF_StockService: add, delete by object or id,
 * modify, fetch all, fetch by id or product number, prefix lookup, and paged listing with its page
 * count. Each method returns whatever the service returns and adds no checks or state of its own.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
public static class SSF_StockManager
{
   
    public static SSF_Stock AddSSF_Stock(SSF_Stock sSF_Stock)
    {
        
        return SSF_StockService.AddSSF_Stock(sSF_Stock);
    }
			
    public static  void DeleteSSF_Stock(SSF_Stock sSF_Stock)
    {
       
        SSF_StockService.DeleteSSF_Stock(sSF_Stock);
    }
    public static void DeleteSSF_StockById(int id)
    {

        SSF_StockService.DeleteSSF_StockById(id);
    }

    public static void ModifySSF_Stock(SSF_Stock sSF_Stock)
    {
        
        SSF_StockService.ModifySSF_Stock(sSF_Stock);
    }
    public static IList<SSF_Stock> GetAllSSF_Stocks()
    {

        return SSF_StockService.GetAllSSF_Stocks();
    }
    //根据编号获取商品信息
    public static SSF_Stock GetSSF_StockById(int id)
    {
        
        return SSF_StockService.GetSSF_StockById(id);
       }
    /// <summary>根据编号获取相似商品信息</summary>
    public static List<string> AddSSF_StockList(string prefixText)
    {
        
        return SSF_StockService.AddSSF_StockList(prefixText);
    }
    /// <summary>根据编号获取相似商品信息</summary>
    public static IList<SSF_Stock> GetSSF_StockByNumber(string number)
    {
       
        return SSF_StockService.GetAllSSF_StocksByProNumber(number);
    }
    /// <summary>分页获取商品</summary>
    /// <param name="currentpage">当前页数</param>
    /// <param name="type">类型</param>
    public static IList<SSF_Stock> GetAllSSF_ProductsListByPage(int currentpage,int type)
    {

        // currentpage and type go to the service unchanged; GetPageCount, called with the same
        // type, gives the number of pages to page through.
        return SSF_StockService.GetAllSSF_ProductsListByPage(currentpage,type);
    }

    public static int GetPageCount(int type)
    {
        return SSF_StockService.GetPageCount( type);
    }



   }
}
