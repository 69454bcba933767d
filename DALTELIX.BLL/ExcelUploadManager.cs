/*
 * Builds the product spreadsheet import and export on top of ExcelUpload and the current HTTP
 * response. The three import and read methods pass the file path and name straight to ExcelUpload.
 * WriteToCSV loads the product list from SSF_ProductService.GetProductListByExcel and streams it
 * to the browser as a CSV download. It writes the header line first, then one line per product,
 * and each line is assembled field by field through AddComma. All output goes to
 * HttpContext.Current.Response, so the export works only inside a web request and must be the only
 * thing written to that response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Data.Common;
using System.ServiceModel;
using DALTELIX.DAL;
using System.Web;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class ExcelUploadManager
    {
        /// <summary>
        /// 上传商品并返回成功和失败行列表
        /// </summary>
        /// <param name="file"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static int[] InsertProduct(string file, string filename)
        {
            return ExcelUpload.InsertProduct(file, filename);
        }

        /// <summary>
        /// Excel反馈给客户端
        /// </summary>
        /// <param name="file"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static DataTable GetDataTable(string file, string filename)
        {
            return ExcelUpload.InitializeComponent(file, filename);
        }

        /// <summary>
        /// 批量导入仅限淘宝格式Excel
        /// </summary>
        /// <param name="file"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static bool InsertProductTaoBao(string file, string filename)
        {
            return ExcelUpload.InsertProductTaoBao(file, filename);
        }

        /// <summary>
        /// 导出产品为淘宝 EXCEL格式
        /// </summary>
        public static void WriteToCSV()
        {
            List<SSF_Product> productList = SSF_ProductService.GetProductListByExcel() as List<SSF_Product>;
            // The yyMMddHHmm stamp only goes down to the minute, so two exports started in the
            // same minute get the same file name.
            string csvName = "product" + DateTime.Now.ToString("yyMMddHHmm") + ".csv";
            string dispositionHeader = "attachment; filename=" + csvName;

            // Clearing the buffered content and headers first means the download contains only the
            // lines written below.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ClearHeaders();
            HttpContext.Current.Response.ClearContent();
            HttpContext.Current.Response.AddHeader("content-disposition", dispositionHeader);
            HttpContext.Current.Response.ContentType = "text/csv";
            HttpContext.Current.Response.AddHeader("Pragma", "public");
            WriteColumnName();
            foreach (SSF_Product product in productList)
            {
                WriteProductRow(product);
            }
           
            // Ends the response after the last row, so no page markup is appended to the file.
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Builds one product line. Each AddComma call appends a value and then a comma and a
        /// space, so the order of the calls is the column order and has to line up with the header
        /// from WriteColumnName. Most columns are fixed constants; only the name, price, stock,
        /// description and number come from the product.
        /// </summary>
        private static void WriteProductRow(SSF_Product product)
        {
            StringBuilder sb = new StringBuilder();
            AddComma(product.ProName, sb);//宝贝名称
            AddComma("0", sb);//宝贝类目
            AddComma("", sb);//店铺类目
            AddComma("0", sb);//新旧程度
            AddComma("", sb);//省
            AddComma("", sb);//城市
            AddComma("b", sb);//出售方式
            AddComma(product.MainPrice.ToString(), sb);//宝贝价格
            AddComma("0", sb);//加价幅度
            AddComma(product.Stocks.ToString(), sb);//宝贝数量
            AddComma("7", sb);//有效期
            AddComma("2", sb);//运费承担方式
            AddComma("0", sb);//平邮
            AddComma("0", sb);//EMS
            AddComma("0", sb);//快递
            AddComma("", sb);//付款方式
            AddComma("", sb);//支付宝
            AddComma("0", sb);//发票
            AddComma("0", sb);//保修
            AddComma("1", sb);//自动重发
            AddComma("0", sb);//放入仓库
            AddComma("0", sb);//橱窗推荐
            AddComma("", sb);//开始时间
            AddComma("", sb);//心情故事
            sb.Length--;//去掉分隔符后的空格，使引号位于字段开头
            // The description is the only field wrapped in double quotes, with any inner quote
            // doubled, so commas inside it survive. For example, say "hi" is written as "say
            // ""hi""", followed by a comma and a space.
            sb.Append("\"" + product.ProContent.ToString().Replace("\"", "\"\"") + "\", ");//宝贝描述
            AddComma("", sb);//宝贝图片
            AddComma("", sb);//宝贝属性
            AddComma("", sb);//团购价格
            AddComma("", sb);//最小起定量
            AddComma("", sb);//邮费模版ID
            AddComma("0", sb);//会员打折
            AddComma("0", sb);//修改时间
            AddComma("", sb);//上传状态
            AddComma("", sb);//图片状态
            AddComma("200", sb);//返点比例
            AddComma("", sb);//新图片
            AddComma("", sb);//视频
            AddComma("0", sb);//销售属性组合
            AddComma("", sb);//用户输入ID串
            AddComma("", sb);//用户输入名_值对
            AddComma("", sb);//商家编码
            AddComma("|", sb);//销售属性别名
            AddComma("|", sb);//代充类型
            AddComma(product.Number.ToString(), sb);//宝贝编号
            AddComma("", sb);//数字ID
            AddComma("0", sb);//卡券相关
            AddComma("", sb);//商品基本信息
            HttpContext.Current.Response.Write(sb.ToString());
            HttpContext.Current.Response.Write(Environment.NewLine);
        }

        /// <summary>
        /// 增加属性内容，替换原有逗号
        /// </summary>
        /// <param name="value"></param>
        /// <param name="stringBuilder"></param>
        private static void AddComma(string value, StringBuilder stringBuilder)
        {
            stringBuilder.Append(value.Replace(',', ' '));
            stringBuilder.Append(", ");
        }

        /// <summary>
        /// 列名
        /// </summary>
        private static void WriteColumnName()
        {
            string columnName = "宝贝名称,宝贝类目,店铺类目,新旧程度,省,城市,出售方式,宝贝价格,加价幅度,宝贝数量,有效期,运费承担,平邮,EMS,快递,付款方式,支付宝,发票,保修,自动重发,放入仓库,橱窗推荐,开始时间,心情故事,宝贝描述,宝贝图片,宝贝属性,团购价,最小团购件数,邮费模版ID,会员打折,修改时间,上传状态,图片状态,返点比例,新图片,视频,销售属性组合,用户输入ID串,用户输入名-值对,商家编码,销售属性别名,代充类型,宝贝编号,数字ID,卡券相关,商品基本信息";
            HttpContext.Current.Response.Write(columnName);
            HttpContext.Current.Response.Write(Environment.NewLine);
        }
    }
}
