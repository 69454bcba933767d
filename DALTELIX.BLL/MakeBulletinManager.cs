/*
 * Business-layer pass-through that hands the bulletin list request to MakeBulletinService and
 * returns its result unchanged.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// MakeBulletinManager 的摘要说明
    /// </summary>
    public static class MakeBulletinManager
    {
        public static IList<SSF_Bulletin> GetAllSSF_BulletinsNews()
        {
            return MakeBulletinService.GetAllSSF_BulletinsNews();
        }
    }
}
