using System;
using System.Collections.Generic;

namespace Integral.Client.Sources
{
    /// <summary>
    /// One timestamped record of field values, each held as text.
    /// </summary>
    public class DataTransactionItem
    {
        private DateTime _timeStampLocal;
        private IDictionary<string, string> _values;

        public DataTransactionItem(DateTime timeStampLocal, IDictionary<string, string> values)
        {
            _timeStampLocal = timeStampLocal;
            _values = values;
        }

        public DateTime TimeStampLocal
        {
            get { return _timeStampLocal; }
        }

        /// <summary>
        /// The value of the named field, or null when this item lacks it.
        /// </summary>
        public string this[string fieldName]
        {
            get
            {
                string value;
                _values.TryGetValue(fieldName, out value);
                return value;
            }
        }
    }
}
