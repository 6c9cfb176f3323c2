// Stand-in for the Infragistics UltraChart style enums, with the members TDLineGraph sets.
namespace Infragistics.UltraChart.Shared.Styles
{
    public enum ChartType { LineChart }
    public enum AxisLabelLayoutBehaviors { Auto }
    public enum TextOrientation { Horizontal, VerticalLeftFacing }
    public enum LineDrawStyle { Dot }
    public enum AxisIntervalType { Auto }
    public enum AxisTickStyle { Smart }
    public enum AxisRangeType { Custom }
    public enum ColorModels { CustomLinear }
    public enum ColorScaling { Median }
    public enum LegendLocation { Top }
}
