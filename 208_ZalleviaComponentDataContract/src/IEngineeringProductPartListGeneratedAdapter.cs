/*
 * Gives the consuming side an IEngineeringProductPartList whose work is done by a generated remote
 * object: each list operation is forwarded to the matching suffixed method on that object. Init
 * actions are wrapped in numbered init-action remote objects before they cross the boundary.
 * Single parts coming back are turned into IEngineeringProductPart views by
 * IEngineeringProductPartObjectCreator0. List results arrive as IListContract<object> and are
 * viewed through CollectionAdapters.ToIList, with the service library converting each element. The
 * constructor takes a ContractHandle on the remote object, and Destroy disposes it, either when
 * called directly or from the finalizer.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Annotations;

namespace Zallevia.ComponentData.Contract
{
    public class IEngineeringProductPartListGeneratedAdapter :
    // IEngineeringProductPartList interface
        IEngineeringProductPartList, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Holds a lifetime token on the remote object for as long as this adapter keeps it. The
        /// field is null when the adapter was built around a null remote object.
        /// </summary>
        private ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Every forwarding call goes to this object. Destroy sets it to null, after which any list
        /// member throws NullReferenceException and IsGeneratedPipeElementValid returns false.
        /// </summary>
        private IEngineeringProductPartListGeneratedRemoteObject _remoteObject;

        public IEngineeringProductPartListGeneratedAdapter(IEngineeringProductPartListGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            // Store remote object
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // Creating the ContractHandle acquires a lifetime token on the remote contract, which
            // keeps the contract from being revoked while the token is held. A null remote object
            // gets no handle.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }





        /// <summary>
        /// IEngineeringProductPartList.Add.Invoke
        /// </summary>
        public IEngineeringProductPart Add(System.Guid id, Action<Zallevia.ComponentData.Contract.IEngineeringProductPart> initAction)
        {
            // The caller's Action is wrapped in IItemListinitActionGeneratedRemoteObject0, the
            // exact type Add_545021278 expects, and the remote side turns it back into a delegate
            // for the real list. The returned object goes through the creator, and the cast throws
            // InvalidCastException if the result is not an IEngineeringProductPart.
            return (IEngineeringProductPart)IEngineeringProductPartObjectCreator0.CreateGeneratedAdapter(
                    _remoteObject.Add_545021278(id, new IItemListinitActionGeneratedRemoteObject0<IEngineeringProductPart>(initAction, _serviceLibrary)),
                    _serviceLibrary);
        }

        /// <summary>
        /// IEngineeringProductPartList.Add.Invoke
        /// </summary>
        public IEngineeringProductPart Add(Action<Zallevia.ComponentData.Contract.IEngineeringProductPart> initAction)
        {
            // Same pattern without an id, using wrapper number 1 as Add_401524760 requires. Each
            // init-action overload has its own numbered wrapper, and that number must match the
            // parameter type of the remote method it calls.
            return (IEngineeringProductPart)IEngineeringProductPartObjectCreator0.CreateGeneratedAdapter(
                    _remoteObject.Add_401524760(new IItemListinitActionGeneratedRemoteObject1<IEngineeringProductPart>(initAction, _serviceLibrary)),
                    _serviceLibrary);
        }

        /// <summary>
        /// IEngineeringProductPartList.Add.Invoke
        /// </summary>
        public IEngineeringProductPart Add(Zallevia.ComponentData.Contract.EngineeringProductPartData data)
        {
            // The data-based Add sends the EngineeringProductPartData itself, so no wrapper is
            // needed. Only the single returned object is converted to a view.
            return (IEngineeringProductPart)IEngineeringProductPartObjectCreator0.CreateGeneratedAdapter(
                    _remoteObject.Add_520693501(data),
                    _serviceLibrary);
        }

        /// <summary>
        /// IEngineeringProductPartList.AddRange.Invoke
        /// </summary>
        public IEnumerable<IEngineeringProductPart> AddRange(Zallevia.ComponentData.Contract.EngineeringProductPartData[] data)
        {
            // The remote call returns IListContract<object>, and ToIList views it as
            // IList<IEngineeringProductPart>. The first delegate turns each contract element into
            // a view through CreateAdapterObject, and the second turns a view back into a remote
            // object when one is written into the list. Each call builds a new wrapper list.
            return 
                CollectionAdapters.ToIList<object, IEngineeringProductPart>(
                    _remoteObject.AddRange_859350301(data),
                    generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProductPart>(generatedRemoteObject),
                    adapter => _serviceLibrary.CreateRemoteObject(adapter));;
        }

        /// <summary>
        /// IEngineeringProductPartList.Insert.Invoke
        /// </summary>
        public IEngineeringProductPart Insert(int index, System.Guid id, Action<Zallevia.ComponentData.Contract.IEngineeringProductPart> initAction)
        {
            // Insert with an id uses init-action wrapper number 4 to match Insert_793938574. Index
            // and id are passed on unchanged, so range and duplicate handling rest with the real
            // list.
            return (IEngineeringProductPart)IEngineeringProductPartObjectCreator0.CreateGeneratedAdapter(
                    _remoteObject.Insert_793938574(index, id, new IItemListinitActionGeneratedRemoteObject4<IEngineeringProductPart>(initAction, _serviceLibrary)),
                    _serviceLibrary);
        }

        /// <summary>
        /// IEngineeringProductPartList.Insert.Invoke
        /// </summary>
        public IEngineeringProductPart Insert(int index, Action<Zallevia.ComponentData.Contract.IEngineeringProductPart> initAction)
        {
            // Wrapper number 5 pairs with Insert_1356611336.
            return (IEngineeringProductPart)IEngineeringProductPartObjectCreator0.CreateGeneratedAdapter(
                    _remoteObject.Insert_1356611336(index, new IItemListinitActionGeneratedRemoteObject5<IEngineeringProductPart>(initAction, _serviceLibrary)),
                    _serviceLibrary);
        }

        /// <summary>
        /// IEngineeringProductPartList.Insert.Invoke
        /// </summary>
        public IEngineeringProductPart Insert(int index, Zallevia.ComponentData.Contract.EngineeringProductPartData data)
        {
            return (IEngineeringProductPart)IEngineeringProductPartObjectCreator0.CreateGeneratedAdapter(
                    _remoteObject.Insert_1115776883(index, data),
                    _serviceLibrary);
        }

        /// <summary>
        /// IEngineeringProductPartList.InsertRange.Invoke
        /// </summary>
        public IEnumerable<IEngineeringProductPart> InsertRange(int index, Zallevia.ComponentData.Contract.EngineeringProductPartData[] data)
        {
            // Converted the same way as the AddRange result. The index is forwarded without a
            // check.
            return 
                CollectionAdapters.ToIList<object, IEngineeringProductPart>(
                    _remoteObject.InsertRange_263553193(index, data),
                    generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProductPart>(generatedRemoteObject),
                    adapter => _serviceLibrary.CreateRemoteObject(adapter));;
        }

        /// <summary>
        /// IEngineeringProductPartList.Remove.Invoke
        /// </summary>
        public bool Remove(System.Guid id)
        {
            // The removal, move, clear and contains calls return a plain bool or nothing, so their
            // results pass back without any conversion.
            return _remoteObject.Remove_525503137(id);
        }

        /// <summary>
        /// IEngineeringProductPartList.Remove.Invoke
        /// </summary>
        public bool Remove(int index)
        {
            return _remoteObject.Remove_1335622553(index);
        }

        /// <summary>
        /// IEngineeringProductPartList.RemoveRange.Invoke
        /// </summary>
        public bool RemoveRange(int index, int count)
        {
            // Neither index nor count is checked here. The real list decides the outcome, and the
            // bool it returns is passed back as is.
            return _remoteObject.RemoveRange_1745100160(index, count);
        }

        /// <summary>
        /// IEngineeringProductPartList.RemoveMany.Invoke
        /// </summary>
        public bool RemoveMany(System.Guid[] ids)
        {
            return _remoteObject.RemoveMany_963805072(ids);
        }

        /// <summary>
        /// IEngineeringProductPartList.Replace.Invoke
        /// </summary>
        public IEngineeringProductPart Replace(int index, Zallevia.ComponentData.Contract.EngineeringProductPartData data)
        {
            // The part returned by Replace is converted to a view in the same way as the Add
            // results.
            return (IEngineeringProductPart)IEngineeringProductPartObjectCreator0.CreateGeneratedAdapter(
                    _remoteObject.Replace_1037127696(index, data),
                    _serviceLibrary);
        }

        /// <summary>
        /// IEngineeringProductPartList.ReplaceRange.Invoke
        /// </summary>
        public IEnumerable<IEngineeringProductPart> ReplaceRange(int index, Zallevia.ComponentData.Contract.EngineeringProductPartData[] data)
        {
            return 
                CollectionAdapters.ToIList<object, IEngineeringProductPart>(
                    _remoteObject.ReplaceRange_854927054(index, data),
                    generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProductPart>(generatedRemoteObject),
                    adapter => _serviceLibrary.CreateRemoteObject(adapter));;
        }

        /// <summary>
        /// IEngineeringProductPartList.ReplaceMany.Invoke
        /// </summary>
        public IEnumerable<IEngineeringProductPart> ReplaceMany(ValueTuple<System.Guid, Zallevia.ComponentData.Contract.EngineeringProductPartData>[] items)
        {
            // Each tuple pairs a part id with its replacement data. The array is passed to the
            // remote object without conversion, and the resulting parts are viewed through
            // ToIList.
            return 
                CollectionAdapters.ToIList<object, IEngineeringProductPart>(
                    _remoteObject.ReplaceMany_1641431200(items),
                    generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProductPart>(generatedRemoteObject),
                    adapter => _serviceLibrary.CreateRemoteObject(adapter));;
        }

        /// <summary>
        /// IEngineeringProductPartList.Move.Invoke
        /// </summary>
        public bool Move(int oldIndex, int newIndex)
        {
            return _remoteObject.Move_14306204(oldIndex, newIndex);
        }

        /// <summary>
        /// IEngineeringProductPartList.Clear.Invoke
        /// </summary>
        public void Clear()
        {
            _remoteObject.Clear_154393090();
        }

        /// <summary>
        /// IEngineeringProductPartList.GetItem.Invoke
        /// </summary>
        public IEngineeringProductPart GetItem(int index)
        {
            // Lookups by index and by id each have their own suffixed remote method. All four
            // lookups wrap the single returned object through the same creator and cast.
            return (IEngineeringProductPart)IEngineeringProductPartObjectCreator0.CreateGeneratedAdapter(
                    _remoteObject.GetItem_1264196468(index),
                    _serviceLibrary);
        }

        /// <summary>
        /// IEngineeringProductPartList.GetItemOrDefault.Invoke
        /// </summary>
        public IEngineeringProductPart GetItemOrDefault(int index)
        {
            return (IEngineeringProductPart)IEngineeringProductPartObjectCreator0.CreateGeneratedAdapter(
                    _remoteObject.GetItemOrDefault_1015472480(index),
                    _serviceLibrary);
        }

        /// <summary>
        /// IEngineeringProductPartList.GetItem.Invoke
        /// </summary>
        public IEngineeringProductPart GetItem(System.Guid id)
        {
            return (IEngineeringProductPart)IEngineeringProductPartObjectCreator0.CreateGeneratedAdapter(
                    _remoteObject.GetItem_1105925464(id),
                    _serviceLibrary);
        }

        /// <summary>
        /// IEngineeringProductPartList.GetItemOrDefault.Invoke
        /// </summary>
        public IEngineeringProductPart GetItemOrDefault(System.Guid id)
        {
            return (IEngineeringProductPart)IEngineeringProductPartObjectCreator0.CreateGeneratedAdapter(
                    _remoteObject.GetItemOrDefault_368416448(id),
                    _serviceLibrary);
        }

        /// <summary>
        /// IEngineeringProductPartList.GetItems.Invoke
        /// </summary>
        public IEnumerable<IEngineeringProductPart> GetItems(System.Guid[] ids)
        {
            // The ids array is sent as is, and the returned list contract is viewed in the same
            // way as the AddRange result.
            return 
                CollectionAdapters.ToIList<object, IEngineeringProductPart>(
                    _remoteObject.GetItems_761488788(ids),
                    generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProductPart>(generatedRemoteObject),
                    adapter => _serviceLibrary.CreateRemoteObject(adapter));;
        }

        /// <summary>
        /// IEngineeringProductPartList.ContainsItem.Invoke
        /// </summary>
        public bool ContainsItem(System.Guid id)
        {
            return _remoteObject.ContainsItem_205071909(id);
        }

        [AddInApiName("ExportData")]
        public System.Collections.Generic.List<EngineeringProductPartData> ExportData()
        {
            // ExportData and ImportData pass the data types directly, with no creator or
            // collection adapter involved.
            return _remoteObject.ExportData_112797288();

        }

        [AddInApiName("ImportData")]
        public void ImportData(System.Collections.Generic.IEnumerable<EngineeringProductPartData> data)
        {
            _remoteObject.ImportData_785438200(data);

        }

        /// <summary>
        /// IEngineeringProductPartList.Parent.Get
        /// </summary>
        public IItemBase Parent
        {
            get
            {
                // The parent arrives as object and is turned into a view by the IItemBase creator.
                // The cast throws InvalidCastException if the creator returns something that is
                // not an IItemBase.
                return (IItemBase)IItemBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary);
            }
        }
        /// <summary>
        /// IEngineeringProductPartList.Items.Get
        /// </summary>
        public IEnumerable<IEngineeringProductPart> Items
        {
            get
            {
                // Each read fetches a fresh list contract from the remote object and wraps it in a
                // new view list, so two reads never return the same list instance.
                return 
                    CollectionAdapters.ToIList<object, IEngineeringProductPart>(
                        _remoteObject.Items,
                        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProductPart>(generatedRemoteObject),
                        adapter => _serviceLibrary.CreateRemoteObject(adapter));;
            }
        }
        // IEngineeringProductPartList.Changing.Get;
        public IEventSource<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IEngineeringProductPart, EngineeringProductPartData>,Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IEngineeringProductPart>> Changing
        {
            // IEventSource<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IEngineeringProductPart, EngineeringProductPartData>,Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IEngineeringProductPart>> Changing.Get;
            get
            {
                // The remote event source arrives as object. The generic creator builds an adapter
                // for the list sender type and ItemListEventArgs, and the cast gives it the
                // interface type the list declares. Changed below follows the same path.
                return (IEventSource<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IEngineeringProductPart, EngineeringProductPartData>, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IEngineeringProductPart>>)
                    IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IEngineeringProductPart, EngineeringProductPartData>, ItemListEventArgs<IEngineeringProductPart>>(_remoteObject.Changing, _serviceLibrary);
            }
        }
        // IEngineeringProductPartList.Changed.Get;
        public IEventSource<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IEngineeringProductPart, EngineeringProductPartData>,Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IEngineeringProductPart>> Changed
        {
            // IEventSource<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IEngineeringProductPart, EngineeringProductPartData>,Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IEngineeringProductPart>> Changed.Get;
            get
            {
                return (IEventSource<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IEngineeringProductPart, EngineeringProductPartData>, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IEngineeringProductPart>>)
                    IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IEngineeringProductPart, EngineeringProductPartData>, ItemListEventArgs<IEngineeringProductPart>>(_remoteObject.Changed, _serviceLibrary);
            }
        }
        /// <summary>
        /// IEngineeringProductPartList.Count.Get
        /// </summary>
        public int Count
        {
            get
            {
                // Count is read from the remote object on every access and is not cached.
                return _remoteObject.Count;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            // Only the remote object is checked, so this becomes false after Destroy or when a
            // null remote object was passed in.
            return _remoteObject != null;
        }

        /// <summary>
        /// Disposing the handle revokes the lifetime token taken in the constructor. Any exception
        /// from this step is swallowed, including the NullReferenceException from a null handle,
        /// and the remote reference is cleared in every case.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
                // ignore
            }
            _remoteObject = null;
        }

        /// <summary>
        /// The finalizer calls Destroy so the lifetime token is released even if no caller does it.
        /// Because Destroy catches exceptions from disposal, they do not escape on the finalizer
        /// thread.
        /// </summary>
        ~IEngineeringProductPartListGeneratedAdapter()
        {
            Destroy();
        }
    }
}
