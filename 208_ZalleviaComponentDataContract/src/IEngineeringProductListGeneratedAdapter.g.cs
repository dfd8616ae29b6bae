using System.AddIn.Pipeline;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;
using System;
using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract

{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Zallevia.Plugin.ProxyGenerator.Generator", "1.0.0.0")]
    public class IEngineeringProductListGeneratedAdapter : Zallevia.ComponentData.Contract.IEngineeringProductList, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

        private Zallevia.ComponentData.Contract.IEngineeringProductListGeneratedRemoteObject _remoteObject;
        
        public IEngineeringProductListGeneratedAdapter(Zallevia.ComponentData.Contract.IEngineeringProductListGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;

            this._handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public Zallevia.ComponentData.Contract.IEngineeringProduct GetProduct(string partNumber, string orderCode)
        {
                return ((Zallevia.ComponentData.Contract.IEngineeringProduct)(Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedAdapter(this._remoteObject.GetProduct_898271491(partNumber, orderCode), this._serviceLibrary)));
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.ComponentData.Contract.IEngineeringProduct> GetProducts(string partNumberRegex, string orderCodeRegex)
        {
                return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IEngineeringProduct>(this._remoteObject.GetProducts_192941935(partNumberRegex, orderCodeRegex), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(adapter));
        }
        
        public Zallevia.ComponentData.Contract.IEngineeringProduct Add(System.Guid id, System.Action<Zallevia.ComponentData.Contract.IEngineeringProduct> initAction)
        {
                return ((Zallevia.ComponentData.Contract.IEngineeringProduct)(Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Add_610428354(id, new Zallevia.ComponentData.Contract.IItemListinitActionGeneratedRemoteObject0<IEngineeringProduct>(initAction, _serviceLibrary)), this._serviceLibrary)));
        }
        
        public Zallevia.ComponentData.Contract.IEngineeringProduct Add(System.Action<Zallevia.ComponentData.Contract.IEngineeringProduct> initAction)
        {
                return ((Zallevia.ComponentData.Contract.IEngineeringProduct)(Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Add_508260798(new Zallevia.ComponentData.Contract.IItemListinitActionGeneratedRemoteObject1<IEngineeringProduct>(initAction, _serviceLibrary)), this._serviceLibrary)));
        }
        
        public Zallevia.ComponentData.Contract.IEngineeringProduct Add(Zallevia.ComponentData.Contract.EngineeringProductData data)
        {
                return ((Zallevia.ComponentData.Contract.IEngineeringProduct)(Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Add_2058309885(data), this._serviceLibrary)));
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.ComponentData.Contract.IEngineeringProduct> AddRange(Zallevia.ComponentData.Contract.EngineeringProductData[] data)
        {
                return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IEngineeringProduct>(this._remoteObject.AddRange_2089724285(data), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(adapter));
        }
        
        public Zallevia.ComponentData.Contract.IEngineeringProduct Insert(int index, System.Guid id, System.Action<Zallevia.ComponentData.Contract.IEngineeringProduct> initAction)
        {
                return ((Zallevia.ComponentData.Contract.IEngineeringProduct)(Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Insert_2026650418(index, id, new Zallevia.ComponentData.Contract.IItemListinitActionGeneratedRemoteObject4<IEngineeringProduct>(initAction, _serviceLibrary)), this._serviceLibrary)));
        }
        
        public Zallevia.ComponentData.Contract.IEngineeringProduct Insert(int index, System.Action<Zallevia.ComponentData.Contract.IEngineeringProduct> initAction)
        {
                return ((Zallevia.ComponentData.Contract.IEngineeringProduct)(Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Insert_1670262690(index, new Zallevia.ComponentData.Contract.IItemListinitActionGeneratedRemoteObject5<IEngineeringProduct>(initAction, _serviceLibrary)), this._serviceLibrary)));
        }
        
        public Zallevia.ComponentData.Contract.IEngineeringProduct Insert(int index, Zallevia.ComponentData.Contract.EngineeringProductData data)
        {
                return ((Zallevia.ComponentData.Contract.IEngineeringProduct)(Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Insert_900781267(index, data), this._serviceLibrary)));
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.ComponentData.Contract.IEngineeringProduct> InsertRange(int index, Zallevia.ComponentData.Contract.EngineeringProductData[] data)
        {
                return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IEngineeringProduct>(this._remoteObject.InsertRange_383955049(index, data), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(adapter));
        }
        
        public bool Remove(System.Guid id)
        {
                return this._remoteObject.Remove_525503137(id);
        }
        
        public bool Remove(int index)
        {
                return this._remoteObject.Remove_1335622553(index);
        }
        
        public bool RemoveRange(int index, int count)
        {
                return this._remoteObject.RemoveRange_1745100160(index, count);
        }
        
        public bool RemoveMany(System.Guid[] ids)
        {
                return this._remoteObject.RemoveMany_963805072(ids);
        }
        
        public Zallevia.ComponentData.Contract.IEngineeringProduct Replace(int index, Zallevia.ComponentData.Contract.EngineeringProductData data)
        {
                return ((Zallevia.ComponentData.Contract.IEngineeringProduct)(Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Replace_939120214(index, data), this._serviceLibrary)));
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.ComponentData.Contract.IEngineeringProduct> ReplaceRange(int index, Zallevia.ComponentData.Contract.EngineeringProductData[] data)
        {
                return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IEngineeringProduct>(this._remoteObject.ReplaceRange_1711514344(index, data), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(adapter));
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.ComponentData.Contract.IEngineeringProduct> ReplaceMany(System.ValueTuple< System.Guid,Zallevia.ComponentData.Contract.EngineeringProductData>[] items)
        {
                return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IEngineeringProduct>(this._remoteObject.ReplaceMany_183385674(items), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(adapter));
        }
        
        public bool Move(int oldIndex, int newIndex)
        {
                return this._remoteObject.Move_14306204(oldIndex, newIndex);
        }
        
        public void Clear()
        {
                this._remoteObject.Clear_154393090();
        }
        
        public Zallevia.ComponentData.Contract.IEngineeringProduct GetItem(int index)
        {
                return ((Zallevia.ComponentData.Contract.IEngineeringProduct)(Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedAdapter(this._remoteObject.GetItem_539504969(index), this._serviceLibrary)));
        }
        
        public Zallevia.ComponentData.Contract.IEngineeringProduct GetItemOrDefault(int index)
        {
                return ((Zallevia.ComponentData.Contract.IEngineeringProduct)(Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedAdapter(this._remoteObject.GetItemOrDefault_2057458805(index), this._serviceLibrary)));
        }
        
        public Zallevia.ComponentData.Contract.IEngineeringProduct GetItem(System.Guid id)
        {
                return ((Zallevia.ComponentData.Contract.IEngineeringProduct)(Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedAdapter(this._remoteObject.GetItem_244599611(id), this._serviceLibrary)));
        }
        
        public Zallevia.ComponentData.Contract.IEngineeringProduct GetItemOrDefault(System.Guid id)
        {
                return ((Zallevia.ComponentData.Contract.IEngineeringProduct)(Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedAdapter(this._remoteObject.GetItemOrDefault_1451716065(id), this._serviceLibrary)));
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.ComponentData.Contract.IEngineeringProduct> GetItems(System.Guid[] ids)
        {
                return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IEngineeringProduct>(this._remoteObject.GetItems_831571263(ids), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(adapter));
        }
        
        public bool ContainsItem(System.Guid id)
        {
                return this._remoteObject.ContainsItem_205071909(id);
        }
        
        public System.Collections.Generic.List<Zallevia.ComponentData.Contract.EngineeringProductData> ExportData()
        {
                return this._remoteObject.ExportData_1526757397();
        }
        
        public void ImportData(System.Collections.Generic.IEnumerable<Zallevia.ComponentData.Contract.EngineeringProductData> data)
        {
                this._remoteObject.ImportData_1885000131(data);
        }

        public Zallevia.ComponentData.Contract.IItemBase Parent
        {
                get
                {
                return ((Zallevia.ComponentData.Contract.IItemBase)(Zallevia.ComponentData.Contract.IItemBaseObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Parent, this._serviceLibrary)));
                }
        }

        public System.Collections.Generic.IEnumerable<Zallevia.ComponentData.Contract.IEngineeringProduct> Items
        {
                get
                {
                return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IEngineeringProduct>(this._remoteObject.Items, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(adapter));
                }
        }

        public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IEngineeringProduct,Zallevia.ComponentData.Contract.EngineeringProductData>, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IEngineeringProduct>> Changing
        {
                get
                {
                return ((Zallevia.Common.Contract.IEventSource<IItemListBase<IEngineeringProduct, EngineeringProductData>, ItemListEventArgs<IEngineeringProduct>>)(Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IEngineeringProduct, EngineeringProductData>, ItemListEventArgs<IEngineeringProduct>>(this._remoteObject.Changing, this._serviceLibrary)));
                }
        }

        public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IEngineeringProduct,Zallevia.ComponentData.Contract.EngineeringProductData>, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IEngineeringProduct>> Changed
        {
                get
                {
                return ((Zallevia.Common.Contract.IEventSource<IItemListBase<IEngineeringProduct, EngineeringProductData>, ItemListEventArgs<IEngineeringProduct>>)(Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IEngineeringProduct, EngineeringProductData>, ItemListEventArgs<IEngineeringProduct>>(this._remoteObject.Changed, this._serviceLibrary)));
                }
        }

        public int Count
        {
                get
                {
                return this._remoteObject.Count;
                }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return this._remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (System.Exception)
            {

            }
            finally
            {
                this._remoteObject = null;
            }
        }

        ~IEngineeringProductListGeneratedAdapter()
        {
            Destroy();
        }
    }
}
