/*
 * Records one exchange by a member: the member's string Id, the Id of the exchanged item, an int
 * type code and the time. ChangeDate defaults to the time of construction; the other values start
 * empty or at 0.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 会员换购记录类
    /// </summary>
    [Serializable]
    public class SSF_MemberChange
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

        private string memberId = string.Empty;

        /// <summary>
        /// 会员Id
        /// </summary>
        public string MemberId
        {
            get { return memberId; }
            set { memberId = value; }
        }

        /// <summary>
        /// ChangeId and ChangeType are separate ints; nothing here ties a type code to the Ids that
        /// are valid for it.
        /// </summary>
        private int changeId;

        /// <summary>
        /// 换购对象Id
        /// </summary>
        public int ChangeId
        {
            get { return changeId; }
            set { changeId = value; }
        }

        private int changeType;

        /// <summary>
        /// 换购类型
        /// </summary>
        public int ChangeType
        {
            get { return changeType; }
            set { changeType = value; }
        }

        /// <summary>
        /// Local time from DateTime.Now, not UTC.
        /// </summary>
        private DateTime changeDate = DateTime.Now;

        /// <summary>
        /// 换购时间
        /// </summary>
        public DateTime ChangeDate
        {
            get { return changeDate; }
            set { changeDate = value; }
        }
    }
}
