/*
 * Holds one shipping company's contact details and status as independent get/set properties. Every
 * string field starts empty rather than null. URL, Phone and Email are stored as given, without
 * format checks, and State is a plain int whose values are not defined here.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 物流公司类
    /// </summary>
    [Serializable]
    public class SSF_LogisticsCompany
    {
        private int id;

        /// <summary>
        /// 物流公司Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name = string.Empty;

        /// <summary>
        /// 公司名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The field uRL backs the property URL; keep the two paired when renaming, because
        /// serialization records the private field name.
        /// </summary>
        private string uRL = string.Empty;

        /// <summary>
        /// 网址
        /// </summary>
        public string URL
        {
            get { return uRL; }
            set { uRL = value; }
        }

        private string phone = string.Empty;

        /// <summary>
        /// 电话
        /// </summary>
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        private string email = string.Empty;

        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        private string linkMan = string.Empty;

        /// <summary>
        /// 联系人
        /// </summary>
        public string LinkMan
        {
            get { return linkMan; }
            set { linkMan = value; }
        }

        /// <summary>
        /// Defaults to 0 for a new instance; no set of values is enforced.
        /// </summary>
        private int state;

        /// <summary>
        /// 状态
        /// </summary>
        public int State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// Deciption is spelled the same way in both the field and the property; renaming either
        /// one changes the serialized name or the public name.
        /// </summary>
        private string deciption = string.Empty;

        /// <summary>
        /// 描述
        /// </summary>
        public string Deciption
        {
            get { return deciption; }
            set { deciption = value; }
        }
    }
}
