/*
 * Describes one specification for a product category: name, sort order, display style and layout
 * codes, and the list of its values in Lsv. The class only holds these; nothing here fills or
 * sorts the list.
 */
using System;
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 规格实体类
    /// </summary>
    [Serializable]
    public class SSF_Standard
    {
        private int id;

        /// <summary>
        /// 规格Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private int typeId;

        /// <summary>
        /// 商品类别Id
        /// </summary>
        public int TypeId
        {
            get { return typeId; }
            set { typeId = value; }
        }

        private string standardName=string.Empty;

        /// <summary>
        /// 规格名称
        /// </summary>
        public string StandardName
        {
            get { return standardName; }
            set { standardName = value; }
        }

        private int orderId;

        /// <summary>
        /// 排序
        /// </summary>
        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        /// <summary>
        /// The trailing comment names 0 and 1, but any other int is stored too.
        /// </summary>
        private int disPlayStyle =0; //显示风格,0文本,1图片

        public int DisPlayStyle
        {
            get { return disPlayStyle; }
            set { disPlayStyle = value; }
        }

        private int disPlayMethod = 0; //显示方式,0水平,1垂直

        public int DisPlayMethod
        {
            get { return disPlayMethod; }
            set { disPlayMethod = value; }
        }

        /// <summary>
        /// Starts as an empty list, so a new specification has zero values rather than null. Using
        /// the setter replaces the whole list.
        /// </summary>
        private List<SSF_StandardValue> lsv = new List<SSF_StandardValue>();

        public List<SSF_StandardValue> Lsv
        {
            get { return lsv; }
            set { lsv = value; }
        }

    }
}
