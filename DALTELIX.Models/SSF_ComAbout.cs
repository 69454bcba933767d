/*
 * Holds a company's name and its about-us text with an int id. The strings default to empty and
 * nothing is validated.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 公司信息类
    /// </summary>
    [Serializable]
    public class SSF_ComAbout
    {
        private int id;

        /// <summary>
        /// 公司信息Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string company = string.Empty;

        /// <summary>
        /// 公司名称
        /// </summary>
        public string Company
        {
            get { return company; }
            set { company = value; }
        }


        /// <summary>
        /// Free text of any length. No trimming or encoding is done here.
        /// </summary>
        private string aboutUs = string.Empty;

        /// <summary>
        /// 公司简介
        /// </summary>
        public string AboutUs
        {
            get { return aboutUs; }
            set { aboutUs = value; }
        }
    }
}
