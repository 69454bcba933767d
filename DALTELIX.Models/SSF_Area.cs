/*
 * Serializable record for one district: an integer Id plus a code, a name and the owning city's
 * code as strings, each kept in a plain backing field.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 区县类
    /// </summary>
    [Serializable]
    public class SSF_Area
    {
        private int id;

        /// <summary>
        /// 编号
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string code = string.Empty;

        /// <summary>
        /// 区县编码
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        private string name = string.Empty;

        /// <summary>
        /// 区县名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The city link is held as string text rather than an int, and it starts empty, so a new
        /// district points to no city until CityId is assigned.
        /// </summary>
        private string cityId = string.Empty;

        /// <summary>
        /// 所属城市编码
        /// </summary>
        public string CityId
        {
            get { return cityId; }
            set { cityId = value; }
        }
    }
}
