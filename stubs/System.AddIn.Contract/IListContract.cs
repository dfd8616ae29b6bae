// Stand-in for System.AddIn.Contract.IListContract<C> of the .NET Framework (System.AddIn.Contract): a list whose items
// cross the boundary as contracts (or serializable values). Its members are the ones the list adapters of
// System.AddIn.Pipeline.CollectionAdapters use; the code itself reaches lists only through those adapters.
namespace System.AddIn.Contract
{
    public interface IListContract<C> : IContract
    {
        int GetCount();

        bool GetIsReadOnly();

        C GetItem(int index);

        void SetItem(int index, C value);

        void Add(C item);

        void Insert(int index, C item);

        bool Remove(C item);

        void RemoveAt(int index);

        void Clear();

        bool Contains(C item);

        int IndexOf(C item);
    }
}
