/*
 * Returns the extra classification items of one category by passing the category Id to
 * SSF_ClassOtherService.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 分类的其他分类项业务逻辑，调用SSF_ClassOtherService
    /// </summary>
    public static class SSF_ClassOtherManager
    {
        /// <summary>
        /// 取得某分类下的全部其他分类项
        /// </summary>
        public static IList<SSF_ClassOther> GetAllSSF_ClassOthersByClassId(int classid)
        {
            return SSF_ClassOtherService.GetAllSSF_ClassOthersByClassId(classid);
        }
    }
}
