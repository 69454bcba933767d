/*
 * Site settings over SSF_ConfigService: update a config record, read it whole or with only the
 * fields that front pages use, and read the site domain.
 */
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 网站信息(ConfigView)业务类,调用SSF_ConfigService
    /// </summary>
    public static class SSF_ConfigManager
    {
        #region SSF_Config

        public static int ModifySSF_Config(SSF_Config sSF_Config)
        {
            return SSF_ConfigService.ModifySSF_Config(sSF_Config);
        }

        public static SSF_Config GetSSF_ConfigById(int id)
        {
            return SSF_ConfigService.GetSSF_ConfigById(id);
        }

        /// <summary>
        /// 只读取前台页面常用的字段
        /// </summary>
        public static SSF_Config GetSSF_ConfigByIdDefault(int id)
        {
            return SSF_ConfigService.GetSSF_ConfigByIdDefault(id);
        }

        /// <summary>
        /// 网站域名
        /// </summary>
        public static string GetSSF_ConfigDM()
        {
            // Takes no Id, unlike the record reads above.
            return SSF_ConfigService.GetSSF_ConfigDM();
        }

        #endregion
    }
}
