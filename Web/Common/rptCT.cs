/*
 * Carries the settings for one Repeater generated for a page fragment, as plain get/set
 * properties. The two column lists start empty, but the header names and widths start null, so
 * readers have to check those two before use.
 */
using System.Collections.Generic;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 页面片段(LogicFiles/Part.aspx)生成 Repeater 时的参数:类型、绑定列、Repeater 的 ID、是否有表头/表尾
    /// </summary>
    public class rptCT
    {
        private string zctype;
        /// <summary>
        /// 片段类型(rptype)
        /// </summary>
        public string Zctype
        {
            get { return zctype; }
            set { zctype = value; }
        }
        /// <summary>
        /// Starts as an empty list, so columns can be added without setting the property first. The
        /// setter still accepts null.
        /// </summary>
        private IList<string> columClass = new List<string>();
        /// <summary>
        /// 绑定列
        /// </summary>
        public IList<string> ColumClass
        {
            get { return columClass; }
            set { columClass = value; }
        }
        private IList<string> childColum = new List<string>();
        /// <summary>
        /// 子项(下拉列表)的绑定列
        /// </summary>
        public IList<string> ChildColum
        {
            get { return childColum; }
            set { childColum = value; }
        }
        private string rptId;
        /// <summary>
        /// Repeater 的 ID
        /// </summary>
        public string RptId
        {
            get { return rptId; }
            set { rptId = value; }
        }
        /// <summary>
        /// Both flags are false until set.
        /// </summary>
        private bool ishb;
        /// <summary>
        /// 是否有表头
        /// </summary>
        public bool Ishb
        {
            get { return ishb; }
            set { ishb = value; }
        }
        private bool isft;
        /// <summary>
        /// 是否有表尾
        /// </summary>
        public bool Isft
        {
            get { return isft; }
            set { isft = value; }
        }
        /// <summary>
        /// Has no initializer and stays null until it is set, unlike the column lists.
        /// </summary>
        private IList<string> tname;
        /// <summary>
        /// 表头名
        /// </summary>
        public IList<string> Tname
        {
            get { return tname; }
            set { tname = value; }
        }
        private IList<int> widths;
        /// <summary>
        /// 各列宽度(百分比)
        /// </summary>
        public IList<int> Widths
        {
            get { return widths; }
            set { widths = value; }
        }
    }
}
