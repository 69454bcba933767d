/*
 * Two helpers for admin pages. DDLCreate holds a data source and the field names for item text and
 * value, and builds a bound DropDownList from them. SpecialPage.EasyTemplateBase reads typeKey
 * from the request and runs one maintenance task: deleting temporary images, backing up the
 * database to a timestamped .bak file, saving an uploaded backup, or truncating the log and
 * shrinking the database. Each task catches its own exceptions and returns a status message for
 * the caller to show. The backup paths are mapped relative to the current request, while the image
 * folders are mapped from the site root.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.IO;

namespace DALTELIX.PageClass
{
    #region 获得下拉列表数据
    /// <summary>
    /// 获得下拉列表数据类
    /// </summary>
    public class DDLCreate
    {
        /// <summary>
        /// The constructor only stores the text field name, the value field name and the data
        /// source; nothing is bound until GetDdlValue is called.
        /// </summary>
        public DDLCreate(string textValues, string selectValues, Object objs)
        {
            this.TextValue = textValues;
            this.SelectValue = selectValues;
            this.Obj = objs;
        }
        /// <summary>
        /// Name of the data field that supplies each item's value; it defaults to empty.
        /// </summary>
        private string selectValue = string.Empty;
        /// <summary>
        /// 选中值
        /// </summary>
        public string SelectValue
        {
            get { return selectValue; }
            set { selectValue = value; }
        }
        /// <summary>
        /// Name of the data field whose value is shown as each item's text.
        /// </summary>
        private string textValue = string.Empty;
        /// <summary>
        /// 显示再页面的值
        /// </summary>
        public string TextValue
        {
            get { return textValue; }
            set { textValue = value; }
        }
        /// <summary>
        /// Data source handed to DropDownList.DataSource, such as a DataTable or a list.
        /// </summary>
        private object obj = new object();
        public object Obj
        {
            get { return obj; }
            set { obj = value; }
        }
        #region 下拉列表获取
        /// <summary>
        /// 下拉列表获取
        /// </summary>
        /// <returns></returns>
        public DropDownList GetDdlValue()
        {
            // Each call returns a new control that belongs to no page, so the caller must add it
            // or copy its items; DataBind throws if the named fields are missing from the source.
            DropDownList dp = new DropDownList();
            dp.DataSource = Obj;
            dp.DataTextField = TextValue;
            dp.DataValueField = SelectValue;
            dp.DataBind();
            return dp;
        }
        #endregion
    }
    #endregion

    #region 特殊页面功能
    /// <summary>
    /// 特殊页面功能类
    /// </summary>
    public static partial class SpecialPage
    {
        #region 公用方法
        /// <summary>
        /// An unknown typeKey is returned unchanged as the response text; "foo", for example,
        /// returns "foo".
        /// </summary>
        public static string EasyTemplateBase(HttpContext context)
        {
            // The Request indexer searches the query string, form, cookies and server variables,
            // in that order.
            string str = context.Request["typeKey"].ToString();
            switch (str)
            {
                case "ClearPic": str = getEasyStringValue(); break;
                case "DBbf": str = getDBStringValue(); break;
                case "upload": str = getuploadStringValue(); break;
                case "DBclear": str = getclearStringValue(); break;
            }
            return str;
        }
        #endregion

        #region 数据库备份功能
        /// <summary>
        /// 数据库备份功能
        /// </summary>
        /// <returns></returns>
        private static string getDBStringValue()
        {
                string vl = "";
                // "../../DataBaseBackUp" is resolved two levels above the folder of the current
                // request.
                string ab = HttpContext.Current.Server.MapPath("../../DataBaseBackUp");
                // The yyyy-MM-dd-HH-mm-ss name has one-second precision, so two backups within the
                // same second get the same name.
                string fname = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
                try
                {
                    // If the mapped path is empty, all work is skipped and an empty message is
                    // returned.
                    if (ab != "")
                    {
                        // A file that already exists under that name produces the name-conflict
                        // message, and the database is not contacted.
                        if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("../../DataBaseBackUp/" + fname+".bak")))
                        {
                            vl = "<div class='talnera_jg'>数据库备份失败(名称重复)！</div>";
                        }
                        else
                        {
                            SqlConnection conn = new SqlConnection(DAL.SQLHelper.CONN_STRING);
                            SqlCommand cmd = new SqlCommand("use master;backup database @name to disk=@path;", conn);
                            conn.Open();
                            // After Open, conn.Database holds the database named in the connection
                            // string, and that name is passed as @name.
                            string c = conn.Database;
                            // The path is resolved on the web server but written by SQL Server, so
                            // the database server must reach this same path and be allowed to
                            // write there.
                            string mappath = System.Web.HttpContext.Current.Server.MapPath("../../DataBaseBackUp/" + fname + ".bak");
                            cmd.Parameters.AddWithValue("@name", c);
                            cmd.Parameters.AddWithValue("@path", mappath);
                            cmd.ExecuteNonQuery();
                            conn.Close();
                            vl = "备份成功。";
                        }
                    }
                }
                catch
                {
                    // Any exception, including a SQL error, becomes this generic message without
                    // details.
                    vl = "备份失败。";
                }
                return vl;
           
        }
        #endregion

        #region 数据库备份上传功能
        /// <summary>
        /// 数据库备份上传功能：把请求中上传的文件存入备份文件夹，以时间命名为 .bak
        /// </summary>
        /// <returns></returns>
        private static string getuploadStringValue()
        {
            string vl = "";
            string fname = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
            try
            {
                // Files[0] is the first uploaded file; if the request has no file, the index
                // throws and the catch reports failure.
                HttpPostedFile file = HttpContext.Current.Request.Files[0];
                // The file is stored under the same timestamp naming as backups, with a .bak
                // extension whatever its original name was.
                file.SaveAs(HttpContext.Current.Server.MapPath("../../DataBaseBackUp/" + fname + ".bak"));
                vl = "上传成功。";
            }
            catch
            {
                vl = "上传失败。";
            }
            return vl;
        }
        #endregion

        #region 数据库清理日志功能
        /// <summary>
        /// 数据库清理日志功能
        /// </summary>
        /// <returns></returns>
        private static string getclearStringValue()
        {
                string vl = "";
                try
                {
                        SqlConnection conn = new SqlConnection(DAL.SQLHelper.CONN_STRING);
                        // DUMP TRANSACTION WITH NO_LOG truncates the log without backing it up;
                        // the database name is read from the open connection, as in the backup.
                        SqlCommand cmd = new SqlCommand("use master;DUMP TRANSACTION @name WITH NO_LOG;", conn);
                        conn.Open();
                        string c = conn.Database;
                        cmd.Parameters.AddWithValue("@name", c);
                        cmd.ExecuteNonQuery();
                        // The shrink reuses the same connection and runs only if the truncation
                        // succeeded, because an exception jumps straight to the catch.
                        cmd = new SqlCommand("use master;DBCC SHRINKDATABASE(@name);", conn);
                        cmd.Parameters.AddWithValue("@name", c);
                        cmd.ExecuteNonQuery();
                        conn.Close();
                        vl = "清除成功。";
                }
                catch
                {
                    vl = "清除失败。";
                }
                return vl;
           
        }
        #endregion

        #region 图片清理功能
        /// <summary>
        /// 图片清理功能公用方法
        /// </summary>
        /// <returns></returns>
        private static int getDirectories(string path)
        {
                    // Only files directly inside path are scanned; subfolders are not searched.
                    string[] Files = Directory.GetFiles(path);
                    string foldername; //文件名称
                    int t = 0;  
                        if (Files.Length > 0)//如果存在文件
                        {
                            foreach (string dir in Files)
                            {
                                // path.Length + 1 skips the folder and its separator to take the
                                // first character of the file name; for example, path "C:\Pic" and
                                // file "C:\Pic\0abc.jpg" give "0".
                                foldername = dir.Substring((path.Length + 1), 1);

                                // Files whose names start with "0" are deleted, and t counts how
                                // many were removed.
                                if (foldername == "0")
                                {
                                    //如果文件名首字符等于0 ,则是临时文件，直接删除
                                    File.Delete(dir);
                                    t++;
                                }
                            }
                        }
                    return t;
               
        }
        /// <summary>
        /// 图片清理功能
        /// </summary>
        /// <returns></returns>
        private static string getEasyStringValue()
        {
            string str = "";
            try
            {
                
                        // If any folder is missing or a delete fails, the exception skips the
                        // remaining folders and the running total is lost, but files already
                        // deleted stay deleted.
                        int total = getDirectories(System.Web.HttpContext.Current.Server.MapPath("/Files/NormalPic"));
                        total += getDirectories(System.Web.HttpContext.Current.Server.MapPath("/Files/SmallPic"));
                        total += getDirectories(System.Web.HttpContext.Current.Server.MapPath("/Files/BrandBigPic"));
                        total += getDirectories(System.Web.HttpContext.Current.Server.MapPath("/Files/BigPic"));
                        total += getDirectories(System.Web.HttpContext.Current.Server.MapPath("/Files/StandarPic"));
                        total += getDirectories(System.Web.HttpContext.Current.Server.MapPath("/Files/BrandLogo"));
                        total += getDirectories(System.Web.HttpContext.Current.Server.MapPath("/Files/Gift"));
                        total += getDirectories(System.Web.HttpContext.Current.Server.MapPath("/Files/Links"));
                        total += getDirectories(System.Web.HttpContext.Current.Server.MapPath("/Files/Logo"));
                        total += getDirectories(System.Web.HttpContext.Current.Server.MapPath("/Files/OtherPic"));

                        // When nothing was deleted, the "no images to clean" message is returned
                        // instead of a count.
                        if (total > 0)
                        {
                            str = "恭喜你，清理成功！！共删除" + total + "个文件。";
                        }
                        else
                        {
                            str = "没有需要清除的图片。";
                        }

                
            }
            catch (Exception)
            {
                // Every failure is reported as a folder-permission problem, even when the cause is
                // a missing folder.
                str = "很抱歉，清理失败！！请联系服务器商修改文件夹的访问权限。";
            }
            return str;
            
        }
        #endregion
    }
    #endregion
}
