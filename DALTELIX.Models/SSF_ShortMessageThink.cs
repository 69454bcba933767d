/*
 * Logs one sent short message: the member it went to, when it was sent, its text and a send
 * status. StarTime defaults to the construction moment, and SetState is a free-form string rather
 * than a code, starting empty.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 短信发送记录类
    /// </summary>
    [Serializable]
    public class SSF_ShortMessageThink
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

        private string memberUid = string.Empty;

        /// <summary>
        /// 会员Id
        /// </summary>
        public string MemberUid
        {
            get { return memberUid; }
            set { memberUid = value; }
        }

        private DateTime starTime = DateTime.Now;

        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime StarTime
        {
            get { return starTime; }
            set { starTime = value; }
        }

        private string shortContent = string.Empty;

        /// <summary>
        /// 短信内容
        /// </summary>
        public string ShortContent
        {
            get { return shortContent; }
            set { shortContent = value; }
        }

        /// <summary>
        /// Because SetState is text, any status wording is accepted; compare it exactly as stored,
        /// since no normalisation is done here.
        /// </summary>
        private string setState = string.Empty;

        /// <summary>
        /// 发送状态
        /// </summary>
        public string SetState
        {
            get { return setState; }
            set { setState = value; }
        }
    }
}
