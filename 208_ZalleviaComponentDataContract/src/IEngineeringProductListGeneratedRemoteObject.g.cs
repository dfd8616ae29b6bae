using System.AddIn.Pipeline;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.AddIn.Contract;

namespace Zallevia.ComponentData.Contract

{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Zallevia.Plugin.ProxyGenerator.Generator", "1.0.0.0")]
    public class IEngineeringProductListGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        private Zallevia.ComponentData.Contract.IEngineeringProductList _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

        private readonly IDispatcherService _uiDispatcher;
        
        public IEngineeringProductListGeneratedRemoteObject(Zallevia.ComponentData.Contract.IEngineeringProductList baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;

            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public object GetProduct_898271491(string partNumber, string orderCode)
        {
            return  Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.GetProduct(partNumber, orderCode), this._serviceLibrary);
        }
        
        public System.AddIn.Contract.IListContract<object> GetProducts_192941935(string partNumberRegex, string orderCodeRegex)
        {
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<IEngineeringProduct, object>(this._baseObject.GetProducts(partNumberRegex, orderCodeRegex).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject));
        }
        
        public object Add_610428354(System.Guid id, Zallevia.ComponentData.Contract.IItemListinitActionGeneratedRemoteObject0<Zallevia.ComponentData.Contract.IEngineeringProduct> initAction)
        {
            return  Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Add(id, new Zallevia.ComponentData.Contract.IItemListinitActionGeneratedAdapter0<IEngineeringProduct>(initAction, this._serviceLibrary).Invoke), this._serviceLibrary);
        }
        
        public object Add_508260798(Zallevia.ComponentData.Contract.IItemListinitActionGeneratedRemoteObject1<Zallevia.ComponentData.Contract.IEngineeringProduct> initAction)
        {
            return  Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Add(new Zallevia.ComponentData.Contract.IItemListinitActionGeneratedAdapter1<IEngineeringProduct>(initAction, this._serviceLibrary).Invoke), this._serviceLibrary);
        }
        
        public object Add_2058309885(Zallevia.ComponentData.Contract.EngineeringProductData data)
        {
            return  Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Add(data), this._serviceLibrary);
        }
        
        public System.AddIn.Contract.IListContract<object> AddRange_2089724285(Zallevia.ComponentData.Contract.EngineeringProductData[] data)
        {
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<IEngineeringProduct, object>(this._baseObject.AddRange(data).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject));
        }
        
        public object Insert_2026650418(int index, System.Guid id, Zallevia.ComponentData.Contract.IItemListinitActionGeneratedRemoteObject4<Zallevia.ComponentData.Contract.IEngineeringProduct> initAction)
        {
            return  Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Insert(index, id, new Zallevia.ComponentData.Contract.IItemListinitActionGeneratedAdapter4<IEngineeringProduct>(initAction, this._serviceLibrary).Invoke), this._serviceLibrary);
        }
        
        public object Insert_1670262690(int index, Zallevia.ComponentData.Contract.IItemListinitActionGeneratedRemoteObject5<Zallevia.ComponentData.Contract.IEngineeringProduct> initAction)
        {
            return  Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Insert(index, new Zallevia.ComponentData.Contract.IItemListinitActionGeneratedAdapter5<IEngineeringProduct>(initAction, this._serviceLibrary).Invoke), this._serviceLibrary);
        }
        
        public object Insert_900781267(int index, Zallevia.ComponentData.Contract.EngineeringProductData data)
        {
            return  Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Insert(index, data), this._serviceLibrary);
        }
        
        public System.AddIn.Contract.IListContract<object> InsertRange_383955049(int index, Zallevia.ComponentData.Contract.EngineeringProductData[] data)
        {
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<IEngineeringProduct, object>(this._baseObject.InsertRange(index, data).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject));
        }
        
        public bool Remove_525503137(System.Guid id)
        {
            return  this._baseObject.Remove(id);
        }
        
        public bool Remove_1335622553(int index)
        {
            return  this._baseObject.Remove(index);
        }
        
        public bool RemoveRange_1745100160(int index, int count)
        {
            return  this._baseObject.RemoveRange(index, count);
        }
        
        public bool RemoveMany_963805072(System.Guid[] ids)
        {
            return  this._baseObject.RemoveMany(ids);
        }
        
        public object Replace_939120214(int index, Zallevia.ComponentData.Contract.EngineeringProductData data)
        {
            return  Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Replace(index, data), this._serviceLibrary);
        }
        
        public System.AddIn.Contract.IListContract<object> ReplaceRange_1711514344(int index, Zallevia.ComponentData.Contract.EngineeringProductData[] data)
        {
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<IEngineeringProduct, object>(this._baseObject.ReplaceRange(index, data).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject));
        }
        
        public System.AddIn.Contract.IListContract<object> ReplaceMany_183385674(System.ValueTuple< System.Guid,Zallevia.ComponentData.Contract.EngineeringProductData>[] items)
        {
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<IEngineeringProduct, object>(this._baseObject.ReplaceMany(items).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject));
        }
        
        public bool Move_14306204(int oldIndex, int newIndex)
        {
            return  this._baseObject.Move(oldIndex, newIndex);
        }
        
        public void Clear_154393090()
        {
            this._baseObject.Clear();
        }
        
        public object GetItem_539504969(int index)
        {
            return  Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.GetItem(index), this._serviceLibrary);
        }
        
        public object GetItemOrDefault_2057458805(int index)
        {
            return  Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.GetItemOrDefault(index), this._serviceLibrary);
        }
        
        public object GetItem_244599611(System.Guid id)
        {
            return  Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.GetItem(id), this._serviceLibrary);
        }
        
        public object GetItemOrDefault_1451716065(System.Guid id)
        {
            return  Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.GetItemOrDefault(id), this._serviceLibrary);
        }
        
        public System.AddIn.Contract.IListContract<object> GetItems_831571263(System.Guid[] ids)
        {
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<IEngineeringProduct, object>(this._baseObject.GetItems(ids).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject));
        }
        
        public bool ContainsItem_205071909(System.Guid id)
        {
            return  this._baseObject.ContainsItem(id);
        }
        
        public System.Collections.Generic.List<Zallevia.ComponentData.Contract.EngineeringProductData> ExportData_1526757397()
        {
            return this._baseObject.ExportData();
        }
        
        public void ImportData_1885000131(System.Collections.Generic.IEnumerable<Zallevia.ComponentData.Contract.EngineeringProductData> data)
        {
            this._baseObject.ImportData(data);
        }

        public object Parent
        {
            get
            {
            return  Zallevia.ComponentData.Contract.IItemBaseObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Parent, this._serviceLibrary);
            }
        }

        public System.AddIn.Contract.IListContract<object> Items
        {
            get
            {
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<IEngineeringProduct, object>(this._baseObject.Items.ToList(), realValue => _serviceLibrary.CreateRemoteObject<IEngineeringProduct>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringProduct>(generatedRemoteObject));
            }
        }

        public object Changing
        {
            get
            {
            return  Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IEngineeringProduct, EngineeringProductData>, ItemListEventArgs<IEngineeringProduct>>(this._baseObject.Changing, this._serviceLibrary);
            }
        }

        public object Changed
        {
            get
            {
            return  Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IEngineeringProduct, EngineeringProductData>, ItemListEventArgs<IEngineeringProduct>>(this._baseObject.Changed, this._serviceLibrary);
            }
        }

        public int Count
        {
            get
            {
            return  this._baseObject.Count;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return this._baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lease == null) return;

            try { lease.Unregister(this); }
            catch {}

            var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
        }
    }
}
