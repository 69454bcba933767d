/*
 * Carries what a help page needs. The template base class wraps an SSF_GetHelpNeedValues holder
 * with the help title, its content and an image path. The wrapper field and every string start
 * non-null.
 */
namespace DALTELIX.Models
{
    public class SSF_GetHelpValues : SSF_TempleteGeValue
    {
        /// <summary>
        /// 帮助列表页面需要的值
        /// </summary>
        public SSF_GetHelpNeedValues INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_GetHelpNeedValues iNeedValue = new SSF_GetHelpNeedValues();
    }

    public class SSF_GetHelpNeedValues
    {
        /// <summary>
        /// 帮助内容
        /// </summary>
        public string HelpContent
        {
            get { return helpContent; }
            set { helpContent = value; }
        }
        private string helpContent = string.Empty;

        /// <summary>
        /// 帮助标题
        /// </summary>
        public string HelpTitle
        {
            get { return helpTitle; }
            set { helpTitle = value; }
        }
        private string helpTitle = string.Empty;

        /// <summary>
        /// 帮助图片绝对路径
        /// </summary>
        public string MapPath
        {
            get { return mapPath; }
            set { mapPath = value; }
        }
        /// <summary>
        /// MapPath is documented as an absolute path and starts empty, and nothing in this class
        /// checks that an assigned value is absolute.
        /// </summary>
        private string mapPath = string.Empty;
    }
}
