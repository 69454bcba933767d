/*
 * Exposes four product listings for member pages by forwarding each call to the Pattern_MemberDAL
 * ProductService unchanged. No filtering, caching or checks happen here; the lists come back
 * exactly as the service builds them.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL.Pattern_MemberDAL;

namespace DALTELIX.BLL.Pattern_Member
{
    public static class ProductManager
    {
        public static IList<SSF_Product> GetHotXProduct()
        {
            return ProductService.GetHotXProduct();
        }

        public static IList<SSF_Product> GetGoodProduct()
        {
            return ProductService.GetGoodProduct();
        }

        public static IList<SSF_Product> GetNewProduct()
        {
            return ProductService.GetNewProduct();
        }

        public static IList<SSF_Product> GetHotPProduct()
        {
            return ProductService.GetHotPProduct();
        }
    }
}
