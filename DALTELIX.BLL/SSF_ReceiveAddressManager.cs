/*
 * Forwards member receiving-address calls unchanged to SSF_ReceiveAddressService, and each method
 * returns exactly what the service returns.
 */
using System.Collections.Generic;
using System.Data;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 会员收货地址业务类,调用SSF_ReceiveAddressService
    /// </summary>
    public static class SSF_ReceiveAddressManager
    {
        #region SSF_ReceiveAddress

        public static SSF_ReceiveAddress AddSSF_ReceiveAddress(SSF_ReceiveAddress sSF_ReceiveAddress)
        {
            // The returned object comes from the service, so callers should use it rather than
            // assume the argument was updated.
            return SSF_ReceiveAddressService.AddSSF_ReceiveAddress(sSF_ReceiveAddress);
        }

        public static bool DeleteSSF_ReceiveAddressById(int id)
        {
            return SSF_ReceiveAddressService.DeleteSSF_ReceiveAddressById(id);
        }

        public static SSF_ReceiveAddress GetSSF_ReceiveAddressById(int id)
        {
            return SSF_ReceiveAddressService.GetSSF_ReceiveAddressById(id);
        }

        /// <summary>
        /// 根据SQL语句获取收货地址数据表
        /// </summary>
        public static DataTable GetAllSSF_ReceiveAddresssBysSql(string sql)
        {
            // The SQL text is handed on as is, so the caller decides the whole query and the
            // columns of the returned table.
            return SSF_ReceiveAddressService.GetAllSSF_ReceiveAddresssBysSql(sql);
        }

        /// <summary>
        /// 根据用户id返回用户收货地址集合
        /// </summary>
        public static List<SSF_ReceiveAddress> GetSSF_ReceiveAddressByUserId(string userId)
        {
            // Returns a List rather than an IList, so callers can use List-specific members.
            return SSF_ReceiveAddressService.GetSSF_ReceiveAddressByUserId(userId);
        }

        #endregion
    }
}
