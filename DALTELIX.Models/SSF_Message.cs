/*
 * Carries one posted message along with its review state and reply. Contact fields and content
 * default to empty and Pass defaults to 0. AddDate and ReplayDate both default to the construction
 * time, so a new message already has a reply time before any reply exists.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 在线留言类
    /// </summary>
    [Serializable]
    public class SSF_Message
    {
        private int id;

        /// <summary>
        /// 留言Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string userName=string.Empty;

        /// <summary>
        /// 留言用户
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        private string subject = string.Empty;

        /// <summary>
        /// 留言主题
        /// </summary>
        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        private string content = string.Empty;

        /// <summary>
        /// 留言内容
        /// </summary>
        public string Content
        {
            get { return content; }
            set { content = value; }
        }


        /// <summary>
        /// Stored as given. No address format is checked here.
        /// </summary>
        private string email = string.Empty;

        /// <summary>
        /// 留言者email
        /// </summary>
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        private string phone = string.Empty;

        /// <summary>
        /// 留言者电话
        /// </summary>
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        private DateTime addDate = DateTime.Now;

        /// <summary>
        /// 留言时间
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }

        /// <summary>
        /// Explicitly set to 0, which is also the default for an int. The review state of every new
        /// message begins at this value.
        /// </summary>
        private int pass = 0;

        /// <summary>
        /// 是否审核通过
        /// </summary>
        public int Pass
        {
            get { return pass; }
            set { pass = value; }
        }


        private string replay = string.Empty;

        /// <summary>
        /// 留言回复意见
        /// </summary>
        public string Replay
        {
            get { return replay; }
            set { replay = value; }
        }

        /// <summary>
        /// Has the same DateTime.Now default as AddDate, so the two can match on a new instance.
        /// Whether a reply exists can be told from whether Replay is empty, not from this date.
        /// </summary>
        private DateTime replayDate = DateTime.Now;
        /// <summary>
        /// 回复时间
        /// </summary>
        public DateTime ReplayDate
        {
            get { return replayDate; }
            set { replayDate = value; }
        }
    }
}
