/*
 * Renders a line, bar or pie chart with ZedGraph from public fields and lists that the host page
 * fills in. Page_Load only subscribes the render handler, so the drawing itself happens when
 * ZedGraph raises RenderGraph. The handler first runs InitProperty, which fills in missing titles,
 * colors and names. It then sets the titles and dispatches on Type to one drawing method, which
 * adds as many curves, bars or slices as Count. Callers must set Type and the data lists before
 * the graph renders, and each render appends defaults to those lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class alvedor_Order_DrawGrap2 : System.Web.UI.UserControl
{
    protected ZedGraph.Web.ZedGraphWeb zedGraphControl;

    /// <summary>
    /// 使用 ASP.NET 2.0 提供的 Profile 类
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            // The cast goes through object because Context.Profile is typed as ProfileBase.
            return (System.Web.Profile.DefaultProfile)(object)Context.Profile;
        }
    }

    protected System.Web.HttpApplication ApplicationInstance { get { return this.Context.ApplicationInstance; } }



    /// <summary>
    /// The initial list of default colors
    /// </summary>
    List<System.Drawing.Color> defaultColors = new List<System.Drawing.Color>();
    /// <summary>
    /// Chart data
    /// </summary>
    public List<ZedGraph.PointPairList> DataSource = new List<ZedGraph.PointPairList>();
    /// <summary>
    /// The scaledata of the Pie Charts
    /// </summary>
    public List<double> ScaleData = new List<double>();
    /// <summary>
    /// Graphic color
    /// </summary>
    public List<System.Drawing.Color> Colors = new List<System.Drawing.Color>();
    /// <summary>
    /// Axes and Labels
    /// </summary>
    public List<string> NameList = new List<string>();
    /// <summary>
    /// Axes names
    /// </summary>
    public List<string> LabelList = new List<string>();
    /// <summary>
    /// The number of data series
    /// </summary>
    private int Count;

    /// <summary>
    /// Title, XAxisTitle and YAxisTitle are read at render time, so values set at any point before
    /// rendering are used.
    /// </summary>
    public string Title;
    public string XAxisTitle;
    public string YAxisTitle;

    /// <summary>
    /// Left unset, Type is Line, the enum's zero value.
    /// </summary>
    public AnalyticsType2 Type;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The chart is built inside the handler, not here, so the fields the host page sets after
        // Page_Load still reach the drawing.
        this.zedGraphControl.RenderGraph += zedGraphControl_RenderGraph;
    }


    /// <summary>
    /// Initialize the list of default colors
    /// </summary>
    private void InitDefaultColors()
    {
        defaultColors.Add(System.Drawing.Color.Red);
        defaultColors.Add(System.Drawing.Color.Green);
        defaultColors.Add(System.Drawing.Color.Blue);
        defaultColors.Add(System.Drawing.Color.Yellow);
        defaultColors.Add(System.Drawing.Color.YellowGreen);
        defaultColors.Add(System.Drawing.Color.Brown);
        defaultColors.Add(System.Drawing.Color.Aqua);
        defaultColors.Add(System.Drawing.Color.Cyan);
        defaultColors.Add(System.Drawing.Color.DarkSeaGreen);
        defaultColors.Add(System.Drawing.Color.Indigo);
        defaultColors.Add(System.Drawing.Color.Khaki);
        defaultColors.Add(System.Drawing.Color.LightBlue);
    }

    /// <summary>
    /// Initialize the list of attribute value
    /// </summary>
    private void InitProperty()
    {
        InitDefaultColors();

        // Null titles become empty strings before they are assigned to the pane's text properties.
        if (string.IsNullOrEmpty(Title))
        {
            Title = "";
        }
        if (string.IsNullOrEmpty(XAxisTitle))
        {
            XAxisTitle = "";
        }
        if (string.IsNullOrEmpty(YAxisTitle))
        {
            YAxisTitle = "";
        }

        // A pie has one slice per ScaleData value, while line and bar charts have one entry per
        // DataSource series.
        if (Type == AnalyticsType2.Pie)
        {
            Count = ScaleData.Count;
        }
        else
        {
            Count = DataSource.Count;
        }
        
        // When the count differs, random colors are appended after whatever Colors already holds,
        // and the drawing loops read the earlier entries first.
        if (Colors.Count == 0 || Colors.Count != Count)
        {
            Random random = new Random();
            int index = 0;
            List<int> indexList = new List<int>();
            for (int i = 0; i < Count; i++)
            {
                // Colors are drawn from the twelve defaults without repeats until every one has
                // been used, and then the pool resets. For example, 14 series get twelve distinct
                // colors and then two more, each distinct from the other.
                if (indexList.Count == defaultColors.Count)
                {
                    indexList.Clear();
                }
                index = random.Next(defaultColors.Count);
                if (indexList.Contains(index))
                {
                    // On a repeated index this slot is retried, so each position ends up with an
                    // unused color.
                    i--;
                    continue;
                }
                indexList.Add(index);
                Colors.Add(defaultColors[index]);
            }
        }

        if (NameList.Count == 0)
        {
            if (Type == AnalyticsType2.Bar)
            {
                // Default bar names are month labels, one per point of the first series. For
                // example, 12 points give "1月" to "12月". With no series, no names are added.
                for (int i = 0; DataSource.Count > 0 && i < DataSource[0].Count; i++)
                {
                    NameList.Add((i + 1).ToString() + "月");
                }
            }
            else
            {
                // Non-bar default names are numbered from zero, so a Count of 3 yields indices 0,
                // 1 and 2.
                for (int i = 0; i < Count; i++)
                {
                    NameList.Add("第" + i.ToString() + "组");
                }
            }
        }

        if (LabelList.Count == 0)
        {
            for (int i = 0; i < Count; i++)
            {
                this.LabelList.Add("含义" + i.ToString());
            }
        }
    }

    private void zedGraphControl_RenderGraph(ZedGraph.Web.ZedGraphWeb webObject, System.Drawing.Graphics g, ZedGraph.MasterPane pane)
    {
        InitProperty();
        // Only the first pane of the master pane is drawn on.
        ZedGraph.GraphPane graphPane = pane[0];
        // 添加图表的标题
        graphPane.Title.Text = this.Title;
        // 添加X坐标轴名称
        graphPane.XAxis.Title.Text = this.XAxisTitle;
        // 添加Y坐标轴名称
        graphPane.YAxis.Title.Text = this.YAxisTitle;

        switch (this.Type)
        {
            case AnalyticsType2.Line:
                this.DrawLine(graphPane);
                break;
            case AnalyticsType2.Bar:
                this.DrawBar(graphPane);
                break;
            case AnalyticsType2.Pie:
                this.DrawPie(graphPane);
                break;
        }

        //设置字体
        graphPane.XAxis.Scale.FontSpec.Family = "Arial";
        // The axis fonts are set after the chart-specific drawing, so they apply whatever Type is.
        graphPane.XAxis.Scale.FontSpec.Size = 16;
        graphPane.YAxis.Scale.FontSpec.Family = "Arial";
        graphPane.YAxis.Scale.FontSpec.Size = 16;

        // AxisChange recalculates the scale ranges from the items just added, so it has to run
        // after the drawing methods.
        pane.AxisChange(g);

        // Adds value labels in "0.00" format, for example 3.5 shows as 3.50.
        ZedGraph.BarItem.CreateBarLabels(graphPane, false, "0.00", "Times New Roman", 16, System.Drawing.Color.Black, false, false, false);
    }

    /// <summary>
    /// Drawing a line chart
    /// </summary>
    /// <param name="graphPane"></param>
    private void DrawLine(ZedGraph.GraphPane graphPane)
    {
        for (int i = 0; i < Count; i++)
        {
            // Needs DataSource, NameList and Colors to each hold at least Count entries, or the
            // indexer throws. SymbolType.None draws the curve without point markers.
            ZedGraph.LineItem line = graphPane.AddCurve(NameList[i], DataSource[i], Colors[i], ZedGraph.SymbolType.None);
        }
    }
    /// <summary>
    /// Drawing a bar chart
    /// </summary>
    /// <param name="graphPane"></param>
    private void DrawBar(ZedGraph.GraphPane graphPane)
    {
        for (int i = 0; i < Count; i++)
        {
            // Bars get an empty legend name, and the next line's solid GreenYellow fill replaces
            // the color taken from Colors[i].
            ZedGraph.BarItem bar = graphPane.AddBar("" , DataSource[i], Colors[i]);
            bar.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.GreenYellow);
        }

        // The text axis shows one NameList label per point, with ticks placed between labels, so
        // the default month names line up with the bars.
        graphPane.XAxis.MajorTic.IsBetweenLabels = true;
        string[] rowLabel = NameList.ToArray();
        graphPane.XAxis.Scale.TextLabels = rowLabel;
        graphPane.XAxis.Type = ZedGraph.AxisType.Text;

        // 设置柱型图背景色
        graphPane.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(241, 243, 248), System.Drawing.Color.FromArgb(220, 238, 235), 90);
        // The outer pane and the chart area share the same vertical gradient.
        graphPane.Chart.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(241, 243, 248), System.Drawing.Color.FromArgb(220, 238, 235), 90);
    }
    /// <summary>
    /// Drawing Pie Chart
    /// </summary>
    /// <param name="graphPane"></param>
    private void DrawPie(ZedGraph.GraphPane graphPane)
    {
        // Drawing background colors
        graphPane.Fill = new ZedGraph.Fill(System.Drawing.Color.White, System.Drawing.Color.Silver, 45.0f);

        // 设置Legend显示位置
        graphPane.Legend.Position = ZedGraph.LegendPos.Float;
        // 设置Legend显示方位和位置
        graphPane.Legend.Location = new ZedGraph.Location(0.95f, 0.15f, ZedGraph.CoordType.PaneFraction, ZedGraph.AlignH.Right, ZedGraph.AlignV.Top);
        graphPane.Legend.FontSpec.Size = 20;
        // The legend floats at the pane's top-right corner and lists its entries vertically.
        graphPane.Legend.IsHStack = false;

        // Add Sectors
        for (int i = 0; i < Count; i++)
        {
            // Each slice takes its size from ScaleData[i] and has a white second fill color, a
            // 45-degree fill angle and no displacement. ScaleData, Colors and NameList must each
            // have Count entries.
            graphPane.AddPieSlice(ScaleData[i], Colors[i], System.Drawing.Color.White, 45.0f, 0.0, NameList[i]);
        }
    }

    /// <summary>
    /// Places the message text at position (200, 200) among the pane's graphic objects.
    /// </summary>
    private void DrawMessage(ZedGraph.GraphPane graphPane, string message)
    {
        // 创建文本
        ZedGraph.TextObj text = new ZedGraph.TextObj(message, 200, 200);
       
        text.Text = message;
        
        // 将此文本添加到列表中
        graphPane.GraphObjList.Add(text);
    }
}

/// <summary>
/// 数据分析图表的类型，包括：折线图，柱状图和饼图
/// </summary>
public enum AnalyticsType2
{
    /// <summary>
    /// 折线图
    /// </summary>
    Line,
    /// <summary>
    /// 柱状图
    /// </summary>
    Bar,
    /// <summary>
    /// 饼图
    /// </summary>
    Pie
}
