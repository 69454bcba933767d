/*
 * Renders a line, bar or pie chart inside an ASP.NET user control through the ZedGraph web
 * control. The host page fills the public fields (series, pie values, colors, names, labels,
 * titles and chart type). Page_Load only subscribes the render handler, and the drawing happens
 * when ZedGraph raises RenderGraph. That handler first fills in defaults through InitProperty,
 * then sets the titles, calls one drawing method chosen by Type, applies the axis fonts,
 * recalculates the axes and adds bar value labels. The drawing methods index NameList, Colors,
 * DataSource or ScaleData by series position up to Count, so each list they read must hold at
 * least Count entries.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ZedGraph;
using ZedGraph.Web;
using System.Web.Profile;

/// <summary>
/// Selects which drawing method the render handler calls; an unset Type field holds Line, the first
/// member.
/// </summary>
public enum AnalyticsType1
{
    Line, Bar, Pie
};

public partial class Admin_alvedor_Member_DrawGrap1 : System.Web.UI.UserControl
{
    #region MyRegion
    protected ZedGraphWeb zedGraphControl;
    /// <summary>
    /// 数据源
    /// </summary>
    public List<PointPairList> DataSource = new List<PointPairList>();
    /// <summary>
    /// 饼图比例
    /// </summary>
    public List<double> ScaleData = new List<double>();
    /// <summary>
    /// 颜色
    /// </summary>
    public List<Color> Colors = new List<Color>();
    /// <summary>
    /// 名称
    /// </summary>
    public List<string> NameList = new List<string>();

    /// <summary>
    /// 标签
    /// </summary>
    public List<string> LabelList = new List<string>();


    /// <summary>
    /// Twelve-color palette filled by InitDefaultColors, from which random colors are drawn when
    /// the caller's Colors list is empty or does not match Count.
    /// </summary>
    private List<Color> defaultColors = new List<Color>();
    /// <summary>
    /// Number of series or slices to draw: ScaleData.Count for pies, DataSource.Count otherwise;
    /// set in InitProperty.
    /// </summary>
    private int Count;
    public string Title;
    public string XAxisTitle;
    public string YAxisTitle;
    public AnalyticsType1 Type;
    #endregion
    /// <summary>
    /// 获取系统默认配置
    /// </summary>
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }
    /// <summary>
    /// 获取程序设置
    /// </summary>
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// 初始化属性，保证属性的正确定义
    /// </summary>
    private void InitProperty()
    {
        InitDefaultColors();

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
        if (Type == AnalyticsType1.Pie)
        {
            Count = ScaleData.Count;
        }
        else
        {
            //添加数据元的个数
            Count = DataSource.Count;
        }
        // Palette indexes are drawn at random without repeats until all twelve have been used;
        // after that, repeats are accepted so the loop can finish. For example, with Count 3 the
        // draws 4, 4, 0, 9 keep indexes 4, 0 and 9.
        if (Colors.Count == 0 || Colors.Count != Count)
        {
            Random ran = new Random();
            int indexCur = 0;
            List<int> index = new List<int>();
            for (int i = 0; i < Count; i++)
            {
                indexCur = ran.Next(defaultColors.Count);
                if (index.Contains(indexCur) && index.Count < defaultColors.Count)
                {
                    // Stepping i back cancels the loop increment, so the same slot draws again.
                    i--;
                    continue;
                }
                index.Add(indexCur);

                Colors.Add(defaultColors[indexCur]);
            }
        }

        if (NameList.Count == 0)
        {
            if (Type == AnalyticsType1.Bar)
            {
                // Bar names come from the point count of the first series, one per point, "1月",
                // "2月" and so on; with no series, no names are added.
                for (int j2 = 0; DataSource.Count > 0 && j2 < DataSource[0].Count; j2++)
                {
                    NameList.Add((j2 + 1).ToString() + "月");
                }
            }
            else
            {
                // Line and pie names are numbered from zero, so Count 2 gives names built from 0
                // and 1.
                for (int j = 0; j < Count; j++)
                {
                    NameList.Add("第" + j.ToString() + "组");
                }
            }
        }
        // Placeholder labels are numbered from zero, one for each of the Count series.
        if (LabelList.Count == 0)
        {
            for (int j = 0; j < Count; j++)
            {
                LabelList.Add("含义" + j.ToString());
            }
        }
    }
    /// <summary>
    /// 初始化默认颜色
    /// </summary>
    private void InitDefaultColors()
    {
        defaultColors.Add(Color.Red);
        defaultColors.Add(Color.Green);
        defaultColors.Add(Color.Blue);
        defaultColors.Add(Color.Yellow);
        defaultColors.Add(Color.YellowGreen);
        defaultColors.Add(Color.Brown);
        defaultColors.Add(Color.Aqua);
        defaultColors.Add(Color.Cyan);
        defaultColors.Add(Color.DarkSeaGreen);
        defaultColors.Add(Color.Indigo);
        defaultColors.Add(Color.Khaki);
        defaultColors.Add(Color.LightBlue);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler runs when the ZedGraph control renders its image, so it draws the values the
        // public fields hold at render time.
        zedGraphControl.RenderGraph += new ZedGraphWebControlEventHandler(zedGraphControl_RenderGraph);
    }

    /// <summary>
    /// 生成图形事件
    /// </summary>
    private void zedGraphControl_RenderGraph(ZedGraphWeb webObject, Graphics g, MasterPane pane)
    {
        //初始化属性
        InitProperty();
        // Only the first pane of the master pane is drawn on.
        GraphPane graphPane = pane[0];
        graphPane.Title.Text = Title;
        graphPane.XAxis.Title.Text = XAxisTitle;
        graphPane.YAxis.Title.Text = YAxisTitle;
        switch (Type)
        {
            case AnalyticsType1.Line:
                DrawLine(graphPane);
                break;
            case AnalyticsType1.Bar:
                DrawBar(graphPane);
                break;
            case AnalyticsType1.Pie:
                DrawPie(graphPane);
                break;
        }
        graphPane.XAxis.Scale.FontSpec.Family = "Arial";
        graphPane.XAxis.Scale.FontSpec.Size = 16;
        graphPane.YAxis.Scale.FontSpec.Family = "Arial";
        graphPane.YAxis.Scale.FontSpec.Size = 16;
        // AxisChange recalculates axis ranges from the items just added, so it must come after the
        // drawing call.
        pane.AxisChange(g);

        // Adds a label with each bar's value, using the format string "0" for whole numbers; it is
        // called for every chart type.
        BarItem.CreateBarLabels(graphPane, false, "0", "宋体", 20, Color.Black, false, false, false);
    }
    //绘制曲线
    private void DrawLine(GraphPane graphPane)
    {
        //添加曲线
        for (int i = 0; i < Count; i++)
        {

            // Series i pairs DataSource[i] with NameList[i] and Colors[i], and no point symbols
            // are drawn.
            LineItem myCurve = graphPane.AddCurve(NameList[i], DataSource[i], Colors[i], SymbolType.None);
        }
    }

    //绘制条形图
    private void DrawBar(GraphPane graphPane)
    {
        //添加曲线
        for (int i = 0; i < Count; i++)
        {
            // An empty label keeps the bar series out of the legend.
            BarItem myCurve = graphPane.AddBar("", DataSource[i], Colors[i]);
            myCurve.Bar.Fill = new Fill(Color.GreenYellow);
        }
        // With the text axis type, the X axis shows NameList entries in order as category labels,
        // and the tics fall between labels rather than under them.
        graphPane.XAxis.MajorTic.IsBetweenLabels = true;
        string[] labels = NameList.ToArray();
        graphPane.XAxis.Scale.TextLabels = labels;
        graphPane.XAxis.Type = AxisType.Text;
        graphPane.Fill = new Fill(Color.FromArgb(241, 243, 248), Color.FromArgb(220, 238, 235), 90F);
        graphPane.Chart.Fill = new Fill(Color.FromArgb(241, 243, 248), Color.FromArgb(220, 238, 235), 90F);
    }

    /// <summary>
    /// 绘制饼图
    /// </summary>
    /// <param name="graphPane"></param>
    private void DrawPie(GraphPane graphPane)
    {
        graphPane.Fill = new Fill(Color.White, Color.Silver, 45.0f);
        // 设置图例说明
        graphPane.Legend.Position = LegendPos.Float;
        // The legend floats near the pane's top-right corner, placed by fractions of the pane size
        // and anchored at its right and top edges.
        graphPane.Legend.Location = new Location(0.95f, 0.15f, CoordType.PaneFraction, AlignH.Right, AlignV.Top);
        graphPane.Legend.FontSpec.Size = 20;
        graphPane.Legend.IsHStack = false;
        for (int i = 0; i < Count; i++)
        {
            // ZedGraph sizes each slice by its share of the ScaleData total, so values 1 and 3
            // give a quarter and three quarters of the pie.
            PieItem slice = graphPane.AddPieSlice(ScaleData[i], Colors[i], Color.White, 45.0F, 0.0, NameList[i]);
        }
    }
    /// <summary>
    /// 绘制提示信息
    /// </summary>
    private void DrawMessage(GraphPane graphPane, string message)
    {
        // The text is placed at position 200, 200.
        TextObj text = new TextObj(message, 200, 200);
        text.Text = message;
        graphPane.GraphObjList.Add(text);
    }
}
