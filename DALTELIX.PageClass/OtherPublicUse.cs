/*
 * Exports a Repeater's rendered HTML as an Excel download by writing it straight into the current
 * response.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.IO;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 导出Excel公用类
    /// </summary>
    public class OtherPublicUse
    {
        /// <summary>
        /// hdpart and ftpart are written raw around the rendered rows, for example the opening and
        /// closing table tags, and fname is given a .xls extension to form the download name.
        /// </summary>
        public void ListOurput(Repeater repeaterName, string fname, string hdpart, string ftpart)
        {
            System.IO.StringWriter stringWrite = new System.IO.StringWriter();
            System.Web.UI.HtmlTextWriter htmlWrite = new System.Web.UI.HtmlTextWriter(stringWrite);
            repeaterName.RenderControl(htmlWrite);
            // The repeater is rendered before this step, and Clear then discards any page output
            // buffered so far, so the download holds only the export.
            System.Web.HttpContext.Current.Response.Clear();
            // The content is HTML labelled with an Excel MIME type, so the browser hands it to
            // Excel as a spreadsheet.
            System.Web.HttpContext.Current.Response.ContentType = "application/vnd.ms-excel";
            System.Web.HttpContext.Current.Response.Charset = "utf-8";
            System.Web.HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + fname + ".xls");
            System.Web.HttpContext.Current.Response.Write(hdpart);
            System.Web.HttpContext.Current.Response.Output.Write(stringWrite.ToString());
            System.Web.HttpContext.Current.Response.Write(ftpart);
            // End stops page processing by throwing ThreadAbortException, so nothing further is
            // appended and caller code after this call does not run.
            System.Web.HttpContext.Current.Response.End();
        }
    }
}
