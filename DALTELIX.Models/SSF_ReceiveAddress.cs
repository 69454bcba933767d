/*
 * Holds one saved delivery address for a member: the member's string UserId, the receiver's name,
 * street address, phone, zip code and email, when it was added, and separate province, city and
 * area codes. All text starts as string.Empty, so unset fields read as empty instead of null. No
 * formats are checked for phone, zip code, email or the region codes; the setters store what they
 * get.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 收货地址类
    /// </summary>
    [Serializable]
    public class SSF_ReceiveAddress
    {
        private int id;

        /// <summary>
        /// 地址Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// A string, matching SSF_ProReview.UserId and SSF_ProReviewReplay.UserId rather than an
        /// int.
        /// </summary>
        private string userId = string.Empty;

        /// <summary>
        /// 会员Id
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        private string receiveName = string.Empty;

        /// <summary>
        /// 收货人
        /// </summary>
        public string ReceiveName
        {
            get { return receiveName; }
            set { receiveName = value; }
        }

        private string address = string.Empty;

        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        private string phone = string.Empty;

        /// <summary>
        /// 电话
        /// </summary>
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        /// <summary>
        /// Kept as text, so leading zeros are preserved, which an integer field would drop.
        /// </summary>
        private string zipCode = string.Empty;

        /// <summary>
        /// 邮编
        /// </summary>
        public string ZipCode
        {
            get { return zipCode; }
            set { zipCode = value; }
        }

        private string email = string.Empty;

        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        /// <summary>
        /// Defaults to DateTime.Now when the object is built, so an address never given ReDate
        /// records its construction time in local time.
        /// </summary>
        private DateTime reDate = DateTime.Now;

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime ReDate
        {
            get { return reDate; }
            set { reDate = value; }
        }

        /// <summary>
        /// The three codes are independent strings; nothing here checks that CityCode belongs to
        /// ProvinceCode or AreaCode to CityCode.
        /// </summary>
        private string provinceCode = string.Empty;

        /// <summary>
        /// 省份编码
        /// </summary>
        public string ProvinceCode
        {
            get { return provinceCode; }
            set { provinceCode = value; }
        }

        private string cityCode = string.Empty;

        /// <summary>
        /// 城市编码
        /// </summary>
        public string CityCode
        {
            get { return cityCode; }
            set { cityCode = value; }
        }

        private string areaCode = string.Empty;

        /// <summary>
        /// 地区编码
        /// </summary>
        public string AreaCode
        {
            get { return areaCode; }
            set { areaCode = value; }
        }
    }
}
