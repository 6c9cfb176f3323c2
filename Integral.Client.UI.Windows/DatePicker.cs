/*
 * Adapts the WPF date picker to a simpler surface: MinDate and MaxDate only set the calendar's
 * display bounds, Value reads and writes SelectedDate, and each selection change is re-raised as a
 * bubbling ValueChanged routed event that carries the previous and the current date.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Integral.Client.UI.Windows
{
    /// <summary>
    /// A date picker limited to MinDate through MaxDate that raises ValueChanged when its date
    /// changes.
    /// </summary>
    public class DatePicker : System.Windows.Controls.DatePicker
    {
        /// <summary>
        /// Bubbling, so a parent element can handle ValueChanged for every picker inside it.
        /// </summary>
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<DateTime?>), typeof(DatePicker));

        public event RoutedPropertyChangedEventHandler<DateTime?> ValueChanged
        {
            add { this.AddHandler(ValueChangedEvent, value); }
            remove { this.RemoveHandler(ValueChangedEvent, value); }
        }

        /// <summary>
        /// Write-only; it sets the first date the calendar offers, so a caller cannot read the
        /// limit back through this property.
        /// </summary>
        public DateTime MinDate
        {
            set { this.DisplayDateStart = value; }
        }

        public DateTime MaxDate
        {
            set { this.DisplayDateEnd = value; }
        }

        public DateTime? Value
        {
            get { return this.SelectedDate; }
            set { this.SelectedDate = value; }
        }

        /// <summary>
        /// The base call comes first, so SelectedDateChanged handlers run before ValueChanged.
        /// RemovedItems is empty when the previous date was null, and then the old value reported
        /// is null. The new value is read back from SelectedDate rather than AddedItems, so
        /// clearing the date reports null.
        /// </summary>
        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            DateTime? oldValue = e.RemovedItems.Count > 0 ? (DateTime?)e.RemovedItems[0] : null;
            this.RaiseEvent(new RoutedPropertyChangedEventArgs<DateTime?>(oldValue, this.Value, ValueChangedEvent));
        }
    }
}
