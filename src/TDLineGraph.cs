/*
 * Plots one numeric field of a live list of transaction items as a time-stamped line on a hosted
 * chart, keeping at most History points. List-change notifications arrive through OnListChanged.
 * An addition appends one parsed value, or rebuilds the whole window through AddRange while the
 * chart holds only placeholders; a deletion drops the oldest point; a reset rebuilds. Every
 * assignment to Minimum or Maximum pushes a padded range onto the Y axis through UpdateYRange.
 * Clear is the shared fallback that leaves two zero-valued placeholder points and marks the graph
 * empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Integral.Client.Sources;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;


namespace Integral.TD.Client
{
    public class TDLineGraph : UserControl, IDataTransactionItemHandler
    {

        /// <summary>
        /// The single series attached to the chart; all plotting and range rescans work on its
        /// Points collection.
        /// </summary>
        private NumericTimeSeries _series;
        private string _field = "Drive 0 Temperature";
        /// <summary>
        /// Lowest and highest plotted values, both 0 after Clear.
        /// </summary>
        private double _min = 0;
        private double _max = 0;
        private int _history = 50;
        /// <summary>
        /// True while the series holds only Clear's placeholders, which makes OnListChanged rebuild
        /// instead of append; only AddRange sets it false, once at least two values parse.
        /// </summary>
        private bool _empty = true;
        private IContainer components;
        private Infragistics.Win.UltraWinChart.UltraChart _chart;

        #region Construction

        public TDLineGraph()
        {
            // InitializeComponent must run first because InitializeSeries adds the series to the
            // chart it creates.
            InitializeComponent();
            InitializeSeries();
        }

        public TDLineGraph(string fieldName)
            : this()
        {
            Field = fieldName;
        }

        public string Field
        {
            get { return _field; }
            set
            {
                // Only a real change clears the graph; Clear does not reload data, so the new
                // field is plotted on the next addition or reset.
                if (!string.Equals(Field, value))
                {
                    _field = value;
                    Clear();
                }
            }
        }

        public double Minimum
        {
            get { return _min; }
            private set
            {
                if (Minimum != value)
                {
                    _min = value;
                }
                // Runs even when the value is unchanged, so Clear's assignment of 0 still resets
                // the axis.
                UpdateYRange();
            }
        }

        public double Maximum
        {
            get { return _max; }
            private set
            {
                if (Maximum != value)
                {
                    _max = value;
                }
                UpdateYRange();
            }
        }

        /// <summary>
        /// Size of the plotted window, not validated; a change takes effect on the next append or
        /// rebuild.
        /// </summary>
        [DefaultValue(50)]
        public int History
        {
            get { return _history; }
            set { _history = value; }
        }

        #endregion

        public void Clear()
        {
            // Redraws are suspended while the points are replaced by two zero-valued placeholders
            // one second apart from DateTime.MinValue.
            _series.SetNoUpdate(true);
            _series.Points.Clear();
            _series.Label = Field;

            DateTime date = DateTime.MinValue;
            _series.Points.Add(new NumericTimeDataPoint(DateTime.MinValue, 0.0, null, true)); date = date.AddSeconds(1);
            _series.Points.Add(new NumericTimeDataPoint(date, 0.0, null, true));

            _empty = true;

            _series.SetNoUpdate(false);
            // Both bounds become 0, so UpdateYRange sees a zero span, uses a margin of 1 and sets
            // the Y axis to -1 to 1.
            Minimum = Maximum = 0;
        }

        #region IDataTransactionItemHandler Members

        public void HandleClientAction(DataTransactionItem action)
        {
            
        }

        public void OnCurrentIndexChanged(DataTransactionItemCollection list, int currentIndex)
        {
        }

        public void OnListChanged(DataTransactionItemCollection list, ListChangedEventArgs e)
        {
            // A null or empty list leaves the plot untouched, even on Reset.
            if (list == null || list.Count == 0)
            {
                return;
            }

            DataTransactionItem item = null;

            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // Placeholders are not extended; the whole window is rebuilt from the list.
                    if (_empty)
                    {
                        AddRange(list);
                    }
                    else
                    {
                        item = list[e.NewIndex];
                        Add(item.TimeStampLocal, item[_field]);
                    }
                    break;
                case ListChangedType.ItemDeleted:
                    // Index 0, the oldest plotted point, is the one removed.
                    if (_series.Points.Count > 0)
                    {
                        _series.Points.RemoveAt(0);
                        // The dropped point may have held an extreme, so the range is rescanned.
                        Minimum = FindMinimum();
                        Maximum = FindMaximum();
                    }
                    break;
                case ListChangedType.Reset:
                    Clear();
                    AddRange(list);
                    break;
            }
        }

        #endregion

        private void InitializeSeries()
        {
            // Clear then seeds placeholders and resets the axis.
            _series = new NumericTimeSeries();
            _series.Key = "MainSeries";
            _chart.Series.Add(_series);
            Clear();
        }

        private void Add(DateTime time, string value)
        {
            double real = 0;
            // Values that do not parse as a double under the current culture are dropped with no
            // change to the series.
            if (double.TryParse(value, out real))
            {
                // At capacity the oldest point goes first, with a rescan only if it held a bound.
                // With History 3, points 2, 8, 5 and adding 4: dropping 2 rescans Minimum to 5,
                // then 4 lowers it to 4.
                if (_series.Points.Count >= History)
                {
                    double first = _series.Points[0].NumericValue;
                    _series.Points.RemoveAt(0);
                    if (first == Minimum)
                    {
                        Minimum = FindMinimum();
                    }

                    if (first == Maximum)
                    {
                        Maximum = FindMaximum();
                    }
                }

                // One else-if suffices because, with Minimum at most Maximum, a value cannot be
                // above one and below the other.
                if (real > Maximum)
                {
                    Maximum = real;
                }
                else if (real < Minimum)
                {
                    Minimum = real;
                }


                _series.Points.Add(new NumericTimeDataPoint(time, real, string.Empty, false));
            }
        }

        private void AddRange(DataTransactionItemCollection list)
        {
            _series.SetNoUpdate(true);
            _series.Points.Clear();

            int count = 0;
            double tempMin = 0;
            double tempMax = 0;

            // Fewer than two items plot nothing and end in Clear.
            if (list.Count >= 2)
            {
                // Only the newest History items are scanned: 120 items with History 50 covers
                // indices 70 to 119. Unparsable values are skipped, so fewer points may result.
                int first = Math.Max(list.Count - History, 0);
                double value = 0;
                DataTransactionItem item = null;

                for (int i = first; i < list.Count; i++)
                {
                    item = list[i];

                    if (double.TryParse(item[Field], out value))
                    {
                        // The first parsed value seeds both bounds instead of the starting 0.
                        if (count == 0)
                        {
                            tempMin = value;
                            tempMax = value;
                        }
                        else if (value > tempMax)
                        {
                            tempMax = value;
                        }
                        else if (value < tempMin)
                        {
                            tempMin = value;
                        }

                        _series.Points.Add(new NumericTimeDataPoint(item.TimeStampLocal, value, string.Empty, false));
                        if (++count >= History)
                        {
                            break;
                        }
                    }
                }
            }

            _series.SetNoUpdate(false);
            
            // Fewer than two parsed values fall back to Clear, leaving _empty true so the next
            // addition retries the full rebuild.
            if (count >= 2)
            {
                _empty = false;
                // Each setter calls UpdateYRange; the second call sees both new bounds.
                Minimum = tempMin;
                Maximum = tempMax;
            }
            else
            {
                Clear();
            }
        }

        /// <summary>
        /// Linear scan of the current points; returns 0 when the series is empty.
        /// </summary>
        private double FindMinimum()
        {
            double temp = 0;

            for (int i = 0; i < _series.Points.Count; i++)
            {
                if (i == 0)
                {
                    temp = _series.Points[0].NumericValue;
                }
                else if (_series.Points[i].NumericValue < temp)
                {
                    temp = _series.Points[i].NumericValue;
                }
            }
            return temp;
        }

        /// <summary>
        /// Same scan as FindMinimum for the largest value; 0 when empty.
        /// </summary>
        private double FindMaximum()
        {
            double temp = 0;

            for (int i = 0; i < _series.Points.Count; i++)
            {
                if (i == 0)
                {
                    temp = _series.Points[0].NumericValue;
                }
                else if (_series.Points[i].NumericValue > temp)
                {
                    temp = _series.Points[i].NumericValue;
                }
            }
            return temp;
        }

        /// <summary>
        /// Pads 10% of the span on each side, or 1 when the span is zero or negative: 20 to 40
        /// gives 18 to 42, a flat 25 gives 24 to 26.
        /// </summary>
        private void UpdateYRange()
        {
            double range = Maximum - Minimum;
            double margin = 1;

            if (range > 0)
            {
                margin = range * 0.1;
            }

            _chart.Axis.Y.RangeMin = Minimum - margin;
            _chart.Axis.Y.RangeMax = Maximum + margin;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout; the Y axis RangeType is Custom so the RangeMin and RangeMax set by
        /// UpdateYRange govern it, and the X axes are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            this._chart = new Infragistics.Win.UltraWinChart.UltraChart();
            ((System.ComponentModel.ISupportInitialize)(this._chart)).BeginInit();
            this.SuspendLayout();
            // 
            // _chart
            // 
            this._chart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
            this._chart.Axis.X.Extent = 0;
            this._chart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._chart.Axis.X.Labels.ItemFormatString = "";
            this._chart.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this._chart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._chart.Axis.X.Labels.SeriesLabels.FormatString = "";
            this._chart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._chart.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this._chart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this._chart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._chart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._chart.Axis.X.LineDrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.X.LineThickness = 1;
            this._chart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this._chart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this._chart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.X.MajorGridLines.Visible = false;
            this._chart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this._chart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this._chart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.X.MinorGridLines.Visible = false;
            this._chart.Axis.X.TickmarkInterval = 50D;
            this._chart.Axis.X.Visible = false;
            this._chart.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this._chart.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this._chart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this._chart.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL:MM-dd-yy>";
            this._chart.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this._chart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._chart.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this._chart.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this._chart.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this._chart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this._chart.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this._chart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._chart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._chart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._chart.Axis.X2.Labels.Visible = false;
            this._chart.Axis.X2.LineThickness = 1;
            this._chart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this._chart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this._chart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.X2.MajorGridLines.Visible = true;
            this._chart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this._chart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this._chart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.X2.MinorGridLines.Visible = false;
            this._chart.Axis.X2.TickmarkInterval = 50D;
            this._chart.Axis.X2.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Auto;
            this._chart.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this._chart.Axis.X2.Visible = false;
            this._chart.Axis.Y.Extent = 30;
            this._chart.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this._chart.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this._chart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this._chart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this._chart.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this._chart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this._chart.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this._chart.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this._chart.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this._chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this._chart.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this._chart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this._chart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._chart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._chart.Axis.Y.LineThickness = 1;
            this._chart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this._chart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this._chart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.Y.MajorGridLines.Visible = true;
            this._chart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this._chart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this._chart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.Y.MinorGridLines.Visible = false;
            this._chart.Axis.Y.RangeMax = 50D;
            this._chart.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
            this._chart.Axis.Y.TickmarkInterval = 5D;
            this._chart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this._chart.Axis.Y.Visible = true;
            this._chart.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this._chart.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this._chart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._chart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this._chart.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this._chart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this._chart.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this._chart.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this._chart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this._chart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._chart.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this._chart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this._chart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._chart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._chart.Axis.Y2.Labels.Visible = false;
            this._chart.Axis.Y2.LineThickness = 1;
            this._chart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this._chart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this._chart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.Y2.MajorGridLines.Visible = true;
            this._chart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this._chart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this._chart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.Y2.MinorGridLines.Visible = false;
            this._chart.Axis.Y2.TickmarkInterval = 40000D;
            this._chart.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this._chart.Axis.Y2.Visible = false;
            this._chart.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this._chart.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this._chart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._chart.Axis.Z.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this._chart.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this._chart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this._chart.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this._chart.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this._chart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._chart.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this._chart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this._chart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._chart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._chart.Axis.Z.Labels.Visible = false;
            this._chart.Axis.Z.LineThickness = 1;
            this._chart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this._chart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this._chart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.Z.MajorGridLines.Visible = true;
            this._chart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this._chart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this._chart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.Z.MinorGridLines.Visible = false;
            this._chart.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this._chart.Axis.Z.Visible = false;
            this._chart.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this._chart.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this._chart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._chart.Axis.Z2.Labels.ItemFormatString = "";
            this._chart.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this._chart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this._chart.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this._chart.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this._chart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._chart.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this._chart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this._chart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._chart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._chart.Axis.Z2.Labels.Visible = false;
            this._chart.Axis.Z2.LineThickness = 1;
            this._chart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this._chart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this._chart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.Z2.MajorGridLines.Visible = true;
            this._chart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this._chart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this._chart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._chart.Axis.Z2.MinorGridLines.Visible = false;
            this._chart.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this._chart.Axis.Z2.Visible = false;
            this._chart.ColorModel.AlphaLevel = ((byte)(150));
            this._chart.ColorModel.ColorBegin = System.Drawing.Color.Firebrick;
            this._chart.ColorModel.ColorEnd = System.Drawing.Color.DarkBlue;
            this._chart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this._chart.ColorModel.Scaling = Infragistics.UltraChart.Shared.Styles.ColorScaling.Median;
            this._chart.Data.ZeroAligned = true;
            this._chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this._chart.Effects.Effects.Add(gradientEffect1);
            this._chart.EmptyChartText = "No Data";
            this._chart.Legend.Location = Infragistics.UltraChart.Shared.Styles.LegendLocation.Top;
            this._chart.Location = new System.Drawing.Point(0, 0);
            this._chart.Name = "_chart";
            this._chart.Size = new System.Drawing.Size(374, 261);
            this._chart.TabIndex = 0;
            this._chart.TitleBottom.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this._chart.TitleBottom.Visible = false;
            this._chart.TitleTop.Visible = false;
            this._chart.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this._chart.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            // 
            // TDLineGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chart);
            this.Name = "TDLineGraph";
            this.Size = new System.Drawing.Size(374, 261);
            ((System.ComponentModel.ISupportInitialize)(this._chart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
