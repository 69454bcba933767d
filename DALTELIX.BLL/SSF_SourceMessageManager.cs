/*
 * A static facade over SSF_SourceMessageService for message template records. Each method forwards
 * its arguments and returns the service's result unchanged, without keeping any state. Unlike the
 * sibling managers, deleting by id returns an int and modifying returns a Boolean, both taken
 * straight from the service, while deleting by object returns nothing.
 */
using System;
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;
namespace DALTELIX.BLL
{
    public static class SSF_SourceMessageManager
    {
        /// <summary>
        /// 添加短信模板
        /// </summary>
        /// <param name="sSF_SourceMessage"></param>
        /// <returns></returns>
        public static SSF_SourceMessage AddSSF_SourceMessage(SSF_SourceMessage sSF_SourceMessage)
        {
            // Returns the object the service gives back after the insert, with no checks here.
            return SSF_SourceMessageService.AddSSF_SourceMessage(sSF_SourceMessage);
        }
        /// <summary>
        /// 删除短信模板
        /// </summary>
        /// <param name="sSF_SourceMessage"></param>
        public static void DeleteSSF_SourceMessage(SSF_SourceMessage sSF_SourceMessage)
        {
            SSF_SourceMessageService.DeleteSSF_SourceMessage(sSF_SourceMessage);
        }

        /// <summary>
        /// 根据id删除短信模板
        /// </summary>
        public static int DeleteSSF_SourceMessageById(int id)
        {
            // Returns the service's int result rather than a bool; its meaning is set by the
            // service.
            return SSF_SourceMessageService.DeleteSSF_SourceMessageById(id);
        }

        /// <summary>
        /// 编辑短信模板
        /// </summary>
        /// <param name="sSF_SourceMessage"></param>
        public static Boolean ModifySSF_SourceMessage(SSF_SourceMessage sSF_SourceMessage)
        {
            // Callers can use this flag to tell whether the edit succeeded.
            return SSF_SourceMessageService.ModifySSF_SourceMessage(sSF_SourceMessage);
        }

        /// <summary>
        /// 获取全部的短信模板
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_SourceMessage> GetAllSSF_SourceMessages()
        {
            return SSF_SourceMessageService.GetAllSSF_SourceMessages();
        }
        /// <summary>
        /// 获取全部的分页短信模板
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_SourceMessage> GetAllSSF_SourceMessagesPage(int page)
        {
            // The page number is passed through unchecked, so out-of-range pages are handled by
            // the service.
            return SSF_SourceMessageService.GetAllSSF_SourceMessagesPage(page);
        }

        /// <summary>
        /// 根据ID获取短信模板信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_SourceMessage GetSSF_SourceMessageById(int id)
        {
            return SSF_SourceMessageService.GetSSF_SourceMessageById(id);
        }

        public static int GetPageCount()
        {
            // Takes no arguments and returns the service's page total for the template listing.
            return SSF_SourceMessageService.GetPageCount();
        }
    }
}
