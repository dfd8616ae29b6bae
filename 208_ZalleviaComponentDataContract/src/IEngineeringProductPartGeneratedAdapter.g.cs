using System.AddIn.Pipeline;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;
using System;
using System.ComponentModel;

namespace Zallevia.ComponentData.Contract

{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Zallevia.Plugin.ProxyGenerator.Generator", "1.0.0.0")]
    public class IEngineeringProductPartGeneratedAdapter : Zallevia.ComponentData.Contract.IEngineeringProductPart, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

        private Zallevia.ComponentData.Contract.IEngineeringProductPartGeneratedRemoteObject _remoteObject;
        
        public IEngineeringProductPartGeneratedAdapter(Zallevia.ComponentData.Contract.IEngineeringProductPartGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;

            this._handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public Zallevia.ComponentData.Contract.EngineeringProductPartData ExportData()
        {
                return this._remoteObject.ExportData_652518706();
        }
        
        public void ImportData(Zallevia.ComponentData.Contract.EngineeringProductPartData data)
        {
                this._remoteObject.ImportData_174462485(data);
        }
        
        public void SuspendEvents()
        {
                this._remoteObject.SuspendEvents_2126954578();
        }
        
        public void ResumeEvents()
        {
                this._remoteObject.ResumeEvents_1366330371();
        }

        public Zallevia.ComponentData.Contract.IEngineeringProductPartList ParentCollection
        {
                get
                {
                return ((Zallevia.ComponentData.Contract.IEngineeringProductPartList)(Zallevia.ComponentData.Contract.IEngineeringProductPartListObjectCreator0.CreateGeneratedAdapter(this._remoteObject.ParentCollection, this._serviceLibrary)));
                }
        }

        public Zallevia.Common.Contract.LocalizedString Name
        {
                get
                {
                return this._remoteObject.Name;
                }
                set
                {
                this._remoteObject.Name = value;
                }
        }

        public Zallevia.Common.Contract.LocalizedString Description
        {
                get
                {
                return this._remoteObject.Description;
                }
                set
                {
                this._remoteObject.Description = value;
                }
        }

        public Zallevia.Common.Contract.LocalizedString Vendor
        {
                get
                {
                return this._remoteObject.Vendor;
                }
                set
                {
                this._remoteObject.Vendor = value;
                }
        }

        public string OrderCode
        {
                get
                {
                return this._remoteObject.OrderCode;
                }
                set
                {
                this._remoteObject.OrderCode = value;
                }
        }

        public string PartNumber
        {
                get
                {
                return this._remoteObject.PartNumber;
                }
                set
                {
                this._remoteObject.PartNumber = value;
                }
        }

        public string[] SupportedRoles
        {
                get
                {
                return this._remoteObject.SupportedRoles;
                }
                set
                {
                this._remoteObject.SupportedRoles = value;
                }
        }

        public Zallevia.ComponentData.Contract.IParameterSet ParameterSet
        {
                get
                {
                return ((Zallevia.ComponentData.Contract.IParameterSet)(Zallevia.ComponentData.Contract.IParameterSetObjectCreator0.CreateGeneratedAdapter(this._remoteObject.ParameterSet, this._serviceLibrary)));
                }
        }

        public int Index
        {
                get
                {
                return this._remoteObject.Index;
                }
        }

        public System.Guid Id
        {
                get
                {
                return this._remoteObject.Id;
                }
        }

        public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemBase, string> PropertyChanged
        {
                get
                {
                return ((Zallevia.Common.Contract.IEventSource<IItemBase, string>)(Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemBase, string>(this._remoteObject.PropertyChanged, this._serviceLibrary)));
                }
        }

        public bool EventsSuspended
        {
                get
                {
                return this._remoteObject.EventsSuspended;
                }
        }

        public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemBase, bool> EventControlChanged
        {
                get
                {
                return ((Zallevia.Common.Contract.IEventSource<IItemBase, bool>)(Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemBase, bool>(this._remoteObject.EventControlChanged, this._serviceLibrary)));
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

        ~IEngineeringProductPartGeneratedAdapter()
        {
            Destroy();
        }
    }
}
