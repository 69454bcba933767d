public partial class Admin_alvedor_Order_DrawGrap4
{
    protected global::ZedGraph.Web.ZedGraphWeb zedGraphControl;
}
