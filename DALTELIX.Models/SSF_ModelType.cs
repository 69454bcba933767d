/*
 * Defines one member model: a name, two member level values and an access address. It only stores
 * values; Show and Mr are plain ints with no link to a level table here.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 会员模型实体
    /// </summary>
    [Serializable]
    public class SSF_ModelType
    {
        private int id;
        /// <summary>
        /// 模型Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string modelName = string.Empty;
        /// <summary>
        /// 模型名称
        /// </summary>
        public string ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }

        private int show;
        /// <summary>
        /// 选中时显示的会员等级
        /// </summary>
        public int Show
        {
            get { return show; }
            set { show = value; }
        }


        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private int mr;
        /// <summary>
        /// 模型固定会员等级
        /// </summary>
        public int Mr
        {
            get { return mr; }
            set { mr = value; }
        }

        /// <summary>
        /// Empty by default. It accepts any string, with no URL check.
        /// </summary>
        private string mUrl=string.Empty;
        /// <summary>
        /// 访问地址
        /// </summary>
        public string MUrl
        {
            get { return mUrl; }
            set { mUrl = value; }
        }

    }
}
