/*
 * Counts member registrations in the SSF_Member table and hands the counts to dg, dg1 and dg2 as
 * ZedGraph point lists, for three ranges: the last seven days, each day of a chosen month, and
 * each month of a chosen year. Each Get method runs one count query per day or month through
 * DBHelper.GetDataSet and returns a one-column table, and the matching Draw method turns each row
 * into a point and a name. The year and month dropdowns must be bound before drawing, because
 * GetYearAllPrice and GetYPrice read their selected values. The buttons redraw some or all of the
 * ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZedGraph;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.DAL;
using System.Data.SqlTypes;
using System.Collections.Generic;

public partial class Admin_alvedor_Member_kutongji : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A first request with no referring page is sent back to the admin default page and
            // nothing is bound or drawn.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            // Without pageIndex the page only registers the resize script and ends; the message
            // from GetAdminMessage is passed only while hidOtherContrl is still empty, and setting
            // it to "p" stops later requests from passing it again.
            if (Request["pageIndex"] == null)
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("会员分析统计") : "") + "','kutongji');</script>");
                hidOtherContrl.Value = "p";
                return;
            }

            List<int> yearlist = new List<int>();
            List<int> monlist = new List<int>();
            // Offers the current year and the five before it, newest first, so after binding the
            // first entry, the current year, is what SelectedValue returns.
            for (int i = 0; i <= 5; i++)
            {
                yearlist.Add(DateTime.Now.Year - i);
            }
            this.txtYear.DataSource = yearlist;
            this.txtYear.DataBind();

            for (int i = 1; i <= 12; i++)
            {
                monlist.Add(i);
            }
            this.Mons.DataSource = monlist;
            this.Mons.DataBind();
            //选中当前月份
            this.Mons.SelectedValue = System.DateTime.Now.Month.ToString();
            //年下拉框
            List<int> yearlist1 = new List<int>();
            for (int i = 0; i <= 5; i++)
            {
                yearlist1.Add(DateTime.Now.Year - i);
            }
            this.dlYear.DataSource = yearlist1;
            this.dlYear.DataBind();

            //统计年月查询
            this.year.Text = this.txtYear.SelectedValue + "年";
            this.mon.Text = this.Mons.SelectedValue + "月";

            DrawBar();//按最近七天统计
            DrawBar1();//按所选年月逐日统计
            DrawBar2();//按所选年逐月统计
        }
    }
    
    //按最近七天统计方法
    private void DrawBar()
    {
        DataTable dt = GetAllPrice();
        this.dg.Type = AnalyticsType1.Bar;
        this.dg.Title = "";
        this.dg.XAxisTitle = "";
        this.dg.YAxisTitle = "";
        this.dg.LabelList.Add("人数");

        PointPairList list = new PointPairList();
        // Row i is dated by counting back from today: with 7 rows, row 0 is named six days ago and
        // row 6 today, matching the oldest-first order of GetAllPrice.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int pages = 1;
            int memeCount = System.Convert.ToInt32(dt.Rows[i]["RegDate"]);
            list.Add(pages, memeCount);
            this.dg.NameList.Add(System.DateTime.Now.AddDays(-(dt.Rows.Count - i-1)).ToString("MM-dd"));
        }
        this.dg.DataSource.Add(list);
    }

    //按所选年月逐日统计方法
    private void DrawBar1()
    {
        DataTable dt = GetYearAllPrice();
        this.dg1.Type = AnalyticsType1.Bar;
        this.dg1.Title = "";
        this.dg1.XAxisTitle = "";
        this.dg1.YAxisTitle = "";
        this.dg1.LabelList.Add("人数");

        PointPairList list = new PointPairList();
        // The x value is the zero-based row index while the name is one-based, so the bar at x = 0
        // is named day or month "1".
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            double pg = i;
            double label = System.Convert.ToDouble(dt.Rows[i]["RegDate"]);
            list.Add(pg, label);
            dg1.NameList.Add((i + 1).ToString());//给每个柱形图添加名称
        }
        this.dg1.DataSource.Add(list);
    }


    //按所选年逐月统计方法
    private void DrawBar2()
    {
        DataTable dt = GetYPrice();
        this.dg2.Type = AnalyticsType1.Bar;
        this.dg2.Title = "";
        this.dg2.XAxisTitle = "";
        this.dg2.YAxisTitle = "";
        this.dg2.LabelList.Add("人数");


        PointPairList list = new PointPairList();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            double pg = i;
            double label = System.Convert.ToDouble(dt.Rows[i]["RegDate"]);
            list.Add(pg, label);
            dg2.NameList.Add((i + 1).ToString());//给每个柱形图添加名称
        }
        this.dg2.DataSource.Add(list);
    }


    protected void Button1_Click(object sender, EventArgs e)
    {
        this.DrawPie();
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        this.DrawBar();//按最近七天统计
    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        this.DrawLine();
    }
    private void DrawPie()
    {
        this.dg.Type = AnalyticsType1.Pie;
        this.dg.Title = "用户访问饼图";

        // Gives the day six days ago the value 7 and today the value 1, with names in yyyy-MM-dd
        // form.
        for (int i = 6; i >= 0; i--)
        {
            this.dg.ScaleData.Add(1 + i);//这是给饼图添加元素
            this.dg.NameList.Add(System.DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd"));
        }
    }
    private void DrawLine()
    {
        this.dg.Type = AnalyticsType1.Line;
        this.dg.Title = "用户访问曲线图";
        this.dg.XAxisTitle = "月份";
        this.dg.YAxisTitle = "用户访问数量";
        Random rdm = new Random();
        // Builds three series of five points each, with x running 0 to 4 and y a random value from
        // 0 up to 1000; the series are named "0", "1" and "2".
        for (int k = 0; k < 3; k++)//这里添加三个集合，表示下图中的3条曲线
        {
            PointPairList list = new PointPairList();
            for (int i = 0; i < 5; i++)
            {
                double pg = i;			//这里模拟了横坐标的值，都是递增数字。
                double val = rdm.NextDouble() * 1000;//这里是模拟数据
                list.Add(pg, val);
            }
            this.dg.DataSource.Add(list);//给每条曲线添加横纵坐标
            this.dg.NameList.Add(k.ToString());//这里是给这条曲线加个名称
        }
    }
    protected void btnQuerys_Click(object sender, EventArgs e)
    {
        
    }


    /// <summary>
    /// 按最近七天函数
    /// </summary>
    private DataTable GetAllPrice()
    {
        DataTable prices = new DataTable();
        prices.Columns.Add("RegDate", typeof(System.Int32));//新添数据项 指定类型int 

        // Loops from six days back down to today, so rows come out oldest first. For i = 6 the
        // window is getdate()-7 to getdate()-6; for i = 0 it is the last 24 hours, getdate()-1 to
        // getdate().
        for (int i = 6; i >= 0; --i)
        {
            DataRow dr = prices.NewRow();

            string sql = "select count(Id) from SSF_Member ";
            if (i == 0)
            {
                sql += "where RegDate between getdate()-1 and getdate() ";
            }
            else
            {
                sql += "where RegDate between getdate()-" + (i + 1) + " and getdate()-" + (i);
            }

            DataTable memecounts = DBHelper.GetDataSet(sql);

            // When the count is null or empty the row is still added, with its RegDate cell left
            // null, so the table always has exactly seven rows.
            if (memecounts.Rows[0][0] != DBNull.Value && memecounts.Rows[0][0].ToString() != "")
            {
                dr["RegDate"] = System.Convert.ToInt32(memecounts.Rows[0][0]);//给每天添加数量
            }
            prices.Rows.Add(dr);
        }
        return prices;//返回最近七天的数据
    }

    /// <summary>
    /// 按年月函数
    /// </summary>
    //获的选择年显示 月数据
    private DataTable GetYPrice()
    {
        DataTable prices = new DataTable();
        prices.Columns.Add("RegDate", typeof(System.Int32));//新添数据项 指定类型int 
        // Converting to int and back keeps only a numeric year; a non-numeric selection throws
        // here before any query runs.
        string year = Convert.ToInt32(this.dlYear.SelectedValue).ToString();
        for (int i = 1; i <= 12; i++)
        {
            DataRow dr = prices.NewRow();

            string sql = "select count(Id) from SSF_Member ";

            // Each month runs from its first day to the first day of the next month, as in
            // '2023-3-1' to '2023-4-1'; December needs its own case so the end rolls over to the
            // next year, '2023-12-1' to '2024-1-1'.
            if (i != 12)
            {
                sql += "where RegDate between '"+year+"-" + i + "-1' and '"+ year + "-" + (i + 1) + "-1'";
            }
            else
            {
                sql += "where RegDate between '" + year + "-12-1' and '" + (Convert.ToInt32(year) + 1).ToString() + "-1-1'";
            }

            DataTable memecounts = DBHelper.GetDataSet(sql);

            if (memecounts.Rows[0][0] != DBNull.Value && memecounts.Rows[0][0].ToString() != "")
            {
                dr["RegDate"] = System.Convert.ToInt32(memecounts.Rows[0][0]);//给每个月添加数量
            }
            prices.Rows.Add(dr);
        }
        return prices;//返回各个月份的数据
    }

    /// <summary>
    /// 按年月逐日函数
    /// </summary>
    //按所选月份切换 天数
    private DataTable GetYearAllPrice()
    {
        DataTable prices = new DataTable();
        prices.Columns.Add("RegDate", typeof(System.Int32));//新添数据项 指定类型int 

        int yearValue = Convert.ToInt32(this.txtYear.SelectedValue);
        int monValue = Convert.ToInt32(this.Mons.SelectedValue);
        // sy holds the year and month with no day, such as "2024-2", which Convert.ToDateTime
        // reads as the first of that month.
        string sy = yearValue + "-" + monValue;

        // The gap between the first of this month and the first of the next gives the month
        // length, so 2024-2 gives 29 rows and 2023-2 gives 28.
        TimeSpan ts = Convert.ToDateTime(sy).AddMonths(1) - Convert.ToDateTime(sy);

        for (int i = 0; i < ts.Days; ++i)
        {
            DataRow dr = prices.NewRow();

            string sql = "select count(Id) from SSF_Member ";
            //当月份不为12月时
            if (this.Mons.SelectedValue != "12")
            {
                //月运算
                if (i != ts.Days-1)
                {
                    sql += "where RegDate between '" + sy + "-" + (i+1) + "' and '" + sy + "-"+(i+2)+"'";
                }
                else
                {
                    sql += "where RegDate between '" + sy + "-" + (i+1) + "' and '" + yearValue + "-"+(monValue+1).ToString()+"-1'";
                }
            }
            else
            {
                //月运算
                if (i != ts.Days - 1)
                {
                    sql += "where RegDate between '" + sy + "-" + (i + 1) + "' and '" + sy + "-" + (i + 2)+"'";
                }
                else
                {
                    // In December the last day rolls into the next year, so 2024-12 ends with
                    // '2024-12-31' to '2025-01-1'.
                    sql += "where RegDate between '" + sy + "-" + (i + 1) + "' and '" + (yearValue + 1) + "-01-1'";
                }
            }
            DataTable memecounts = DBHelper.GetDataSet(sql);

            // As in the other Get methods, a null count leaves the cell null but still adds the
            // row, keeping one row per day.
            if (memecounts.Rows[0][0] != DBNull.Value && memecounts.Rows[0][0].ToString() != "")
            {
                dr["RegDate"] = System.Convert.ToInt32(memecounts.Rows[0][0]);//给每天添加数量
            }
            prices.Rows.Add(dr);
        }
        return prices;//返回所选月份每天的数据
    }

    /// <summary>
    /// Redraws all three ranges from the current dropdown values and refreshes the year and month
    /// labels to match; btn2_Click does the same.
    /// </summary>
    protected void btn_Click(object sender, EventArgs e)
    {
        this.DrawBar();
        this.DrawBar1();
        this.DrawBar2();

        this.year.Text = this.txtYear.SelectedValue + "年";
        this.mon.Text = this.Mons.SelectedValue + "月";
    }

    protected void btn2_Click(object sender, EventArgs e)
    {
        DrawBar();
        DrawBar1();
        DrawBar2();

        this.year.Text = this.txtYear.SelectedValue + "年";
        this.mon.Text = this.Mons.SelectedValue + "月";
    }
}
