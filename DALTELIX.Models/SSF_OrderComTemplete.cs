/*
 * Describes one delivery-note template: company name, enabled flag, file path and creation time.
 * It only holds data; the file named by KFile is not opened or checked here.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 采购发货单模板类
    /// </summary>
    [Serializable]
    public class SSF_OrderComTemplete
    {
        private int id;
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string compernyName = string.Empty;
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompernyName
        {
            get { return compernyName; }
            set { compernyName = value; }
        }

        /// <summary>
        /// An int switch that starts at 0. Nothing here stops several templates from holding the
        /// same value.
        /// </summary>
        private int isUse;
        /// <summary>
        /// 是否启用
        /// </summary>
        public int IsUse
        {
            get { return isUse; }
            set { isUse = value; }
        }

        private string kFile = string.Empty;
        /// <summary>
        /// 文件路径
        /// </summary>
        public string KFile
        {
            get { return kFile; }
            set { kFile = value; }
        }

        /// <summary>
        /// Local time when the object is created, taken from DateTime.Now.
        /// </summary>
        private DateTime createDate = DateTime.Now;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }

    }
}
