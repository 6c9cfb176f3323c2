// Stand-in for the Infragistics UltraChart series types that TDLineGraph plots.
using System;
using System.Collections.Generic;

namespace Infragistics.UltraChart.Data.Series
{
    public class NumericTimeSeries
    {
        private string _key;
        private string _label;
        private List<NumericTimeDataPoint> _points = new List<NumericTimeDataPoint>();

        public string Key { get { return _key; } set { _key = value; } }
        public string Label { get { return _label; } set { _label = value; } }
        public List<NumericTimeDataPoint> Points { get { return _points; } }

        public void SetNoUpdate(bool noUpdate)
        {
            // Nothing is drawn, so there is no redraw to hold off.
        }
    }

    public class NumericTimeDataPoint
    {
        private double _numericValue;

        public NumericTimeDataPoint(DateTime timeValue, double numericValue, string label, bool empty)
        {
            _numericValue = numericValue;
        }

        public double NumericValue { get { return _numericValue; } }
    }
}
