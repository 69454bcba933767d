/*
 * Extra product pictures through SSF_OtherPicService: add one picture, delete all pictures of a
 * product, or list them by product number.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 商品相关图片业务逻辑，调用SSF_OtherPicService
    /// </summary>
    public static class SSF_OtherPicManager
    {
        public static SSF_OtherPic AddSSF_OtherPic(SSF_OtherPic sSF_OtherPic)
        {
            return SSF_OtherPicService.AddSSF_OtherPic(sSF_OtherPic);
        }

        /// <summary>
        /// 删除某商品(商品编号)的全部相关图片
        /// </summary>
        public static void DeleteSSF_OtherPicByProId(string id)
        {
            // id here is the product number string, the same key that GetSSF_OtherPicsByProNumber
            // uses, not a picture Id.
            SSF_OtherPicService.DeleteSSF_OtherPicByProId(id);
        }

        /// <summary>
        /// 根据商品编号取得相关图片
        /// </summary>
        public static IList<SSF_OtherPic> GetSSF_OtherPicsByProNumber(string pronumber)
        {
            return SSF_OtherPicService.GetSSF_OtherPicsByProNumber(pronumber);
        }
    }
}
