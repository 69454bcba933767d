/*
 * Carries the site-wide settings in one serializable object: title and contact text, keywords and
 * description, watermark options, open or closed state, new-member points, page size, and snippets
 * and keys for outside services. Every member is a private field behind a plain getter and setter
 * with no validation, so any range or format rule belongs to whoever fills or reads the object.
 * String fields start empty and numeric fields start at zero. A newly built instance therefore has
 * IsClose, Sy and IsHtml all at 0, meaning the site is not closed, no watermark is applied and no
 * static pages are generated.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 网站信息配置类(ConfigView)
    /// </summary>
    [Serializable]
    public class SSF_Config
    {
        private int id;

        /// <summary>
        /// Id索引
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string allTitle = string.Empty;

        /// <summary>
        /// 网站标题
        /// </summary>
        public string AllTitle
        {
            get { return allTitle; }
            set { allTitle = value; }
        }

        private string domain = string.Empty;

        /// <summary>
        /// 网站域名
        /// </summary>
        public string Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        private string lOGO = string.Empty;

        /// <summary>
        /// 网站LOGO
        /// </summary>
        public string LOGO
        {
            get { return lOGO; }
            set { lOGO = value; }
        }

        private string trait = string.Empty;

        /// <summary>
        /// 网站特征
        /// </summary>
        public string Trait
        {
            get { return trait; }
            set { trait = value; }
        }

        private string keyword = string.Empty;

        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }

        private string describe = string.Empty;

        /// <summary>
        /// 描述
        /// </summary>
        public string Describe
        {
            get { return describe; }
            set { describe = value; }
        }

        private string mainPhone = string.Empty;

        /// <summary>
        /// 联系电话
        /// </summary>
        public string MainPhone
        {
            get { return mainPhone; }
            set { mainPhone = value; }
        }

        private string mainEmail = string.Empty;

        /// <summary>
        /// 联系邮箱
        /// </summary>
        public string MainEmail
        {
            get { return mainEmail; }
            set { mainEmail = value; }
        }

        private string bqBa = string.Empty;

        /// <summary>
        /// 版权备案
        /// </summary>
        public string BqBa
        {
            get { return bqBa; }
            set { bqBa = value; }
        }

        /// <summary>
        /// The flags here are ints rather than bools. The existing comment treats 1 as yes, but any
        /// int can be stored, so each reader decides how to treat values other than 0 and 1.
        /// </summary>
        private int isHtml;

        /// <summary>
        /// 是否生成静态页 1为是
        /// </summary>
        public int IsHtml
        {
            get { return isHtml; }
            set { isHtml = value; }
        }

        private int pic;

        /// <summary>
        /// 图片数量
        /// </summary>
        public int Pic
        {
            get { return pic; }
            set { pic = value; }
        }

        private int model;

        /// <summary>
        /// 模板Id
        /// </summary>
        public int Model
        {
            get { return model; }
            set { model = value; }
        }

        /// <summary>
        /// These text-watermark settings sit alongside SyPic, which holds the image form. Which
        /// form applies is recorded separately in SyMo.
        /// </summary>
        private string syWz = string.Empty;

        /// <summary>
        /// 水印文字
        /// </summary>
        public string SyWz
        {
            get { return syWz; }
            set { syWz = value; }
        }

        /// <summary>
        /// The size is a bare int with no unit or range check. At its default of 0 it gives no
        /// usable size until it is set.
        /// </summary>
        private int syWzSize;

        /// <summary>
        /// 水印文字大小
        /// </summary>
        public int SyWzSize
        {
            get { return syWzSize; }
            set { syWzSize = value; }
        }

        /// <summary>
        /// The colour is kept as free text, so its format is whatever the writer stored.
        /// </summary>
        private string syWzColor = string.Empty;

        /// <summary>
        /// 水印文字颜色
        /// </summary>
        public string SyWzColor
        {
            get { return syWzColor; }
            set { syWzColor = value; }
        }

        private string syWzFamily = string.Empty;

        /// <summary>
        /// 水印文字字体
        /// </summary>
        public string SyWzFamily
        {
            get { return syWzFamily; }
            set { syWzFamily = value; }
        }

        private string syPic = string.Empty;

        /// <summary>
        /// 水印图片
        /// </summary>
        public string SyPic
        {
            get { return syPic; }
            set { syPic = value; }
        }

        /// <summary>
        /// The position is an int code that this class does not define, and it defaults to 0.
        /// </summary>
        private int syAddress;

        /// <summary>
        /// 水印位置
        /// </summary>
        public int SyAddress
        {
            get { return syAddress; }
            set { syAddress = value; }
        }

        /// <summary>
        /// Master switch for watermarking. At its default of 0 the watermark settings above are
        /// present but not in effect.
        /// </summary>
        private int sy;

        /// <summary>
        /// 是否加水印 1为是
        /// </summary>
        public int Sy
        {
            get { return sy; }
            set { sy = value; }
        }

        private int syMo;

        /// <summary>
        /// 水印模式 0为文字
        /// </summary>
        public int SyMo
        {
            get { return syMo; }
            set { syMo = value; }
        }

        private int isClose;

        /// <summary>
        /// 是否关闭网站 1为关闭
        /// </summary>
        public int IsClose
        {
            get { return isClose; }
            set { isClose = value; }
        }

        /// <summary>
        /// NewMemJF is an int while NewMemJFCount is a long. An int widens to a long implicitly,
        /// but going from a long back to an int needs an explicit narrowing cast.
        /// </summary>
        private int newMemJF;

        /// <summary>
        /// 新会员积分
        /// </summary>
        public int NewMemJF
        {
            get { return newMemJF; }
            set { newMemJF = value; }
        }

        private long newMemJFCount;

        /// <summary>
        /// 新会员积分数
        /// </summary>
        public long NewMemJFCount
        {
            get { return newMemJFCount; }
            set { newMemJFCount = value; }
        }

        private string shortName = string.Empty;

        /// <summary>
        /// 网站简称
        /// </summary>
        public string ShortName
        {
            get { return shortName; }
            set { shortName = value; }
        }

        /// <summary>
        /// The statistics code is kept verbatim as a string, and this class neither parses nor
        /// alters it.
        /// </summary>
        private string flowmeter = string.Empty;

        /// <summary>
        /// 流量统计代码
        /// </summary>
        public string Flowmeter
        {
            get { return flowmeter; }
            set { flowmeter = value; }
        }

        private string updatePro = string.Empty;

        /// <summary>
        /// 商品更新设置
        /// </summary>
        public string UpdatePro
        {
            get { return updatePro; }
            set { updatePro = value; }
        }

        private string jiaThis = string.Empty;

        /// <summary>
        /// JiaThis分享代码
        /// </summary>
        public string JiaThis
        {
            get { return jiaThis; }
            set { jiaThis = value; }
        }

        /// <summary>
        /// Defaults to 0, which is not a usable page size, so a new instance has no real page size
        /// until its values are loaded.
        /// </summary>
        private int pCount;

        /// <summary>
        /// 每页商品数
        /// </summary>
        public int PCount
        {
            get { return pCount; }
            set { pCount = value; }
        }

        private string closeContent = string.Empty;

        /// <summary>
        /// 关闭网站提示内容
        /// </summary>
        public string CloseContent
        {
            get { return closeContent; }
            set { closeContent = value; }
        }

        /// <summary>
        /// The key is held as plain text in a private field. Runtime serialization of this
        /// [Serializable] type includes private fields, so the key travels with every serialized
        /// copy.
        /// </summary>
        private string kdKey = string.Empty;

        /// <summary>
        /// 快递100 Key
        /// </summary>
        public string KdKey
        {
            get { return kdKey; }
            set { kdKey = value; }
        }
    }
}
