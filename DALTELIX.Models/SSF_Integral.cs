/*
 * Records one points entry for a user: amount, type, remark and time. No summing or balance is
 * kept here; the class only stores the values of a single record.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 积分类
    /// </summary>
    [Serializable]
    public class SSF_Integral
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

        private string userId = string.Empty;

        /// <summary>
        /// 用户Id
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// A plain int, so negative values are accepted as they are.
        /// </summary>
        private int integral;

        /// <summary>
        /// 积分
        /// </summary>
        public int Integral
        {
            get { return integral; }
            set { integral = value; }
        }


        /// <summary>
        /// Defaults to 0, which the summary below lists as one of the two types. An unset instance
        /// therefore already has a type.
        /// </summary>
        private int isType;

        /// <summary>
        /// 积分类型(0为消费积分，1为可用积分)
        /// </summary>
        public int IsType
        {
            get { return isType; }
            set { isType = value; }
        }

        private string remark=string.Empty;

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }


        /// <summary>
        /// Stamped with local DateTime.Now at construction.
        /// </summary>
        private DateTime addDate= DateTime.Now;

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }
    }
}
