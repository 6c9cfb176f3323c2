/*
 * Drives a TDLineGraph through a DataTransactionItemCollection as a host would. The constructor
 * wires ListChanged to OnListChanged, and the tests then read back the first series and the Y axis
 * of the graph's first child chart. xUnit builds a new instance for each test, so every test
 * starts with a fresh graph, an empty list and the clock at its start value. Together the tests
 * fix the axis rule: the range spans the plotted minimum and maximum padded by a tenth of their
 * spread, or by 1 on each side when the spread is zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.Win.UltraWinChart;
using Integral.Client.Sources;
using Xunit;

namespace Integral.TD.Client.Tests
{
    public class TDLineGraphTests
    {
        private const string FIELD = "Temperature";
        private TDLineGraph _graph = new TDLineGraph(FIELD);
        private DataTransactionItemCollection _list = new DataTransactionItemCollection();
        private DateTime _time = new DateTime(2026, 1, 1);

        public TDLineGraphTests()
        {
            _list.ListChanged += (sender, e) => _graph.OnListChanged(_list, e);
        }

        private UltraChart Chart
        {
            // Assumes the chart is the graph's first child control.
            get { return (UltraChart)_graph.Controls[0]; }
        }

        private double[] Plotted
        {
            get { return this.Chart.Series[0].Points.Select(p => p.NumericValue).ToArray(); }
        }

        private DataTransactionItem Item(string value)
        {
            // Advancing one second on each call keeps item timestamps strictly increasing in the
            // order the items are made. "Other" is always 7, which gives a second field to switch
            // to.
            _time = _time.AddSeconds(1);
            return new DataTransactionItem(_time, new Dictionary<string, string> { { FIELD, value }, { "Other", "7" } });
        }

        private void Reset(IEnumerable<string> values)
        {
            // With events off, the adds raise nothing, and ResetBindings then sends a single Reset
            // change, the path a host takes when it loads a whole history at once.
            _list.RaiseListChangedEvents = false;
            foreach (string value in values)
            {
                _list.Add(this.Item(value));
            }
            _list.RaiseListChangedEvents = true;
            _list.ResetBindings();
        }

        private void AssertYRange(double min, double max)
        {
            AxisAppearance y = this.Chart.Axis.Y;
            // Compared to six decimal places because the padded bounds come from floating-point
            // arithmetic.
            Assert.Equal(min, y.RangeMin, 6);
            Assert.Equal(max, y.RangeMax, 6);
        }

        [Fact]
        public void ResetPlotsTheNewestHistoryValuesAndFitsTheAxis()
        {
            // Of 120 values only the newest 50, 70 through 119, are plotted. The spread is 49, so
            // the padding of 4.9 gives 65.1 and 123.9.
            this.Reset(Enumerable.Range(0, 120).Select(i => i.ToString()));

            Assert.Equal(Enumerable.Range(70, 50).Select(i => (double)i), this.Plotted);
            Assert.Equal(70, _graph.Minimum);
            Assert.Equal(119, _graph.Maximum);
            this.AssertYRange(65.1, 123.9);
        }

        [Fact]
        public void AddsRebuildThenAppendAndEvictTheOldest()
        {
            // With a history of 5, the first three adds each plot their value. After five more,
            // only the newest five remain. The spread from 19 to 59 is 40, so the padding of 4
            // gives 15 and 63.
            _graph.History = 5;
            foreach (int value in new[] { 10, 11, 14 })
            {
                _list.Add(this.Item(value.ToString()));
            }
            Assert.Equal(new double[] { 10, 11, 14 }, this.Plotted);

            foreach (int value in new[] { 19, 26, 35, 46, 59 })
            {
                _list.Add(this.Item(value.ToString()));
            }
            Assert.Equal(new double[] { 19, 26, 35, 46, 59 }, this.Plotted);
            Assert.Equal(19, _graph.Minimum);
            this.AssertYRange(15, 63);
        }

        [Fact]
        public void DeleteDropsTheOldestPoint()
        {
            this.Reset(new[] { "1", "2", "3" });

            // RemoveAt(2) removes the item holding 3, yet 2 and 3 stay plotted, so a delete is
            // expected to drop the oldest point, not the point of the removed item.
            _list.RemoveAt(2);

            Assert.Equal(new double[] { 2, 3 }, this.Plotted);
        }

        [Fact]
        public void NewFieldClearsAndIsPlottedOnTheNextReset()
        {
            this.Reset(new[] { "1", "2", "3" });

            // Changing the field clears the plot to two zero placeholders with the range -1 to 1,
            // and nothing is replotted until the next reset.
            _graph.Field = "Other";
            Assert.Equal(new double[] { 0, 0 }, this.Plotted);
            this.AssertYRange(-1, 1);

            _list.ResetBindings();
            // Three equal values of 7 have no spread, so the range falls back to 6 through 8.
            Assert.Equal(new double[] { 7, 7, 7 }, this.Plotted);
            this.AssertYRange(6, 8);
        }

        [Fact]
        public void ValuesThatDoNotParseAreSkipped()
        {
            this.Reset(new[] { "n/a", "30", "40", "50" });
            Assert.Equal(new double[] { 30, 40, 50 }, this.Plotted);
            this.AssertYRange(28, 52);

            // "x" does not parse, so the plot and the range stay as they were.
            _list.Add(this.Item("x"));
            Assert.Equal(new double[] { 30, 40, 50 }, this.Plotted);
            this.AssertYRange(28, 52);
        }

        [Fact]
        public void FewerThanTwoValuesLeaveThePlaceholders()
        {
            // Only "5" parses, and fewer than two values leave the placeholders. The next parsable
            // add then gives two real points.
            this.Reset(new[] { "n/a", "5" });

            Assert.Equal(new double[] { 0, 0 }, this.Plotted);
            this.AssertYRange(-1, 1);

            _list.Add(this.Item("6"));
            Assert.Equal(new double[] { 5, 6 }, this.Plotted);
        }
    }
}
