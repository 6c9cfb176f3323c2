using System.ComponentModel;

namespace Integral.Client.Sources
{
    /// <summary>
    /// Receives the changes of a DataTransactionItemCollection that a caller hands on.
    /// </summary>
    public interface IDataTransactionItemHandler
    {
        void HandleClientAction(DataTransactionItem action);

        void OnCurrentIndexChanged(DataTransactionItemCollection list, int currentIndex);

        void OnListChanged(DataTransactionItemCollection list, ListChangedEventArgs e);
    }
}
