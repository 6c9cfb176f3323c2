// Stand-in for the Infragistics UltraChart appearance objects: plain values that TDLineGraph
// sets, made up front.
using System.Collections.Generic;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// Has no members in this stub, unlike the Infragistics GradientEffect, which carries gradient
    /// settings of its own; an effect added here changes nothing.
    /// </summary>
    public class GradientEffect
    {
    }

    public class AxisCollection
    {
        private AxisAppearance _x = new AxisAppearance();
        private AxisAppearance _x2 = new AxisAppearance();
        private AxisAppearance _y = new AxisAppearance();
        private AxisAppearance _y2 = new AxisAppearance();
        private AxisAppearance _z = new AxisAppearance();
        private AxisAppearance _z2 = new AxisAppearance();

        public AxisAppearance X { get { return _x; } }
        public AxisAppearance X2 { get { return _x2; } }
        public AxisAppearance Y { get { return _y; } }
        public AxisAppearance Y2 { get { return _y2; } }
        public AxisAppearance Z { get { return _z; } }
        public AxisAppearance Z2 { get { return _z2; } }
    }

    public class AxisAppearance
    {
        private int _extent;
        private int _lineThickness;
        private bool _visible;
        private double _rangeMin;
        private double _rangeMax;
        private double _tickmarkInterval;
        private LineDrawStyle _lineDrawStyle;
        private AxisRangeType _rangeType;
        private AxisIntervalType _tickmarkIntervalType;
        private AxisTickStyle _tickmarkStyle;
        private AxisLabelAppearance _labels = new AxisLabelAppearance();
        private GridLineAppearance _majorGridLines = new GridLineAppearance();
        private GridLineAppearance _minorGridLines = new GridLineAppearance();

        public int Extent { get { return _extent; } set { _extent = value; } }
        public int LineThickness { get { return _lineThickness; } set { _lineThickness = value; } }
        public bool Visible { get { return _visible; } set { _visible = value; } }
        public double RangeMin { get { return _rangeMin; } set { _rangeMin = value; } }
        public double RangeMax { get { return _rangeMax; } set { _rangeMax = value; } }
        public double TickmarkInterval { get { return _tickmarkInterval; } set { _tickmarkInterval = value; } }
        public LineDrawStyle LineDrawStyle { get { return _lineDrawStyle; } set { _lineDrawStyle = value; } }
        public AxisRangeType RangeType { get { return _rangeType; } set { _rangeType = value; } }
        public AxisIntervalType TickmarkIntervalType { get { return _tickmarkIntervalType; } set { _tickmarkIntervalType = value; } }
        public AxisTickStyle TickmarkStyle { get { return _tickmarkStyle; } set { _tickmarkStyle = value; } }
        public AxisLabelAppearance Labels { get { return _labels; } }
        public GridLineAppearance MajorGridLines { get { return _majorGridLines; } }
        public GridLineAppearance MinorGridLines { get { return _minorGridLines; } }
    }

    public class LabelAppearance
    {
        private Font _font;
        private Color _fontColor;
        private StringAlignment _horizontalAlign;
        private StringAlignment _verticalAlign;
        private TextOrientation _orientation;
        private LabelLayoutAppearance _layout = new LabelLayoutAppearance();

        public Font Font { get { return _font; } set { _font = value; } }
        public Color FontColor { get { return _fontColor; } set { _fontColor = value; } }
        public StringAlignment HorizontalAlign { get { return _horizontalAlign; } set { _horizontalAlign = value; } }
        public StringAlignment VerticalAlign { get { return _verticalAlign; } set { _verticalAlign = value; } }
        public TextOrientation Orientation { get { return _orientation; } set { _orientation = value; } }
        public LabelLayoutAppearance Layout { get { return _layout; } }
    }

    public class AxisLabelAppearance : LabelAppearance
    {
        private string _itemFormatString;
        private bool _visible;
        private SeriesLabelAppearance _seriesLabels = new SeriesLabelAppearance();

        public string ItemFormatString { get { return _itemFormatString; } set { _itemFormatString = value; } }
        public bool Visible { get { return _visible; } set { _visible = value; } }
        public SeriesLabelAppearance SeriesLabels { get { return _seriesLabels; } }
    }

    public class SeriesLabelAppearance : LabelAppearance
    {
        private string _formatString;

        public string FormatString { get { return _formatString; } set { _formatString = value; } }
    }

    public class LabelLayoutAppearance
    {
        private AxisLabelLayoutBehaviors _behavior;

        public AxisLabelLayoutBehaviors Behavior { get { return _behavior; } set { _behavior = value; } }
    }

    public class GridLineAppearance
    {
        private byte _alphaLevel;
        private Color _color;
        private LineDrawStyle _drawStyle;
        private bool _visible;

        public byte AlphaLevel { get { return _alphaLevel; } set { _alphaLevel = value; } }
        public Color Color { get { return _color; } set { _color = value; } }
        public LineDrawStyle DrawStyle { get { return _drawStyle; } set { _drawStyle = value; } }
        public bool Visible { get { return _visible; } set { _visible = value; } }
    }

    public class ColorModelAppearance
    {
        private byte _alphaLevel;
        private Color _colorBegin;
        private Color _colorEnd;
        private ColorModels _modelStyle;
        private ColorScaling _scaling;

        public byte AlphaLevel { get { return _alphaLevel; } set { _alphaLevel = value; } }
        public Color ColorBegin { get { return _colorBegin; } set { _colorBegin = value; } }
        public Color ColorEnd { get { return _colorEnd; } set { _colorEnd = value; } }
        public ColorModels ModelStyle { get { return _modelStyle; } set { _modelStyle = value; } }
        public ColorScaling Scaling { get { return _scaling; } set { _scaling = value; } }
    }

    public class DataAppearance
    {
        private bool _zeroAligned;

        public bool ZeroAligned { get { return _zeroAligned; } set { _zeroAligned = value; } }
    }

    public class EffectsAppearance
    {
        private List<GradientEffect> _effects = new List<GradientEffect>();

        public List<GradientEffect> Effects { get { return _effects; } }
    }

    public class LegendAppearance
    {
        private LegendLocation _location;

        public LegendLocation Location { get { return _location; } set { _location = value; } }
    }

    public class TitleAppearance
    {
        private StringAlignment _horizontalAlign;
        private bool _visible;

        public StringAlignment HorizontalAlign { get { return _horizontalAlign; } set { _horizontalAlign = value; } }
        public bool Visible { get { return _visible; } set { _visible = value; } }
    }

    public class TooltipsAppearance
    {
        private Color _highlightFillColor;
        private Color _highlightOutlineColor;

        public Color HighlightFillColor { get { return _highlightFillColor; } set { _highlightFillColor = value; } }
        public Color HighlightOutlineColor { get { return _highlightOutlineColor; } set { _highlightOutlineColor = value; } }
    }
}
