/*
 * Carries one brand's data as a serializable set of get/set properties over private fields, with
 * no logic or validation of its own. Every string field starts as an empty string rather than
 * null, so code can call string members on a freshly built instance. The int fields start at 0.
 * The Serializable attribute lets runtime serializers write the private fields, so renaming or
 * retyping a field changes the serialized form.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 品牌类
    /// </summary>
    [Serializable]
    public class SSF_Brand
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

        private string brandName=string.Empty;

        /// <summary>
        /// 品牌名
        /// </summary>
        public string BrandName
        {
            get { return brandName; }
            set { brandName = value; }
        }

        /// <summary>
        /// Sort key stored exactly as given. Nothing here orders brands or stops two brands from
        /// sharing a value.
        /// </summary>
        private int orderId;

        /// <summary>
        /// 排序
        /// </summary>
        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }


        private string introduction = string.Empty;

        /// <summary>
        /// 品牌介绍
        /// </summary>
        public string Introduction
        {
            get { return introduction; }
            set { introduction = value; }
        }

        private string logo = string.Empty;

        /// <summary>
        /// 品牌LOGO
        /// </summary>
        public string Logo
        {
            get { return logo; }
            set { logo = value; }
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


        private string description = string.Empty;

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }


        /// <summary>
        /// Zero until set, because ints default to 0. No check ties it to an existing area.
        /// </summary>
        private int areaId;
        /// <summary>
        /// 品牌地区id
        /// </summary>
        public int AreaId
        {
            get { return areaId; }
            set { areaId = value; }
        }

        private int kindId;
        /// <summary>
        /// 品牌类型
        /// </summary>
        public int KindId
        {
            get { return kindId; }
            set { kindId = value; }
        }

        /// <summary>
        /// Kept separate from KindId. Both are independent ints, and nothing here links or checks
        /// them.
        /// </summary>
        private int selfDefKind;
        /// <summary>
        /// 自定品牌类型
        /// </summary>
        public int SelfDefKind
        {
            get { return selfDefKind; }
            set { selfDefKind = value; }
        }

        private string trait = string.Empty;
        /// <summary>
        /// 品牌特征
        /// </summary>
        public string Trait
        {
            get { return trait; }
            set { trait = value; }
        }

        /// <summary>
        /// Initialized with an empty literal, which is the same starting value that string.Empty
        /// gives the other fields.
        /// </summary>
        private string fY_Big = "";

        /// <summary>
        /// 品牌辐射范围
        /// </summary>
        public string FY_Big
        {
            get { return fY_Big; }
            set { fY_Big = value; }
        }
    }
}
