/*
 * Gives the business layer access to visitor messages; every method calls the matching
 * DALTELIX.DAL.SSF_MessageService method and returns its result untouched. Besides insert, delete,
 * update and lookups, it offers a paged listing and a total that both filter on a comment time. A
 * pager should call both with the same time value. No state is kept between calls.
 */
using System;
using System.Collections.Generic;

namespace DALTELIX.BLL
{
    #region SSF_MessageManager

    /// <summary>
    /// SSF_MessageManager
    /// </summary>
    public static class SSF_MessageManager
    {
        #region 常规操作

        /// <summary>
        /// 向数据库里插入一条新的记录
        /// </summary>
        public static DALTELIX.Models.SSF_Message AddSSF_Message(DALTELIX.Models.SSF_Message sSF_Message)
        {
        	return DALTELIX.DAL.SSF_MessageService.AddSSF_Message(sSF_Message);
        }

        /// <summary>
        /// 从数据库里删除一条记录
        /// </summary>
        public static void DeleteSSF_Message(DALTELIX.Models.SSF_Message sSF_Message)
        {
        	DALTELIX.DAL.SSF_MessageService.DeleteSSF_Message(sSF_Message);
        }

        /// <summary>
        /// 从数据库里根据id删除一条记录
        /// </summary>
        public static void DeleteSSF_MessageById(int id)
        {
        	DALTELIX.DAL.SSF_MessageService.DeleteSSF_MessageById(id);
        }

        /// <summary>
        /// 修改数据库里的记录
        /// </summary>
        public static void ModifySSF_Message(DALTELIX.Models.SSF_Message sSF_Message)
        {
        	DALTELIX.DAL.SSF_MessageService.ModifySSF_Message(sSF_Message);
        }
        
        /// <summary>
        /// 返回IList<model>
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Message> GetAllSSF_Messages()
        {
			return DALTELIX.DAL.SSF_MessageService.GetAllSSF_Messages();        	
        }

        /// <summary>
        /// 通过id，获取model
        /// </summary>
        public static DALTELIX.Models.SSF_Message GetSSF_MessageById(int id)
        {
            return DALTELIX.DAL.SSF_MessageService.GetSSF_MessageById(id);
        }

        /// <summary>
        /// 查找今日可删除留言
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Message> GetAllSSF_MessagesToday()
        {
            // The rule for which of today's messages count as deletable lives entirely in the data
            // layer.
            return DALTELIX.DAL.SSF_MessageService.GetAllSSF_MessagesToday();
        }

        /// <summary>
        /// 查找今日留言
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Message> GetSSF_MessageList()
        {
            return DALTELIX.DAL.SSF_MessageService.GetSSF_MessageList();
        }

        /// <summary>
        /// 查找所有根据评论时间
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Message> GetAllSSF_MessageList(int currentpage, DateTime time)
        {
            // currentpage picks which page of results comes back; the page size and whether pages
            // start at 0 or 1 are set in the data layer.
            return DALTELIX.DAL.SSF_MessageService.GetAllSSF_MessageList(currentpage, time);
        }

        /// <summary>
        /// 根据评论时间返回总条数
        /// </summary>
        public static int GetPageCount(DateTime time)
        {
            // Pass the same time as to GetAllSSF_MessageList so the total matches the pages
            // listed.
            return DALTELIX.DAL.SSF_MessageService.GetPageCount(time);
        }

        /// <summary>
        /// Lists whatever messages the data layer finds for the given user id string, with no
        /// paging.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Message> GetMessagesByUserId(string userid)
        {
            return DALTELIX.DAL.SSF_MessageService.GetMessagesByUserId(userid);
        }
        #endregion
    }
    #endregion
}
