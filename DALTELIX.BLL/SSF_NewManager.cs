/*
 * Business-layer access to news records, forwarding every call to SSF_NewService. Beyond add,
 * delete, modify and lookup by id, it offers several list variants: by type, default, a top count
 * passed as a string, and a few paged forms. One paged form returns an ASP.NET Web Forms
 * PagedDataSource, which ties this class to System.Web. GetPageCount goes with
 * GetAllSSF_NewsListByPage; neither takes a page size, so the service sets it.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;
using System.Web.UI.WebControls;
using System.Collections;

namespace DALTELIX.BLL
{
    public static class SSF_NewManager
    {
        
        /// <summary>
        /// 添加SSF_New
        /// </summary>
        /// <param name="sSF_New"></param>
        public static SSF_New AddSSF_New(SSF_New sSF_New)
        {
            // Returns the object the service hands back after the insert.
            return SSF_NewService.AddSSF_New(sSF_New);
        }    
       
        /// <summary>
        /// 删除SSF_New
        /// </summary>
        /// <param name="sSF_New"></param>
        public static void DeleteSSF_New(SSF_New sSF_New)
        {
            SSF_NewService.DeleteSSF_New(sSF_New);
        }   

        /// <summary>
        /// 删除SSF_New
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_NewById(int id)
        {
            // No result is returned, so callers cannot confirm the delete from here.
            SSF_NewService.DeleteSSF_NewById(id);
        }
        
        /// <summary>
        /// 修改SSF_New
        /// </summary>
        /// <param name="sSF_New"></param>
        public static void ModifySSF_New(SSF_New sSF_New)
        {
            SSF_NewService.ModifySSF_New(sSF_New);
        }
        
        /// <summary>
        /// 获取所有SSF_News
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_New> GetAllSSF_News()
        {
            return SSF_NewService.GetAllSSF_News();
        }
        
        /// <summary>
        /// 根据id获取单个SSF_New
        /// </summary>
        /// <returns></returns>
        public static SSF_New GetSSF_NewById(int id)
        {
            return SSF_NewService.GetSSF_NewById(id);
        }

        public static IList<SSF_New> GetNewsListByType(int type)
        {
            // Returns news of one type id; an unknown type simply gives whatever the service
            // finds.
            return SSF_NewService.GetNewsListByType(type);
        }

        /// <summary>
        /// 获取全部新闻的分页列表
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource GetAllSSF_NewsList(int currentpage,int typeid)
        {
            // Returns a Web Forms PagedDataSource, meant for binding to a page control, for one
            // page within one type id.
            return SSF_NewService.GetAllSSF_NewsList(currentpage,typeid);
        }

        public static IList<SSF_New> GetAllSSF_NewListDefault()
        {
            return SSF_NewService.GetAllSSF_NewListDefault();
        }
        

        public static IList<SSF_New> GetAllSSF_NewListByTop(string top)
        {
            // The top count is forwarded as a string, unconverted; its format is whatever the
            // service expects.
            return SSF_NewService.GetAllSSF_NewListByTop(top);
        }

        public static List<SSF_New> GetAllSSF_NewsLists(int currentpage,int ShowCnt)
        {
            // The caller chooses the page size through ShowCnt, unlike GetAllSSF_NewsListByPage.
            return SSF_NewService.GetAllSSF_NewsLists(currentpage, ShowCnt);
        }

        public static List<SSF_New> GetAllSSF_NewsLista(int currentpage, int ShowCnt,int typeid)
        {
            // Same as GetAllSSF_NewsLists but limited to one type id.
            return SSF_NewService.GetAllSSF_NewsLista(currentpage, ShowCnt,typeid);
        }

        /// <summary>
        /// 新闻页面的分页列表
        /// </summary>
        /// <param name="currentpage"></param>
        /// <returns></returns>
        public static IList<SSF_New> GetAllSSF_NewsListByPage(int currentpage)
        {
            // The page size is fixed by the service; pair this with GetPageCount to bound
            // currentpage.
            return SSF_NewService.GetAllSSF_NewsListByPage(currentpage);
        }



        /// <summary>
        /// 返回页数
        /// </summary>
        /// <returns></returns>
        public static int GetPageCount()
        {
            // Takes no type id, so it counts pages over news with no type filter.
            return SSF_NewService.GetPageCount();
        }
    }
}
