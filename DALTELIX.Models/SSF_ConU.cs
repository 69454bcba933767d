/*
 * Describes one contact phone entry: the number, a descriptive name, a sort order and int switches
 * for display type, enabled state and style. All are plain properties, and the switches are ints
 * rather than bools or enums, so any int value is accepted.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 联系电话类
    /// </summary>
    [Serializable]
    public class SSF_ConU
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

        private string phoneNum=string.Empty;

        /// <summary>
        /// 电话
        /// </summary>
        public string PhoneNum
        {
            get { return phoneNum; }
            set { phoneNum = value; }
        }

        private string name = string.Empty;

        /// <summary>
        /// 说明
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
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
        /// Only an int code. What each value means is not decided in this class.
        /// </summary>
        private int type;
        /// <summary>
        /// 展现类型
        /// </summary>
        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Starts at 0 because there is no initializer. Nothing here restricts it to 0 or 1.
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

        /// <summary>
        /// Int style code, accepted without a range check.
        /// </summary>
        private int modle;
        /// <summary>
        /// 风格类型
        /// </summary>
        public int Modle
        {
            get { return modle; }
            set { modle = value; }
        }
    }
}
