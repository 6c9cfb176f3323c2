using System.ComponentModel;

namespace Integral.Client.Sources
{
    /// <summary>
    /// A live list of transaction items; its ListChanged events are handed to an
    /// IDataTransactionItemHandler.
    /// </summary>
    public class DataTransactionItemCollection : BindingList<DataTransactionItem>
    {
    }
}
