namespace Integral.TD.ServiceReferences.TD
{
    /// <summary>
    /// The TD server as the page calls it; the program that hosts the page hands one in.
    /// </summary>
    public interface ITDHost
    {
        /// <summary>
        /// Returns at most count of the field's most recent values.
        /// </summary>
        object[] GetFieldValuesRecent(int fieldId, int count);
    }

    public class DeviceType
    {
        private Field[] _fields;

        public Field[] Fields
        {
            get { return _fields; }
            set { _fields = value; }
        }
    }

    public class Field
    {
        private int _id;
        private string _name;
        private FieldType _type;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public FieldType Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }

    public enum FieldType
    {
        Text,
        Number,
        DateTime,
        Float,
        Integer
    }
}
