/*
 * Exposes a typed item list across an add-in contract boundary by forwarding each member to the
 * wrapped IItemList and converting every value that crosses through the ServiceTypeLibrary. A
 * single item goes back through the global view cache when TContract is exactly FrameworkElement,
 * and through CreateRemoteObject otherwise. A batch goes back as an IListContract over a copied
 * list. An init callback from the far side arrives as a remote object and is wrapped in the
 * matching IItemListinitActionGeneratedAdapter, so the list sees a plain Action<TContract>.
 * OnFinalRevoke tears down the remoting lease after the base revoke has run.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.ComponentData.Contract
{
    /// <summary>
    /// TContract is limited to IItemBase types; TData is the plain data type that Add, Insert,
    /// Replace and the import and export members move in and out.
    /// </summary>
    public class IItemListGeneratedRemoteObject<TContract, TData> : ContractBase, IGeneratedTypesBase where TContract : IItemBase
    {
        /// <summary>
        /// Each read makes a fresh CreateGeneratedRemoteObject call over _baseObject.Changed, typed
        /// with ItemListEventArgs&lt;TContract&gt;, and passes the service library along.
        /// </summary>
        public object Changed
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<TContract, TData>, ItemListEventArgs<TContract>>(_baseObject.Changed, _serviceLibrary);
            }
        }
        /// <summary>
        /// Built the same way as Changed, but from _baseObject.Changing.
        /// </summary>
        public object Changing
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<TContract, TData>, ItemListEventArgs<TContract>>(_baseObject.Changing, _serviceLibrary);
            }
        }
        public int Count
        {
            get
            {
                return _baseObject.Count;
            }
        }
        /// <summary>
        /// ToList snapshots the items at the time of the read, so the returned contract is backed
        /// by that copy and not by _baseObject. Each element is converted on access by
        /// CreateRemoteItem when going out and by CreateAdapterItem when coming in.
        /// </summary>
        public IListContract<object> Items
        {
            get
            {
                return CollectionAdapters.ToIListContract<TContract, object>(_baseObject.Items.ToList(), x => CreateRemoteItem(x), y => CreateAdapterItem(y));
            }
        }
        /// <summary>
        /// The parent goes through IItemBaseObjectCreator0 with the service library rather than
        /// through CreateRemoteObject like the list items do.
        /// </summary>
        public object Parent
        {
            get
            {
                return IItemBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Parent, _serviceLibrary);
            }
        }
        /// <summary>
        /// The remote initAction is wrapped in adapter 0, and that adapter's Invoke is handed to
        /// the list as an Action&lt;TContract&gt;. If the list calls it with the new item, the
        /// adapter converts the item and forwards it to the far-side callback, so the path is
        /// Add(id, init), then adapter.Invoke(item), then initAction.Invoke(converted item).
        /// </summary>
        public object Add_79930242(Guid id, IItemListinitActionGeneratedRemoteObject0<TContract> initAction)
        {
            // The test is exact type equality, so only TContract equal to FrameworkElement itself
            // takes this branch and a derived type goes to CreateRemoteObject. The cast goes
            // through object because C# does not convert a type parameter straight to a class type
            // it is not constrained to. The factory given to the cache builds the native-handle
            // contract on the element's own Dispatcher through Env.InvokeUi.
            if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.Add(id, new System.Action<TContract>(new IItemListinitActionGeneratedAdapter0<TContract>(initAction, _serviceLibrary).Invoke)), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.Add(id, new System.Action<TContract>(new IItemListinitActionGeneratedAdapter0<TContract>(initAction, _serviceLibrary).Invoke)));
            }
        }
        /// <summary>
        /// Same pattern as the Guid overload, without an id and using adapter 1.
        /// </summary>
        public object Add_1632947040(IItemListinitActionGeneratedRemoteObject1<TContract> initAction)
        {
            if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.Add(new System.Action<TContract>(new IItemListinitActionGeneratedAdapter1<TContract>(initAction, _serviceLibrary).Invoke)), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.Add(new System.Action<TContract>(new IItemListinitActionGeneratedAdapter1<TContract>(initAction, _serviceLibrary).Invoke)));
            }
        }
        /// <summary>
        /// The data arrives as an object from the far side and is turned into TData by
        /// CreateAdapterObject&lt;TData&gt; before the list receives it.
        /// </summary>
        public object Add_1956016746(Object data)
        {
            if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.Add(_serviceLibrary.CreateAdapterObject<TData>(data)), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.Add(_serviceLibrary.CreateAdapterObject<TData>(data)));
            }
        }
        /// <summary>
        /// Unlike the single-item Add, the TData array is passed to the list as is, with no
        /// conversion. The added items are copied with ToList and exposed through ToRemoteItem and
        /// ToAdapterItem.
        /// </summary>
        public IListContract<object> AddRange_1286609734(TData[] data)
        {
            return CollectionAdapters.ToIListContract<TContract, object>(_baseObject.AddRange(data).ToList(), x => ToRemoteItem(x), y => ToAdapterItem(y));
        }
        /// <summary>
        /// The index is passed on unchanged, so its valid range is decided by the wrapped list.
        /// This overload uses adapter 5 and so pairs with remote object 5.
        /// </summary>
        public object Insert_8637072(int index, IItemListinitActionGeneratedRemoteObject5<TContract> initAction)
        {
            if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.Insert(index, new System.Action<TContract>(new IItemListinitActionGeneratedAdapter5<TContract>(initAction, _serviceLibrary).Invoke)), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.Insert(index, new System.Action<TContract>(new IItemListinitActionGeneratedAdapter5<TContract>(initAction, _serviceLibrary).Invoke)));
            }
        }
        /// <summary>
        /// This overload uses adapter 4 and so pairs with remote object 4.
        /// </summary>
        public object Insert_653367922(int index, System.Guid id, IItemListinitActionGeneratedRemoteObject4<TContract> initAction)
        {
            if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.Insert(index, id, new System.Action<TContract>(new IItemListinitActionGeneratedAdapter4<TContract>(initAction, _serviceLibrary).Invoke)), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.Insert(index, id, new System.Action<TContract>(new IItemListinitActionGeneratedAdapter4<TContract>(initAction, _serviceLibrary).Invoke)));
            }
        }
        /// <summary>
        /// Converts the incoming object to TData the same way Add_1956016746 does, then inserts it
        /// at the index.
        /// </summary>
        public object Insert_1933194038(int index, Object data)
        {
            if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.Insert(index, _serviceLibrary.CreateAdapterObject<TData>(data)), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.Insert(index, _serviceLibrary.CreateAdapterObject<TData>(data)));
            }
        }
        /// <summary>
        /// The array goes to the list unconverted, and the inserted items come back as a list
        /// contract over a copy, as in AddRange.
        /// </summary>
        public IListContract<object> InsertRange_1603493032(int index, TData[] data)
        {
            return CollectionAdapters.ToIListContract<TContract, object>(_baseObject.InsertRange(index, data).ToList(), x => ToRemoteItem(x), y => ToAdapterItem(y));
        }
        /// <summary>
        /// This member and the removal and move members below pass their arguments and bool results
        /// through unchanged, so what false means is up to the wrapped list.
        /// </summary>
        public bool Remove_525503137(Guid id)
        {
            return _baseObject.Remove(id);
        }
        public bool Remove_1335622553(int index)
        {
            return _baseObject.Remove(index);
        }
        public bool RemoveRange_1745100160(int index, int count)
        {
            return _baseObject.RemoveRange(index, count);
        }
        public bool RemoveMany_963805072(Guid[] ids)
        {
            return _baseObject.RemoveMany(ids);
        }
        /// <summary>
        /// Spells out the generic arguments that the other members leave to inference; the
        /// behaviour matches Insert_1933194038 apart from calling Replace.
        /// </summary>
        public object Replace_1366109317(int index, Object data)
        {
            if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((FrameworkElement)(object)_baseObject.Replace(index, _serviceLibrary.CreateAdapterObject<TData>(data)), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject<TContract>(_baseObject.Replace(index, _serviceLibrary.CreateAdapterObject<TData>(data)));
            }
        }
        /// <summary>
        /// The array goes to the list unconverted, and the result is exposed over a ToList copy.
        /// </summary>
        public IListContract<object> ReplaceRange_1351898693(int index, TData[] data)
        {
            return CollectionAdapters.ToIListContract<TContract, object>(_baseObject.ReplaceRange(index, data).ToList(), x => ToRemoteItem(x), y => ToAdapterItem(y));
        }
        /// <summary>
        /// Each tuple pairs a Guid with its new TData value, and the whole array goes to the list
        /// without conversion.
        /// </summary>
        public IListContract<object> ReplaceMany_1874250885((System.Guid, TData)[] items)
        {
            return CollectionAdapters.ToIListContract<TContract, object>(_baseObject.ReplaceMany(items).ToList(), x => ToRemoteItem(x), y => ToAdapterItem(y));
        }
        public bool Move_14306204(int oldIndex, int newIndex)
        {
            return _baseObject.Move(oldIndex, newIndex);
        }
        public void Clear_154393090()
        {
            _baseObject.Clear();
        }
        /// <summary>
        /// The index is checked only by the wrapped list; the item is converted by the same two-way
        /// branch used for Add.
        /// </summary>
        public object GetItem_1731058122(int index)
        {
            if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.GetItem(index), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.GetItem(index));
            }
        }
        /// <summary>
        /// Whatever the list returns, including a default value, is passed to the cache or to
        /// CreateRemoteObject without a check.
        /// </summary>
        public object GetItemOrDefault_1726630158(int index)
        {
            if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.GetItemOrDefault(index), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.GetItemOrDefault(index));
            }
        }
        /// <summary>
        /// Looks the item up by Guid rather than by position; the returned item is converted the
        /// same way.
        /// </summary>
        public object GetItem_219958602(Guid id)
        {
            if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.GetItem(id), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.GetItem(id));
            }
        }
        public object GetItemOrDefault_2133156450(Guid id)
        {
            if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.GetItemOrDefault(id), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.GetItemOrDefault(id));
            }
        }
        /// <summary>
        /// The items found for the ids are copied with ToList and mapped through ToRemoteItem and
        /// ToAdapterItem.
        /// </summary>
        public IListContract<object> GetItems_353342774(Guid[] ids)
        {
            return CollectionAdapters.ToIListContract<TContract, object>(_baseObject.GetItems(ids).ToList(), x => ToRemoteItem(x), y => ToAdapterItem(y));
        }
        public bool ContainsItem_205071909(Guid id)
        {
            return _baseObject.ContainsItem(id);
        }
        /// <summary>
        /// Returns the List&lt;TData&gt; that the wrapped list produces, with no conversion of its
        /// elements.
        /// </summary>
        public List<TData> ExportData_834737185()
        {
            return _baseObject.ExportData();
        }
        public void ImportData_1283449717(IEnumerable<TData> data)
        {
            _baseObject.ImportData(data);
        }
        /// <summary>
        /// Returns true only when a non-null base object was passed in, because the constructor
        /// does not check for null.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        /// <summary>
        /// The list that every member forwards to.
        /// </summary>
        private IItemList<TContract, TData> _baseObject;
        /// <summary>
        /// Converts values in both directions: CreateRemoteObject for values going out and
        /// CreateAdapterObject for values coming in.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here and a null
        /// reference would throw at once.
        /// </summary>
        public IItemListGeneratedRemoteObject(IItemList<TContract, TData> baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        /// <summary>
        /// The base revoke runs first, and the remoting lease is dealt with only after it.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            // GetLifetimeService yields null when no lease exists, and in that case nothing more
            // is done.
            var lease = (ILease)this.GetLifetimeService();
            if (lease == null)
                return;

            try
            {
                // ContractBase is itself a lease sponsor, so it removes itself here. Any exception
                // is swallowed so that the Cancel step below still runs.
                lease.Unregister(this);
            }
            catch
            {
            }

            // Uses reflection to find a non-public instance method named Cancel on the lease's
            // runtime type. The first match is taken, and when there is none the null-conditional
            // call does nothing.
            var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
        }
        /// <summary>
        /// These converters are handed to ToIListContract for Items; ToRemoteItem and ToAdapterItem
        /// do the same job for the batch members.
        /// </summary>
        private object CreateRemoteItem(TContract realValue) => _serviceLibrary.CreateRemoteObject(realValue);
        private TContract CreateAdapterItem(object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<TContract>(generatedRemoteObject);
        private object ToRemoteItem(TContract realValue) => _serviceLibrary.CreateRemoteObject(realValue);
        private TContract ToAdapterItem(object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<TContract>(generatedRemoteObject);
    }
}
