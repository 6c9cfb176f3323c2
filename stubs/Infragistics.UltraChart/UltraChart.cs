// Stand-in for the Infragistics UltraChart control: it keeps what TDLineGraph sets, so that
// a caller can read the plotted points and the Y axis range back, and draws nothing.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
    public class UltraChart : Control, ISupportInitialize
    {
        private ChartType _chartType;
        private string _emptyChartText;
        private AxisCollection _axis = new AxisCollection();
        private ColorModelAppearance _colorModel = new ColorModelAppearance();
        private DataAppearance _data = new DataAppearance();
        private EffectsAppearance _effects = new EffectsAppearance();
        private LegendAppearance _legend = new LegendAppearance();
        private TitleAppearance _titleBottom = new TitleAppearance();
        private TitleAppearance _titleTop = new TitleAppearance();
        private TooltipsAppearance _tooltips = new TooltipsAppearance();
        private List<NumericTimeSeries> _series = new List<NumericTimeSeries>();

        public ChartType ChartType { get { return _chartType; } set { _chartType = value; } }
        public string EmptyChartText { get { return _emptyChartText; } set { _emptyChartText = value; } }
        public AxisCollection Axis { get { return _axis; } }
        public ColorModelAppearance ColorModel { get { return _colorModel; } }
        public DataAppearance Data { get { return _data; } }
        public EffectsAppearance Effects { get { return _effects; } }
        public LegendAppearance Legend { get { return _legend; } }
        public TitleAppearance TitleBottom { get { return _titleBottom; } }
        public TitleAppearance TitleTop { get { return _titleTop; } }
        public TooltipsAppearance Tooltips { get { return _tooltips; } }
        public List<NumericTimeSeries> Series { get { return _series; } }

        /// <summary>
        /// Empty in this stub, so any setting made between BeginInit and EndInit takes effect at
        /// once, whereas the ISupportInitialize contract lets a control hold off applying settings
        /// until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
