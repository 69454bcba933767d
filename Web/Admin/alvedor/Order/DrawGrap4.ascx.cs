/*
 * Draws a line, bar or pie chart into a ZedGraph web control, choosing the kind from Type.
 * Page_Load subscribes to the control's RenderGraph event. When the control renders, the handler
 * calls InitProperty to fill in default titles, colors, legend names and labels, then calls one
 * draw method and finishes the axes and bar labels. The caller must set Type and fill DataSource
 * (line, bar) or ScaleData (pie) before rendering. Every drawing loop runs Count times and indexes
 * the lists by position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZedGraph;
using ZedGraph.Web;

/// <summary>
/// Chart kind that picks the drawing method in the RenderGraph switch.
/// </summary>
public enum AnalyticsType4
{
    Line,
    Bar,
    Pie
}

public partial class Admin_alvedor_Order_DrawGrap4 : System.Web.UI.UserControl
{
    #region 自定义属性 

    private List<Color> defaultColors = new List<Color>();

    //数据源列表
    public List<PointPairList> DataSource = new List<PointPairList>();

    //饼状图用的数据集合
    public List<double> ScaleData = new List<double>();

    //条形图用的颜色集合
    public List<Color> Colors = new List<Color>();

    //图例集合
    public List<string> NameList = new List<string>();

    //坐标轴用的集合
    public List<string> LabelList = new List<string>();

    /// <summary>
    /// Number of series or slices to draw. InitProperty sets it and every drawing loop uses it as
    /// its bound.
    /// </summary>
    private int Count = 0;

	#region
    //图的标题
    public string Title;

    //X坐标名称
    public string XAxisTitle;

    //Y坐标名称
    public string YAxisTitle;

    //统计对象类型
    public AnalyticsType4 Type;
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Attaching the handler here means nothing is drawn until the control raises RenderGraph,
        // after the caller has set the public fields.
        zedGraphControl.RenderGraph += new ZedGraphWebControlEventHandler(zedGraphControl_RenderGraph);
    }

    //初始化默认颜色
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

    //初始化类属性
    private void InitProperty()
    {
        //初始化默认颜色
        InitDefaultColors();

        //初始化标题
        if (String.IsNullOrEmpty(Title))
        {
            Title = "";
        }

        //初始化坐标轴名称
        if (String.IsNullOrEmpty(XAxisTitle))
        {
            XAxisTitle = "";
        }

        if (String.IsNullOrEmpty(YAxisTitle))
        {
            YAxisTitle = "";
        }

        //初始化对象个数
        if (Type == AnalyticsType4.Pie)
        {
            // Pie slices come from ScaleData, while line and bar series come from DataSource.
            Count = ScaleData.Count;
        }
        else
        {
            Count = DataSource.Count;
        }


        //初始化颜色数量
        if (Colors.Count == 0 || Colors.Count != Count)
        {
            //设置随机数颜色下标
            Random rd = new Random();
            int indexbak = 0;

            //用于判断颜色是否重复
            List<int> colorlist = new List<int>();

            // The loop retries while the drawn index is already used and fewer than all default
            // colors have been taken. With Count 14 and 12 defaults, the first 12 colors are
            // distinct and the last two may repeat.
            for (int i = 0; i < Count; i++)
            {
                //随机获取一个颜色下标
                indexbak = rd.Next(defaultColors.Count);

                //如果此颜色集合重复就数循环减一再重新获取一次
                if (colorlist.Contains(indexbak) && colorlist.Count < defaultColors.Count)
                {
                    // Stepping i back repeats this position, so exactly Count colors are added.
                    i--;
                    continue;
                }

                //保存随机获取的下标
                colorlist.Add(indexbak);

                //根据随机生成的下标进行赋值
                Colors.Add(defaultColors[indexbak]);

            }

        }

        //初始化title集合
        if (NameList.Count == 0)
        {
            // For bar charts the names become X-axis category labels, one per point of the first
            // series. For example, 3 points give "1月", "2月", "3月". Other types get one name per
            // item, numbered from 0.
            if (Type == AnalyticsType4.Bar)
            {
                //显示月份
                for (int i = 0; DataSource.Count > 0 && i < DataSource[0].Count; i++)
                {
                    NameList.Add((i + 1).ToString() + "月");
                }
            }
            else
            {
                for (int i = 0; i < Count; i++)
                {
                    NameList.Add("第" + i.ToString() + "组");
                }
            }

        }

        //初始化坐标轴值
        if (LabelList.Count == 0)
        {
            // Adds one placeholder label per item, numbered from 0.
            for (int i = 0; i < Count; i++)
            {
                LabelList.Add("含义" + i.ToString());
            }
        }
    }
    #endregion


    //获取图表
    private void zedGraphControl_RenderGraph(ZedGraphWeb webObject, System.Drawing.Graphics g, MasterPane pane)
    {
        ////初始化类属性
        InitProperty();

        // All drawing goes into the first pane of the master pane.
        GraphPane pane0 = pane[0];

        pane0.Title.Text = Title;
        pane0.XAxis.Title.Text = XAxisTitle;
        pane0.YAxis.Title.Text = YAxisTitle;


        switch (Type)
        {
            case AnalyticsType4.Line:
                DrawLine(pane0);
                break;
            case AnalyticsType4.Bar:
                DrawBar(pane0);
                break;
            case AnalyticsType4.Pie:
                DrawPie(pane0);
                break;
        }

        //字体样式
        pane0.XAxis.Scale.FontSpec.Family = "Arial";
        pane0.XAxis.Scale.FontSpec.Size = 16;

        pane0.YAxis.Scale.FontSpec.Family = "Arial";
        pane0.YAxis.Scale.FontSpec.Size = 16;

        // AxisChange recomputes scale ranges from the curves just added. Bar labels are created
        // afterwards so they are placed against the final scale, with values formatted as "0.00".
        pane.AxisChange(g);
        BarItem.CreateBarLabels(pane0, false, "0.00", "Times New Roman", 16, Color.Black, false, false, false);


    }

    #region 折线图
    //绘制折线图表
    private void DrawLine(GraphPane graphPane)
    {
        for (int i = 0; i < Count; i++)
        {
            // NameList, DataSource and Colors each need at least Count entries, or indexing
            // throws.
            graphPane.AddCurve(NameList[i], DataSource[i], Colors[i], SymbolType.None);
        }
    }
    #endregion

    #region 绘制柱图
    //绘制柱图
    private void DrawBar(GraphPane graphPane)
    {
        //添加bar图
        for (int i = 0; i < Count; i++)
        {
            // The color passed here is replaced on the next line, so every bar is filled
            // GreenYellow.
            BarItem bar = graphPane.AddBar("", DataSource[i], Colors[i]);
            bar.Bar.Fill = new Fill(Color.GreenYellow);
        }

        //设置x轴刻度是否在name之间
        graphPane.XAxis.MajorTic.IsBetweenLabels = true;

        // With a Text axis, point n of each series is drawn at category n and labeled with
        // NameList[n].
        string[] textLabels = NameList.ToArray();

        //设置string数组为坐标文本集合
        graphPane.XAxis.Scale.TextLabels = textLabels;

        //设置坐标轴类型为文本
        graphPane.XAxis.Type = AxisType.Text;

        //图表的背景色
        graphPane.Fill = new Fill(Color.FromArgb(241, 243, 248), Color.FromArgb(220, 238, 235), 90f);

        //画板的背景色
        graphPane.Chart.Fill = new Fill(Color.FromArgb(241, 243, 248), Color.FromArgb(220, 238, 235), 90f);
    }
    #endregion

    #region 绘制饼图
    //绘制饼状图
    private void DrawPie(GraphPane graphPane)
    {
        ((PaneBase)graphPane).Fill = new Fill(Color.White, Color.Silver, 45.0f);
        ((PaneBase)graphPane).Legend.Position = LegendPos.Float;
        ((PaneBase)graphPane).Legend.Location = new Location(0.95f, 0.15f, ZedGraph.CoordType.PaneFraction, ZedGraph.AlignH.Right, ZedGraph.AlignV.Top);
        ((PaneBase)graphPane).Legend.FontSpec.Size = 20;
        ((PaneBase)graphPane).Legend.IsHStack = false;


        for (int i = 0; i < Count; i++)
        {
            // Each slice has a white border, a 45 gradient angle and no displacement from the
            // center. Its legend text is NameList[i].
            graphPane.AddPieSlice(ScaleData[i], Colors[i], Color.White, 45f, 0, NameList[i]);
        }

    }
    #endregion

    //绘制提示信息
    private void DrawMessage(GraphPane graphPane, string message)
    {
        // Creates a text object at (200, 200) and adds it to the pane's graph object list.
        TextObj Message = new TextObj(message, 200, 200);
        Message.Text = message;
        graphPane.GraphObjList.Add(Message);
    }
}
