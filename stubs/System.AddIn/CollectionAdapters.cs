// Stand-in for System.AddIn.Pipeline.CollectionAdapters of the .NET Framework (System.AddIn): the generated adapters
// hand lists across the boundary with it, each item through the converters they give.
using System.AddIn.Contract;
using System.Collections;
using System.Collections.Generic;

namespace System.AddIn.Pipeline
{
    public static class CollectionAdapters
    {
        /// <summary>
        /// The list behind a list contract, seen as a list of views: each item read is converted from its contract, each
        /// item written is converted to one. The returned list holds a lifetime token on the contract. Null stays null.
        /// </summary>
        public static IList<TView> ToIList<TContract, TView>(IListContract<TContract> collection, Converter<TContract, TView> contractViewAdapter, Converter<TView, TContract> viewContractAdapter)
        {
            if (collection == null)
            {
                return null;
            }

            if (contractViewAdapter == null)
            {
                throw new ArgumentNullException(nameof(contractViewAdapter));
            }

            if (viewContractAdapter == null)
            {
                throw new ArgumentNullException(nameof(viewContractAdapter));
            }

            return new ContractListAdapter<TContract, TView>(collection, contractViewAdapter, viewContractAdapter);
        }

        /// <summary>
        /// A list of views handed out as a list contract (a remote object): each item is converted to its contract when
        /// read and back to a view when written. Null stays null.
        /// </summary>
        public static IListContract<TContract> ToIListContract<TView, TContract>(IList<TView> collection, Converter<TView, TContract> viewContractAdapter, Converter<TContract, TView> contractViewAdapter)
        {
            if (collection == null)
            {
                return null;
            }

            if (viewContractAdapter == null)
            {
                throw new ArgumentNullException(nameof(viewContractAdapter));
            }

            if (contractViewAdapter == null)
            {
                throw new ArgumentNullException(nameof(contractViewAdapter));
            }

            return new ListContractAdapter<TView, TContract>(collection, viewContractAdapter, contractViewAdapter);
        }

        /// <summary>The side that owns the list: the list as a contract.</summary>
        private sealed class ListContractAdapter<TView, TContract> : ContractBase, IListContract<TContract>
        {
            private readonly IList<TView> _list;
            private readonly Converter<TView, TContract> _viewContractAdapter;
            private readonly Converter<TContract, TView> _contractViewAdapter;

            public ListContractAdapter(IList<TView> list, Converter<TView, TContract> viewContractAdapter, Converter<TContract, TView> contractViewAdapter)
            {
                _list = list;
                _viewContractAdapter = viewContractAdapter;
                _contractViewAdapter = contractViewAdapter;
            }

            public int GetCount() => _list.Count;

            public bool GetIsReadOnly() => _list.IsReadOnly;

            public TContract GetItem(int index) => _viewContractAdapter(_list[index]);

            public void SetItem(int index, TContract value) => _list[index] = _contractViewAdapter(value);

            public void Add(TContract item) => _list.Add(_contractViewAdapter(item));

            public void Insert(int index, TContract item) => _list.Insert(index, _contractViewAdapter(item));

            public bool Remove(TContract item) => _list.Remove(_contractViewAdapter(item));

            public void RemoveAt(int index) => _list.RemoveAt(index);

            public void Clear() => _list.Clear();

            public bool Contains(TContract item) => _list.Contains(_contractViewAdapter(item));

            public int IndexOf(TContract item) => _list.IndexOf(_contractViewAdapter(item));
        }

        /// <summary>The side that uses the list: the list contract as a list of views.</summary>
        private sealed class ContractListAdapter<TContract, TView> : IList<TView>
        {
            private readonly IListContract<TContract> _contract;
            private readonly ContractHandle _handle;
            private readonly Converter<TContract, TView> _contractViewAdapter;
            private readonly Converter<TView, TContract> _viewContractAdapter;

            public ContractListAdapter(IListContract<TContract> contract, Converter<TContract, TView> contractViewAdapter, Converter<TView, TContract> viewContractAdapter)
            {
                _contract = contract;
                _handle = new ContractHandle(contract);
                _contractViewAdapter = contractViewAdapter;
                _viewContractAdapter = viewContractAdapter;
            }

            public TView this[int index]
            {
                get => _contractViewAdapter(_contract.GetItem(index));
                set => _contract.SetItem(index, _viewContractAdapter(value));
            }

            public int Count => _contract.GetCount();

            public bool IsReadOnly => _contract.GetIsReadOnly();

            public void Add(TView item) => _contract.Add(_viewContractAdapter(item));

            public void Insert(int index, TView item) => _contract.Insert(index, _viewContractAdapter(item));

            public bool Remove(TView item) => _contract.Remove(_viewContractAdapter(item));

            public void RemoveAt(int index) => _contract.RemoveAt(index);

            public void Clear() => _contract.Clear();

            public bool Contains(TView item) => _contract.Contains(_viewContractAdapter(item));

            public int IndexOf(TView item) => _contract.IndexOf(_viewContractAdapter(item));

            public void CopyTo(TView[] array, int arrayIndex)
            {
                if (array == null)
                {
                    throw new ArgumentNullException(nameof(array));
                }

                var count = _contract.GetCount();
                if (arrayIndex < 0 || array.Length - arrayIndex < count)
                {
                    throw new ArgumentOutOfRangeException(nameof(arrayIndex));
                }

                for (var i = 0; i < count; i++)
                {
                    array[arrayIndex + i] = this[i];
                }
            }

            public IEnumerator<TView> GetEnumerator()
            {
                var count = _contract.GetCount();
                for (var i = 0; i < count; i++)
                {
                    yield return this[i];
                }
            }

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
