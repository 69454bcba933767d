/*
 * Business-layer wrapper for mailbox records, forwarding each call to SSF_MailBoxService. It
 * covers add, delete by object or by id, modify, and reading all records or one by id. None of the
 * methods validates input or reports success; the only values returned are the entities the
 * service gives back.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_MailBoxManager
    {
        
        /// <summary>
        /// 添加SSF_MailBox
        /// </summary>
        /// <param name="sSF_MailBox"></param>
        public static SSF_MailBox AddSSF_MailBox(SSF_MailBox sSF_MailBox)
        {
            // Returns the object the service hands back after the insert.
            return SSF_MailBoxService.AddSSF_MailBox(sSF_MailBox);
        }    
       
        /// <summary>
        /// 删除SSF_MailBox
        /// </summary>
        /// <param name="sSF_MailBox"></param>
        public static void DeleteSSF_MailBox(SSF_MailBox sSF_MailBox)
        {
            // Deletes by passing the whole object; no result comes back.
            SSF_MailBoxService.DeleteSSF_MailBox(sSF_MailBox);
        }   

        /// <summary>
        /// 删除SSF_MailBox
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_MailBoxById(int id)
        {
            // No result is returned, so a missing id and a successful delete look the same to
            // callers.
            SSF_MailBoxService.DeleteSSF_MailBoxById(id);
        }
        
        /// <summary>
        /// 修改SSF_MailBox
        /// </summary>
        /// <param name="sSF_MailBox"></param>
        public static void ModifySSF_MailBox(SSF_MailBox sSF_MailBox)
        {
            SSF_MailBoxService.ModifySSF_MailBox(sSF_MailBox);
        }
        
        /// <summary>
        /// 获取所有SSF_MailBoxes
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_MailBox> GetAllSSF_MailBoxes()
        {
            // Returns every mailbox record with no paging or filtering.
            return SSF_MailBoxService.GetAllSSF_MailBoxes();
        }
        
        /// <summary>
        /// 根据id获取单个SSF_MailBox
        /// </summary>
        /// <returns></returns>
        public static SSF_MailBox GetSSF_MailBoxById(int id)
        {
            // Returns the single record the service finds for this id.
            return SSF_MailBoxService.GetSSF_MailBoxById(id);
        }
    }
}
