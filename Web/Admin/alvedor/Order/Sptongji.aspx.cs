/*
 * Builds three bar charts of paid-order totals, summing Price over SSF_OrderForm rows with
 * ZFState=1 and dividing each sum by 100. The charts cover the last seven days, each day of a
 * chosen year and month, and each month of a chosen year. Page_Load runs only on the first
 * request, and only when there is a referrer and a pageIndex parameter. It fills the year and
 * month dropdowns and then draws all three charts. The two query buttons redraw the charts from
 * the current dropdown selections, and the three test buttons draw one chart each into dg.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ZedGraph;
using System.Collections.Generic;

public partial class Admin_alvedor_Order_Sptongji : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A request with no referrer is redirected back to the default page and never reaches
            // the chart code.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            else
            {


                // Without pageIndex, only the resize script is registered. Its message is fetched
                // while the hidden field is still empty; the field is then set to "p". The early
                // return skips dropdown binding and drawing.
                if (Request["pageIndex"] == null)
                {
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (this.hidOtherContrl.Value == "" ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("销售统计分析") : "") + "','Sptongji');</script>");
                    this.hidOtherContrl.Value = "p";

                    return;
                }

                List<int> listyear = new List<int>();
                List<int> listmon = new List<int>();
                // Six years, newest first: with current year Y the list is Y, Y-1, …, Y-5, so
                // txtYear starts on Y.
                for (int i = 0; i <= 5; i++)
                {
                    listyear.Add(DateTime.Now.Year - i);
                }


                this.txtYear.DataSource = listyear;
                this.txtYear.DataBind();

                for (int i = 1; i <= 12; i++)
                {
                    listmon.Add(i);
                }

                this.Mons.DataSource = listmon;
                this.Mons.DataBind();
                // Only the month is preselected; both year dropdowns default to their first item,
                // the current year.
                this.Mons.SelectedValue = DateTime.Now.Month.ToString();



                List<int> listyear1 = new List<int>();
                for (int i = 0; i <= 5; i++)
                {
                    listyear1.Add(DateTime.Now.Year - i);
                }
                this.dlYear.DataSource = listyear1;
                this.dlYear.DataBind();
                this.year.Text = this.txtYear.SelectedValue + "年";
                this.mon.Text = this.Mons.SelectedValue + "月";


                // The drawing must come after binding, because DrawBar1 reads txtYear and Mons and
                // DrawBar2 reads dlYear.
                DrawBar();
                DrawBar1();
                DrawBar2();
            }


        }
    }

    #region 柱状图
    /// <summary>
    /// Plots the seven daily totals from GetAllPrice at x = 0..6, with y = sum / 100, so 12345
    /// becomes 123.45. The label for row i is today minus (7 - i - 1) days: row 0 is six days ago
    /// and row 6 is today. This matches the oldest-first row order.
    /// </summary>
    private void DrawBar()
    {
        DataTable dt = GetAllPrice();

        dg.Type = AnalyticsType4.Bar;
        dg.Title = "";
        dg.XAxisTitle = "";
        dg.YAxisTitle = "";
        dg.LabelList.Add("人数");

        Random random = new Random();
        PointPairList list = new PointPairList();



        for (int i = 0; i < dt.Rows.Count; i++)
        {
            double x = i;
            double y = Convert.ToDouble(dt.Rows[i]["price"]) / 100;
            list.Add(x, y);
            dg.NameList.Add(DateTime.Now.AddDays(-(dt.Rows.Count) + i + 1).ToString("MM-dd"));
        }
        dg.DataSource.Add(list);
    }

    /// <summary>
    /// One bar per day of the selected month from GetYearAllPrice, labelled 1 to the number of
    /// days, with y = sum / 100.
    /// </summary>
    private void DrawBar1()
    {
        DataTable dt = this.GetYearAllPrice();
        dg1.Type = AnalyticsType2.Bar;
        dg1.Title = "";
        dg1.XAxisTitle = "";
        dg1.YAxisTitle = "";
        dg1.LabelList.Add("人数");

        Random random = new Random();
        PointPairList list = new PointPairList();



        for (int i = 0; i < dt.Rows.Count; i++)
        {
            double x = i;
            double y = Convert.ToDouble(dt.Rows[i]["price"]) / 100;
            list.Add(x, y);
            dg1.NameList.Add((i + 1).ToString());
        }
        dg1.DataSource.Add(list);
    }


    /// <summary>
    /// Twelve bars, one per month of the dlYear year from GetYPrice, labelled 1..12.
    /// </summary>
    private void DrawBar2()
    {
        DataTable dt = this.GetYPrice();
        dg2.Type = AnalyticsType4.Bar;
        dg2.Title = "";
        dg2.XAxisTitle = "";
        dg2.YAxisTitle = "";
        dg2.LabelList.Add("人数");

        Random random = new Random();
        PointPairList list = new PointPairList();



        for (int i = 0; i < dt.Rows.Count; i++)
        {
            double x = i;
            double y = Convert.ToDouble(dt.Rows[i]["price"]) / 100;
            list.Add(x, y);
            dg2.NameList.Add((i + 1).ToString());
        }
        dg2.DataSource.Add(list);
    }
    #endregion
    #region 饼状图
    /// <summary>
    /// Fills dg with fixed values, not queried data. The loop runs i = 6 down to 0, pairing value
    /// i+1 with the date i days ago, so six days ago gets 7 and today gets 1.
    /// </summary>
    private void DrawPie()
    {
        dg.Type = AnalyticsType4.Pie;
        dg.Title = "用户访问饼图";

        Random ran = new Random();
        for (int i = 6; i >= 0; i--)
        {
            dg.ScaleData.Add((i + 1));
            dg.NameList.Add(DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd"));

        }

    }
    #endregion


    #region 曲线图
    /// <summary>
    /// Three series of five random points (x = 0..4, y in [0,100)), named "0", "1" and "2".
    /// </summary>
    private void DrawLine()
    {
        dg.Type = AnalyticsType4.Line;
        dg.Title = "用户访问曲线图";
        dg.XAxisTitle = "月份";
        dg.YAxisTitle = "用户访问数量";

        Random ran = new Random();
        for (int i = 0; i < 3; i++)
        {
            PointPairList list1 = new PointPairList();
            for (double j = 0; j < 5; j++)
            {
                double y = ran.NextDouble() * 100;
                list1.Add(j, y);

            }
            dg.DataSource.Add(list1);
            dg.NameList.Add(i.ToString());
        }
    }
    #endregion



    /// <summary>
    /// Each test button draws a single chart into dg.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        DrawPie();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        DrawBar();
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        DrawLine();
    }
    protected void btnQuerys_Click(object sender, EventArgs e)
    {

    }


    /// <summary>
    /// 通过sql获取一周支付信息
    /// </summary>
    /// <returns></returns>
    private DataTable GetAllPrice()
    {

        DataTable dt = new DataTable();
        dt.Columns.Add("price", typeof(decimal));

        for (int i = 6; i >= 0; i--)
        {
            DataRow dr = dt.NewRow();
            string sql = "select sum(Price) from dbo.SSF_OrderForm where ZFState=1 ";
            if (i == 0)
            {
                sql = sql + "and AddDate between getdate()-1 and getdate() ";
            }
            else
            {
                sql = sql + "and AddDate between getdate()-" + (i + 1) + " and getdate()-" + i;
            }

            DataTable dt1 = DALTELIX.DAL.DBHelper.GetDataSet(sql);
            // SUM yields NULL when no paid orders fall in the window, so the row gets 0 instead.
            if (dt1.Rows[0][0] != System.DBNull.Value && dt1.Rows[0][0].ToString() != "")
            {

                dr["price"] = Convert.ToDecimal(dt1.Rows[0][0]);
            }
            else
            {
                dr["price"] = 0.00m;
            }
            dt.Rows.Add(dr);
        }
        return dt;
    }

    private DataTable GetYPrice()
    {

        DataTable dt = new DataTable();
        dt.Columns.Add("price", typeof(decimal));
        int yearValue;
        // If the selected value does not parse, yearValue is 0 and the queries use year "0".
        int.TryParse(this.dlYear.SelectedValue, out yearValue);
        string year = yearValue.ToString();
        // Each month runs from its first day to the next month's first day, for example 'Y-3-1' to
        // 'Y-4-1'. December instead ends at 'Y+1-1-1'.
        for (int i = 1; i <= 12; i++)
        {
            DataRow dr = dt.NewRow();
            string sql = "select sum(Price) from dbo.SSF_OrderForm where ZFState=1 ";
            if (i != 12)
            {
                sql = sql + "and AddDate between '" + year + "-" + i + "-1' and '" + year + "-" + (i + 1) + "-1'";
            }
            else
            {
                sql = sql + "and AddDate between '" + year + "-12-1' and '" + (Convert.ToInt32(year) + 1) + "-1-1'";
            }

            DataTable dt1 = DALTELIX.DAL.DBHelper.GetDataSet(sql);
            if (dt1.Rows[0][0] != System.DBNull.Value && dt1.Rows[0][0].ToString() != "")
            {

                dr["price"] = Convert.ToDecimal(dt1.Rows[0][0]);
            }
            else
            {
                dr["price"] = 0.00m;
            }
            dt.Rows.Add(dr);
        }
        return dt;
    }


    /// <summary>
    /// 通过sql获取月收益
    /// </summary>
    /// <returns></returns>
    private DataTable GetYearAllPrice()
    {

        DataTable dt = new DataTable();
        dt.Columns.Add("price", typeof(decimal));

        // The year-month string parses to the first day of that month. The difference to one month
        // later gives the day count: 30 for April, and 29 for a leap-year February.
        DateTime startDate = Convert.ToDateTime(this.txtYear.SelectedValue + "-" + this.Mons.SelectedValue);
        string date1 = startDate.Year + "-" + startDate.Month;

        TimeSpan span;
        span = startDate.AddMonths(1) - startDate;
        // Day i covers day i+1 to day i+2 of the month. The last day ends on the first of the next
        // month instead, so for April i=29 gives 'Y-4-30' to 'Y-5-1'.
        for (int i = 0; i < span.Days; i++)
        {
            DataRow dr = dt.NewRow();
            string sql = "select sum(Price) from dbo.SSF_OrderForm where ZFState=1 ";

            if (this.Mons.SelectedValue != "12")
            {
                if (i != span.Days - 1)
                {
                    sql = sql + "and AddDate between '" + date1 + "-" + (i + 1) + "' and '" + date1 + "-" + (i + 2) + "'";
                }
                else
                {
                    sql = sql + "and AddDate between '" + date1 + "-" + (i + 1) + "' and '" + startDate.Year + "-" + (Convert.ToInt32(this.Mons.SelectedValue) + 1) + "-1'";
                }
            }
            else
            {
                // For December, the last day's window ends on January 1 of the following year.
                if (i != span.Days - 1)
                {
                    sql = sql + "and AddDate between '" + date1 + "-" + (i + 1) + "' and '" + date1 + "-" + (i + 2) + "'";
                }
                else
                {
                    sql = sql + "and AddDate between '" + date1 + "-" + (i + 1) + "' and '" + (Convert.ToInt32(this.txtYear.SelectedValue) + 1) + "-01-1'";
                }
            }


            DataTable dt1 = DALTELIX.DAL.DBHelper.GetDataSet(sql);
            // A NULL sum, meaning no paid orders that day, is recorded as 0.
            if (dt1.Rows[0][0] != System.DBNull.Value && dt1.Rows[0][0].ToString() != "")
            {

                dr["price"] = Convert.ToDecimal(dt1.Rows[0][0]);
            }
            else
            {
                dr["price"] = 0.00m;
            }
            dt.Rows.Add(dr);
        }
        return dt;
    }
    /// <summary>
    /// Redraws all three charts from the current dropdown values, then refreshes the year and month
    /// labels.
    /// </summary>
    protected void btn_Click(object sender, EventArgs e)
    {
        DrawBar();
        DrawBar1();
        DrawBar2();

        this.year.Text = this.txtYear.SelectedValue + "年";
        this.mon.Text = this.Mons.SelectedValue + "月";
    }
    /// <summary>
    /// Does the same as btn_Click: redraws all three charts and updates the labels.
    /// </summary>
    protected void btn2_Click(object sender, EventArgs e)
    {

        DrawBar();
        DrawBar1();
        DrawBar2();
        this.year.Text = this.txtYear.SelectedValue + "年";
        this.mon.Text = this.Mons.SelectedValue + "月";
    }
}
