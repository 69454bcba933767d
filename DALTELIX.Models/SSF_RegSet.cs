/*
 * Describes one registration field: its name, a visibility flag, a required flag, a rule string,
 * and four message strings for empty, existing, badly formatted and passing input. The class
 * stores values only; no validation runs here.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 用户注册字段
    /// </summary>
    [Serializable]
    public class SSF_RegSet
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string regName = string.Empty;

        /// <summary>
        /// 注册项名称
        /// </summary>
        public string RegName
        {
            get { return regName; }
            set { regName = value; }
        }


        /// <summary>
        /// Defaults to 0, which the summary below maps to shown, so a new field is visible unless
        /// this is changed.
        /// </summary>
        private int isShow;

        /// <summary>
        /// 是否显示此注册项(0显示，1不显示)
        /// </summary>
        public int IsShow
        {
            get { return isShow; }
            set { isShow = value; }
        }

        /// <summary>
        /// Defaults to 0, which the summary maps to not required.
        /// </summary>
        private int isBT;

        /// <summary>
        /// 是否必填(0不是，1是)
        /// </summary>
        public int IsBT
        {
            get { return isBT; }
            set { isBT = value; }
        }

        /// <summary>
        /// A string, even though the summary describes 0 and 1 cases. Whatever text is stored is
        /// passed on unchanged.
        /// </summary>
        private string rules = string.Empty;

        /// <summary>
        /// 正则规则(为0时自定义规则，为1时按系统内置规则)
        /// </summary>
        public string Rules
        {
            get { return rules; }
            set { rules = value; }
        }

        /// <summary>
        /// Message text, empty by default. An empty message is stored like any other.
        /// </summary>
        private string noNull = string.Empty;

        /// <summary>
        /// 不为空时提示
        /// </summary>
        public string NoNull
        {
            get { return noNull; }
            set { noNull = value; }
        }

        private string isExist = string.Empty;

        /// <summary>
        /// 如果存在提示
        /// </summary>
        public string IsExist
        {
            get { return isExist; }
            set { isExist = value; }
        }

        private string format = string.Empty;

        /// <summary>
        /// 不是有效格式提示
        /// </summary>
        public string Format
        {
            get { return format; }
            set { format = value; }
        }

        private string through = string.Empty;

        /// <summary>
        /// 验证通过提示
        /// </summary>
        public string Through
        {
            get { return through; }
            set { through = value; }
        }
    }
}
