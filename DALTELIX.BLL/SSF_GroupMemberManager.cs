/*
 * A static business-layer facade for SSF_GroupMember records. Every method passes its arguments
 * unchanged to the SSF_GroupMemberService method of the same name in DALTELIX.DAL and returns that
 * result as is. It adds no checks, caching or state of its own, so the data layer decides what
 * happens on null, missing or duplicate input. No method depends on another having been called
 * first.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;
namespace DALTELIX.BLL
{
    public static class SSF_GroupMemberManager
    {
        /// <summary>
        /// 增加常用团购记录
        /// </summary>
        /// <param name="sSF_GroupMember"></param>
        /// <returns></returns>
        public static SSF_GroupMember AddSSF_GroupMember(SSF_GroupMember sSF_GroupMember)
        {
            // Returns whatever object the service gives back after the insert; nothing is
            // validated or copied here.
            return SSF_GroupMemberService.AddSSF_GroupMember(sSF_GroupMember);
        }
        /// <summary>
        /// 删除常用团购记录
        /// </summary>
        /// <param name="sSF_GroupMember"></param>
        public static void DeleteSSF_GroupMember(SSF_GroupMember sSF_GroupMember)
        {
             // Returns nothing, so callers get no sign of whether a row was removed.
             SSF_GroupMemberService.DeleteSSF_GroupMember(sSF_GroupMember);
        }

        /// <summary>
        /// 根据id删除常用团购记录
        /// </summary>
        public static void DeleteSSF_GroupMemberById(int id)
        {
            SSF_GroupMemberService.DeleteSSF_GroupMemberById(id);
        }
        /// <summary>
        /// 编辑常用团购记录
        /// </summary>
        /// <param name="sSF_GroupMember"></param>
        public static void ModifySSF_GroupMember(SSF_GroupMember sSF_GroupMember)
        {
            SSF_GroupMemberService.ModifySSF_GroupMember(sSF_GroupMember);
        }

        /// <summary>
        /// 获取全部的常用团购记录集
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_GroupMember> GetAllSSF_GroupMembers()
        {
            return SSF_GroupMemberService.GetAllSSF_GroupMembers();
        }
        /// <summary>
        /// 根据ID获取常用团购记录信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_GroupMember GetSSF_GroupMemberById(int id)
        {
            return SSF_GroupMemberService.GetSSF_GroupMemberById(id);
        }
        /// <summary>
        /// 根据商品ID获取常用团购记录信息
        /// </summary>
        /// <param name="proId"></param>
        /// <returns></returns>
        public static List<SSF_GroupMember> GetSSF_GroupMemberByProId(int proId)
        {
            return SSF_GroupMemberService.GetSSF_GroupMemberByProId(proId);
        }

        /// <summary>
        /// Takes the user id as a string, unlike the int ids used by the getters above; the list
        /// comes straight from the service.
        /// </summary>
        public static IList<SSF_GroupMember> GetSSF_GroupMemberByUserId(string userId)
        {
            return SSF_GroupMemberService.GetSSF_GroupMemberByUserId(userId);
        }

        /// <summary>
        /// 根据UserId获取常用团购记录信息
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_GroupMember> GetSSF_GroupMemberByUserIdProId(string userid, string pronumber, decimal gUnitPrice, int IsOrder)
        {
            // All four filters, including the decimal unit price and the int IsOrder flag, go
            // through untouched, so the matching rules live in the service.
            return SSF_GroupMemberService.GetSSF_GroupMemberByUserIdProId(userid, pronumber, gUnitPrice, IsOrder);
        }

        /// <summary>
        /// 根据UserId获取常用团购记录信息
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_GroupMember> GetSSF_GroupMemberByUserIdProIdDate(string userid, string pronumber, string staDate,string endDate)
        {
            // The start and end dates arrive as strings and are passed on unparsed, so any format
            // handling happens in the service.
            return SSF_GroupMemberService.GetSSF_GroupMemberByUserIdProIdDate(userid, pronumber, staDate, endDate);
        }        

        /// <summary>
        /// This is the counting form of the date query, but pronumber is an int here and a string
        /// in GetSSF_GroupMemberByUserIdProIdDate, so callers must convert between the two.
        /// </summary>
        public static int GetSSF_GroupMemberByUserIdProIdDateCount(string userid, int pronumber, string staDate, string endDate)
        {
            return SSF_GroupMemberService.GetSSF_GroupMemberByUserIdProIdDateCount(userid, pronumber, staDate, endDate);
        }
    }
}
