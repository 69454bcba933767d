/*
 * Carries one product review: who wrote it and from which IP, its subject and text, moderation
 * state, rating, and the reply and recommend counters. The product is referenced by its string
 * ProNumber, not by an integer Id. Every member is a plain property over a private field. Defaults
 * are string.Empty for text, zero for the numbers and the creation moment for ReviewDate, so an
 * instance that never sets Mark reads as the lowest rating, 0.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品评论类
    /// </summary>
    [Serializable]
    public class SSF_ProReview
    {
        /// <summary>
        /// Id is a long, unlike the int Ids of most other models in this namespace.
        /// </summary>
        private long id;
        /// <summary>
        /// Id
        /// </summary>
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        private string proNumber = string.Empty;
        /// <summary>
        /// 商品编号
        /// </summary>
        public string ProNumber
        {
            get { return proNumber; }
            set { proNumber = value; }
        }

        private string userId = string.Empty;
        /// <summary>
        /// 评论人
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        private string subject = string.Empty;
        /// <summary>
        /// 评论主题
        /// </summary>
        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        private string reviewContent = string.Empty;
        /// <summary>
        /// 评论内容
        /// </summary>
        public string ReviewContent
        {
            get { return reviewContent; }
            set { reviewContent = value; }
        }

        /// <summary>
        /// Stored as a raw int; values outside 0 to 2 are accepted by the setter without complaint.
        /// </summary>
        private int verify;
        /// <summary>
        /// 审核状态：0，未审核；1，已审核；2，未通过
        /// </summary>
        public int Verify
        {
            get { return verify; }
            set { verify = value; }
        }

        /// <summary>
        /// Initialised to DateTime.Now, in local time, when the object is constructed, so an unset
        /// ReviewDate records creation time, not the moment of saving.
        /// </summary>
        private DateTime reviewDate = DateTime.Now;
        /// <summary>
        /// 评论时间
        /// </summary>
        public DateTime ReviewDate
        {
            get { return reviewDate; }
            set { reviewDate = value; }
        }

        /// <summary>
        /// Reply and recommend counts are longs starting at zero; nothing in this class increments
        /// them, so they change only through the setters.
        /// </summary>
        private long replayCount;
        /// <summary>
        /// 回应数
        /// </summary>
        public long ReplayCount
        {
            get { return replayCount; }
            set { replayCount = value; }
        }

        private long recommendCount;
        /// <summary>
        /// 推荐数
        /// </summary>
        public long RecommendCount
        {
            get { return recommendCount; }
            set { recommendCount = value; }
        }

        private int mark;
        /// <summary>
        /// 评价：0，差评；1，中评；2，好评
        /// </summary>
        public int Mark
        {
            get { return mark; }
            set { mark = value; }
        }

        private string reviewIp = string.Empty;
        /// <summary>
        /// 评论人IP
        /// </summary>
        public string ReviewIp
        {
            get { return reviewIp; }
            set { reviewIp = value; }
        }
    }
}
