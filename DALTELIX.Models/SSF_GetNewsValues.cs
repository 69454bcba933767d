/*
 * Carries what a single news-article page needs. The template base class wraps an
 * SSF_GetNewsNeedValues holder with the title, date, body and color, each stored as a string that
 * starts empty.
 */
namespace DALTELIX.Models
{
    public class SSF_GetNewsValues : SSF_TempleteGeValue
    {
        /// <summary>
        /// 获取新闻具体页面需要值
        /// </summary>
        public SSF_GetNewsNeedValues INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_GetNewsNeedValues iNeedValue = new SSF_GetNewsNeedValues();
    }

    public class SSF_GetNewsNeedValues
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        private string title = string.Empty;

        /// <summary>
        /// 添加时间
        /// </summary>
        public string AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }
        /// <summary>
        /// AddDate is kept as text rather than DateTime, so the page shows whatever date format the
        /// filler writes, and no parsing or validation happens here.
        /// </summary>
        private string addDate = string.Empty;

        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            get { return content; }
            set { content = value; }
        }
        private string content = string.Empty;

        /// <summary>
        /// 颜色
        /// </summary>
        public string Color
        {
            get { return color; }
            set { color = value; }
        }
        private string color = string.Empty;
    }
}
