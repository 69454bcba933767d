/*
 * Adds, modifies and reads price-display settings by forwarding each call unchanged to
 * SSF_ShowPriceTypeService.
 */
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 价格显示方式业务
    /// </summary>
    public static class SSF_ShowPriceTypeManager
    {
        /// <summary>
        /// 添加SSF_ShowPriceType
        /// </summary>
        public static SSF_ShowPriceType AddSSF_ShowPriceType(SSF_ShowPriceType sSF_ShowPriceType)
        {
            // The returned object comes from the service; callers should use it rather than the
            // argument.
            return SSF_ShowPriceTypeService.AddSSF_ShowPriceType(sSF_ShowPriceType);
        }

        /// <summary>
        /// 修改SSF_ShowPriceType
        /// </summary>
        public static void ModifySSF_ShowPriceType(SSF_ShowPriceType sSF_ShowPriceType)
        {
            // Returns nothing, so the caller gets no signal of how many rows changed.
            SSF_ShowPriceTypeService.ModifySSF_ShowPriceType(sSF_ShowPriceType);
        }

        /// <summary>
        /// 根据id获取单个SSF_ShowPriceType
        /// </summary>
        public static SSF_ShowPriceType GetSSF_ShowPriceTypeById(int id)
        {
            return SSF_ShowPriceTypeService.GetSSF_ShowPriceTypeById(id);
        }
    }
}
