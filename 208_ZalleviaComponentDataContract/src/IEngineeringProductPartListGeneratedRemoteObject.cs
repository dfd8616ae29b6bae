/*
 * Runs on the side that owns the real IEngineeringProductPartList and exposes that list as a
 * pipeline contract, forwarding each suffixed method to it. Incoming numbered init-action remote
 * objects are wrapped in matching init-action adapters, whose Invoke method is passed to the list
 * as the Action. Single parts returned by the list go out through
 * IEngineeringProductPartObjectCreator0. Sequences are copied into a List and exposed with
 * CollectionAdapters.ToIListContract, with the service library converting each element. When the
 * last lifetime token is revoked, OnFinalRevoke also unregisters from the remoting lease and
 * cancels it.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.ComponentData.Contract
{
    public class IEngineeringProductPartListGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// The list being exposed. Every forwarding method casts it to IEngineeringProductPartList
        /// before the call.
        /// </summary>
        private IEngineeringProductPartList _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        /// <summary>
        /// A null serviceLibrary throws here, because its DispatcherService is read. A null
        /// baseObject is accepted and only shows up through IsGeneratedPipeElementValid or a later
        /// NullReferenceException.
        /// </summary>
        public IEngineeringProductPartListGeneratedRemoteObject(IEngineeringProductPartList baseObject, ServiceTypeLibrary serviceLibrary)
        {
            // Store interface object
            _baseObject = baseObject;
            // Store the service library to be able to work with other types
            _serviceLibrary = serviceLibrary;
            // Store dispatcher service for invoking on UI thread
            _uiDispatcher = serviceLibrary.DispatcherService;
        }




        [AddInApiName("Add")]
        public object Add_545021278(System.Guid id, IItemListinitActionGeneratedRemoteObject0<Zallevia.ComponentData.Contract.IEngineeringProductPart> initAction)
        {
            // The init-action remote object is wrapped in IItemListinitActionGeneratedAdapter0,
            // and that adapter's Invoke method group becomes the Action the list receives. When
            // the list runs the init action, the call therefore goes through the adapter. The part
            // the list returns is then passed with the service library to the creator.
            return
                    IEngineeringProductPartObjectCreator0.CreateGeneratedRemoteObject(
                        ((IEngineeringProductPartList)_baseObject).Add(id, new IItemListinitActionGeneratedAdapter0<IEngineeringProductPart>(initAction, _serviceLibrary).Invoke),
                        _serviceLibrary);
        }

        [AddInApiName("Add")]
        public object Add_401524760(IItemListinitActionGeneratedRemoteObject1<Zallevia.ComponentData.Contract.IEngineeringProductPart> initAction)
        {
            // Same as above without an id. Adapter number 1 pairs with remote object number 1.
            return
                    IEngineeringProductPartObjectCreator0.CreateGeneratedRemoteObject(
                        ((IEngineeringProductPartList)_baseObject).Add(new IItemListinitActionGeneratedAdapter1<IEngineeringProductPart>(initAction, _serviceLibrary).Invoke),
                        _serviceLibrary);
        }

        [AddInApiName("Add")]
        public object Add_520693501(EngineeringProductPartData data)
        {
            // The data object is passed straight to the list, and only the returned part is
            // converted.
            return
                    IEngineeringProductPartObjectCreator0.CreateGeneratedRemoteObject(
                        ((IEngineeringProductPartList)_baseObject).Add(data),
                        _serviceLibrary);
        }

        [AddInApiName("AddRange")]
        public IListContract<object> AddRange_859350301(EngineeringProductPartData[] data)
        {
            // ToList runs the sequence returned by AddRange once, right here, so a lazy result is
            // evaluated before it is wrapped; a null sequence makes ToList throw
            // ArgumentNullException. The first delegate converts each part to a remote object for
            // readers, and the second converts incoming remote objects back to parts.
            return
                    CollectionAdapters.ToIListContract<Zallevia.ComponentData.Contract.IEngineeringProductPart, object>(
                        ((IEngineeringProductPartList)_baseObject).AddRange(data).ToList(),
                        realValue => _serviceLibrary.CreateRemoteObject(realValue),
                        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProductPart>(generatedRemoteObject));
        }

        [AddInApiName("Insert")]
        public object Insert_793938574(int index, System.Guid id, IItemListinitActionGeneratedRemoteObject4<Zallevia.ComponentData.Contract.IEngineeringProductPart> initAction)
        {
            // Adapter number 4 pairs with the number 4 remote object that the list adapter sends
            // for Insert with an id. Index, id and the action's Invoke go to the list unchanged.
            return
                    IEngineeringProductPartObjectCreator0.CreateGeneratedRemoteObject(
                        ((IEngineeringProductPartList)_baseObject).Insert(index, id, new IItemListinitActionGeneratedAdapter4<IEngineeringProductPart>(initAction, _serviceLibrary).Invoke),
                        _serviceLibrary);
        }

        [AddInApiName("Insert")]
        public object Insert_1356611336(int index, IItemListinitActionGeneratedRemoteObject5<Zallevia.ComponentData.Contract.IEngineeringProductPart> initAction)
        {
            // Adapter number 5 serves Insert without an id.
            return
                    IEngineeringProductPartObjectCreator0.CreateGeneratedRemoteObject(
                        ((IEngineeringProductPartList)_baseObject).Insert(index, new IItemListinitActionGeneratedAdapter5<IEngineeringProductPart>(initAction, _serviceLibrary).Invoke),
                        _serviceLibrary);
        }

        [AddInApiName("Insert")]
        public object Insert_1115776883(int index, EngineeringProductPartData data)
        {
            return
                    IEngineeringProductPartObjectCreator0.CreateGeneratedRemoteObject(
                        ((IEngineeringProductPartList)_baseObject).Insert(index, data),
                        _serviceLibrary);
        }

        [AddInApiName("InsertRange")]
        public IListContract<object> InsertRange_263553193(int index, EngineeringProductPartData[] data)
        {
            // InsertRange results are materialized and wrapped in the same way as AddRange
            // results.
            return
                    CollectionAdapters.ToIListContract<Zallevia.ComponentData.Contract.IEngineeringProductPart, object>(
                        ((IEngineeringProductPartList)_baseObject).InsertRange(index, data).ToList(),
                        realValue => _serviceLibrary.CreateRemoteObject(realValue),
                        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProductPart>(generatedRemoteObject));
        }

        [AddInApiName("Remove")]
        public bool Remove_525503137(System.Guid id)
        {
            // Remove, RemoveRange, RemoveMany, Move, Clear and ContainsItem hand back the list's
            // own result without conversion. Arguments such as out-of-range indexes or unknown ids
            // are judged by the list itself.
            return
                    ((IEngineeringProductPartList)_baseObject).Remove(id);
        }

        [AddInApiName("Remove")]
        public bool Remove_1335622553(int index)
        {
            return
                    ((IEngineeringProductPartList)_baseObject).Remove(index);
        }

        [AddInApiName("RemoveRange")]
        public bool RemoveRange_1745100160(int index, int count)
        {
            return
                    ((IEngineeringProductPartList)_baseObject).RemoveRange(index, count);
        }

        [AddInApiName("RemoveMany")]
        public bool RemoveMany_963805072(System.Guid[] ids)
        {
            return
                    ((IEngineeringProductPartList)_baseObject).RemoveMany(ids);
        }

        [AddInApiName("Replace")]
        public object Replace_1037127696(int index, EngineeringProductPartData data)
        {
            // The part returned by Replace goes out through the creator, just like an added part.
            return
                    IEngineeringProductPartObjectCreator0.CreateGeneratedRemoteObject(
                        ((IEngineeringProductPartList)_baseObject).Replace(index, data),
                        _serviceLibrary);
        }

        [AddInApiName("ReplaceRange")]
        public IListContract<object> ReplaceRange_854927054(int index, EngineeringProductPartData[] data)
        {
            return
                    CollectionAdapters.ToIListContract<Zallevia.ComponentData.Contract.IEngineeringProductPart, object>(
                        ((IEngineeringProductPartList)_baseObject).ReplaceRange(index, data).ToList(),
                        realValue => _serviceLibrary.CreateRemoteObject(realValue),
                        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProductPart>(generatedRemoteObject));
        }

        [AddInApiName("ReplaceMany")]
        public IListContract<object> ReplaceMany_1641431200(ValueTuple<System.Guid, EngineeringProductPartData>[] items)
        {
            // The tuples reach the list unchanged, and the replaced parts are copied into a List
            // before wrapping.
            return
                    CollectionAdapters.ToIListContract<Zallevia.ComponentData.Contract.IEngineeringProductPart, object>(
                        ((IEngineeringProductPartList)_baseObject).ReplaceMany(items).ToList(),
                        realValue => _serviceLibrary.CreateRemoteObject(realValue),
                        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProductPart>(generatedRemoteObject));
        }

        [AddInApiName("Move")]
        public bool Move_14306204(int oldIndex, int newIndex)
        {
            return
                    ((IEngineeringProductPartList)_baseObject).Move(oldIndex, newIndex);
        }

        [AddInApiName("Clear")]
        public void Clear_154393090()
        {
            ((IEngineeringProductPartList)_baseObject).Clear();
        }

        [AddInApiName("GetItem")]
        public object GetItem_1264196468(int index)
        {
            // The four lookups differ only in their key (index or id) and in whether they call
            // GetItem or GetItemOrDefault. Each result goes through the same creator.
            return
                    IEngineeringProductPartObjectCreator0.CreateGeneratedRemoteObject(
                        ((IEngineeringProductPartList)_baseObject).GetItem(index),
                        _serviceLibrary);
        }

        [AddInApiName("GetItemOrDefault")]
        public object GetItemOrDefault_1015472480(int index)
        {
            return
                    IEngineeringProductPartObjectCreator0.CreateGeneratedRemoteObject(
                        ((IEngineeringProductPartList)_baseObject).GetItemOrDefault(index),
                        _serviceLibrary);
        }

        [AddInApiName("GetItem")]
        public object GetItem_1105925464(System.Guid id)
        {
            return
                    IEngineeringProductPartObjectCreator0.CreateGeneratedRemoteObject(
                        ((IEngineeringProductPartList)_baseObject).GetItem(id),
                        _serviceLibrary);
        }

        [AddInApiName("GetItemOrDefault")]
        public object GetItemOrDefault_368416448(System.Guid id)
        {
            return
                    IEngineeringProductPartObjectCreator0.CreateGeneratedRemoteObject(
                        ((IEngineeringProductPartList)_baseObject).GetItemOrDefault(id),
                        _serviceLibrary);
        }

        [AddInApiName("GetItems")]
        public IListContract<object> GetItems_761488788(System.Guid[] ids)
        {
            // GetItems is materialized with ToList before wrapping, so the contract holds the
            // parts found at the time of the call.
            return
                    CollectionAdapters.ToIListContract<Zallevia.ComponentData.Contract.IEngineeringProductPart, object>(
                        ((IEngineeringProductPartList)_baseObject).GetItems(ids).ToList(),
                        realValue => _serviceLibrary.CreateRemoteObject(realValue),
                        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProductPart>(generatedRemoteObject));
        }

        [AddInApiName("ContainsItem")]
        public bool ContainsItem_205071909(System.Guid id)
        {
            return
                    ((IEngineeringProductPartList)_baseObject).ContainsItem(id);
        }

        [AddInApiName("ExportData")]
        public System.Collections.Generic.List<EngineeringProductPartData> ExportData_112797288()
        {
            // ExportData casts to IExportData of List<EngineeringProductPartData>, so a list that
            // does not implement it throws InvalidCastException. The data is returned without
            // passing through any creator.
            return ((IExportData<System.Collections.Generic.List<EngineeringProductPartData>>)_baseObject).ExportData();

        }

        [AddInApiName("ImportData")]
        public void ImportData_785438200(System.Collections.Generic.IEnumerable<EngineeringProductPartData> data)
        {
            ((IImportData<System.Collections.Generic.IEnumerable<EngineeringProductPartData>>)_baseObject).ImportData(data);

        }

        /// <summary>
        /// IEngineeringProductPartList.Parent.Get
        /// </summary>
        public object Parent
        {
            get
            {
                // The parent item goes out through the IItemBase creator together with the service
                // library.
                return IItemBaseObjectCreator0.CreateGeneratedRemoteObject(((IEngineeringProductPartList)_baseObject).Parent, _serviceLibrary);
            }
        }
        /// <summary>
        /// IEngineeringProductPartList.Items.Get
        /// </summary>
        public IListContract<object> Items
        {
            get
            {
                // Each read copies the current parts into a new List and wraps that copy, so the
                // contract is a snapshot. Parts added to the real list later do not appear in it,
                // and changes made through the contract land in the copy, not in the real list.
                return
                        CollectionAdapters.ToIListContract<Zallevia.ComponentData.Contract.IEngineeringProductPart, object>(
                            ((IEngineeringProductPartList)_baseObject).Items.ToList(),
                            realValue => _serviceLibrary.CreateRemoteObject(realValue),
                            generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProductPart>(generatedRemoteObject));
            }
        }
        // IEngineeringProductPartList.Changing.Get;
        public object Changing
        {
            get
            {
                // Changing and Changed go out through the same generic event-source creator, typed
                // with the list sender and ItemListEventArgs of IEngineeringProductPart.
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IEngineeringProductPart, EngineeringProductPartData>, ItemListEventArgs<IEngineeringProductPart>>(((IEngineeringProductPartList)_baseObject).Changing, _serviceLibrary);
            }
        }
        // IEngineeringProductPartList.Changed.Get;
        public object Changed
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IEngineeringProductPart, EngineeringProductPartData>, ItemListEventArgs<IEngineeringProductPart>>(((IEngineeringProductPartList)_baseObject).Changed, _serviceLibrary);
            }
        }
        /// <summary>
        /// IEngineeringProductPartList.Count.Get
        /// </summary>
        public int Count
        {
            get
            {
                // Count is read from the real list on every access.
                return ((IEngineeringProductPartList)_baseObject).Count;
            }
        }


        public bool IsGeneratedPipeElementValid()
        {
            // Returns false exactly when the wrapped list is null.
            return _baseObject != null;
        }

        // Simulate OnFinalRevoke in ContractBase
        protected override void OnFinalRevoke()
        {
            // The base class revoke runs before the lease is touched. The method ends early when
            // GetLifetimeService returns no lease.
            base.OnFinalRevoke();
            ILease lease = (ILease) GetLifetimeService();
            if (lease == null)
            {
                // No lease remote object exists => no need to anything
                return;
            }

            // Ensure that nobody is sponsoring this object anymore
            try
            {
                // Errors from Unregister are discarded so that the lease is still cancelled
                // afterwards.
                lease.Unregister(this);
            }
            catch
            {
            }

            // Cancel the lease
            MethodInfo cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .FirstOrDefault(info => info.Name == "Cancel");
            // ILease declares no Cancel member, so the method is found by name among the lease's
            // non-public instance methods. When none is found, the null-conditional call skips the
            // invoke.
            cancelMethod?.Invoke(lease, null);
        }
    }
}
