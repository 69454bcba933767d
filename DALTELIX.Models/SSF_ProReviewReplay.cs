/*
 * Carries one reply to a product review: the replying user, the review it answers, the text, time,
 * moderation state and IP. Text fields start as string.Empty and ReplayDate as the construction
 * time; the setters store whatever they receive.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品评论回复类
    /// </summary>
    [Serializable]
    public class SSF_ProReviewReplay
    {
        private long id;
        /// <summary>
        /// Id
        /// </summary>
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        private string userId = string.Empty;
        /// <summary>
        /// 回复人
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        private int reviewId;
        /// <summary>
        /// 评论Id
        /// </summary>
        public int ReviewId
        {
            get { return reviewId; }
            set { reviewId = value; }
        }

        private string content = string.Empty;
        /// <summary>
        /// 回复内容
        /// </summary>
        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        /// <summary>
        /// Set to DateTime.Now at construction, so an unassigned ReplayDate is the instant the
        /// object was built.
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

        /// <summary>
        /// Unlike SSF_ProReview.Verify, no code list is given for this int; it starts at 0 and
        /// accepts any value.
        /// </summary>
        private int verify;
        /// <summary>
        /// 审核状态
        /// </summary>
        public int Verify
        {
            get { return verify; }
            set { verify = value; }
        }

        private string replayIp = string.Empty;
        /// <summary>
        /// 回复人IP
        /// </summary>
        public string ReplayIp
        {
            get { return replayIp; }
            set { replayIp = value; }
        }
    }
}
