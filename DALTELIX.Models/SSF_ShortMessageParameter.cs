/*
 * Bundles what one SMS send needs: account name and password for the message service, target phone
 * number, message text and a send time. SendTime is a string, not a DateTime, so its format is
 * whatever the caller supplies; an empty value is the default.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 短信发送参数类
    /// </summary>
    [Serializable]
    public class SSF_ShortMessageParameter
    {
        private string uName = string.Empty;

        /// <summary>
        /// 短信帐号
        /// </summary>
        public string UName
        {
            get { return uName; }
            set { uName = value; }
        }

        private string uPass = string.Empty;

        /// <summary>
        /// 短信密码
        /// </summary>
        public string UPass
        {
            get { return uPass; }
            set { uPass = value; }
        }

        /// <summary>
        /// No format check is made on the number; leading zeros or a plus sign survive because it
        /// is text.
        /// </summary>
        private string phone = string.Empty;

        /// <summary>
        /// 手机号码
        /// </summary>
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        private string messageContent = string.Empty;

        /// <summary>
        /// 短信内容
        /// </summary>
        public string MessageContent
        {
            get { return messageContent; }
            set { messageContent = value; }
        }

        private string sendTime = string.Empty;

        /// <summary>
        /// 发送时间
        /// </summary>
        public string SendTime
        {
            get { return sendTime; }
            set { sendTime = value; }
        }
    }
}
