/*
 * Exposes one IEngineeringProductPart across the add-in pipeline boundary by wrapping the local
 * part and forwarding each member call to it. Plain values such as LocalizedString, string, string
 * arrays, Guid, int and bool pass straight through. The parent collection, parameter set and event
 * sources are handed, together with the service library, to creator types and returned as object.
 * Each forwarding member first casts _baseObject to the interface that declares that member, so
 * the wrapped object must implement every one of those interfaces. When the contract's last
 * lifetime token is revoked, OnFinalRevoke also ends the remoting lease.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.ComponentData.Contract
{
    public class IEngineeringProductPartGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// Every member reads this field. If it is null, the cast yields null and the member access
        /// then throws NullReferenceException.
        /// </summary>
        private IEngineeringProductPart _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here. baseObject
        /// is stored without a check, and IsGeneratedPipeElementValid reports whether it was null.
        /// </summary>
        public IEngineeringProductPartGeneratedRemoteObject(IEngineeringProductPart baseObject, ServiceTypeLibrary serviceLibrary)
        {
            // Store interface object
            _baseObject = baseObject;
            // Store the service library to be able to work with other types
            _serviceLibrary = serviceLibrary;
            // Store dispatcher service for invoking on UI thread
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        [AddInApiName("ExportData")]
        public EngineeringProductPartData ExportData_652518706()
        {
            // The explicit cast throws InvalidCastException if the part does not implement
            // IExportData of EngineeringProductPartData.
            return ((IExportData<EngineeringProductPartData>)_baseObject).ExportData();

        }

        [AddInApiName("ImportData")]
        public void ImportData_174462485(EngineeringProductPartData data)
        {
            ((IImportData<EngineeringProductPartData>)_baseObject).ImportData(data);

        }

        /// <summary>
        /// SuspendEvents and ResumeEvents go through INotificationControl&lt;IItemBase&gt;, the
        /// same interface whose EventsSuspended flag and EventControlChanged source are exposed
        /// below.
        /// </summary>
        [AddInApiName("SuspendEvents")]
        public void SuspendEvents_2126954578()
        {
            ((INotificationControl<IItemBase>)_baseObject).SuspendEvents();

        }

        [AddInApiName("ResumeEvents")]
        public void ResumeEvents_1366330371()
        {
            ((INotificationControl<IItemBase>)_baseObject).ResumeEvents();

        }

        /// <summary>
        /// IEngineeringProductPart.ParentCollection.Get
        /// </summary>
        public object ParentCollection
        {
            get
            {
                // The raw parent collection is never returned. It is passed with the service
                // library to the list creator, and the caller receives that result as object.
                return IEngineeringProductPartListObjectCreator0.CreateGeneratedRemoteObject(((IEngineeringProductPart)_baseObject).ParentCollection, _serviceLibrary);
            }
        }
        /// <summary>
        /// IEngineeringProductPart.Name.Get
        /// </summary>
        public LocalizedString Name
        {
            get
            {
                return ((IEngineeringProductPart)_baseObject).Name;
            }
            set
            {
                ((IEngineeringProductPart)_baseObject).Name = value;
            }
        }
        /// <summary>
        /// IEngineeringProductPart.Description.Get
        /// </summary>
        public LocalizedString Description
        {
            get
            {
                return ((IEngineeringProductPart)_baseObject).Description;
            }
            set
            {
                ((IEngineeringProductPart)_baseObject).Description = value;
            }
        }
        /// <summary>
        /// IEngineeringProductPart.Vendor.Get
        /// </summary>
        public LocalizedString Vendor
        {
            get
            {
                return ((IEngineeringProductPart)_baseObject).Vendor;
            }
            set
            {
                ((IEngineeringProductPart)_baseObject).Vendor = value;
            }
        }
        /// <summary>
        /// IEngineeringProductPart.OrderCode.Get
        /// </summary>
        public String OrderCode
        {
            get
            {
                return ((IEngineeringProductPart)_baseObject).OrderCode;
            }
            set
            {
                ((IEngineeringProductPart)_baseObject).OrderCode = value;
            }
        }
        /// <summary>
        /// IEngineeringProductPart.PartNumber.Get
        /// </summary>
        public String PartNumber
        {
            get
            {
                return ((IEngineeringProductPart)_baseObject).PartNumber;
            }
            set
            {
                ((IEngineeringProductPart)_baseObject).PartNumber = value;
            }
        }
        /// <summary>
        /// IEngineeringProductPart.SupportedRoles.Get
        /// </summary>
        public String[] SupportedRoles
        {
            get
            {
                return ((IEngineeringProductPart)_baseObject).SupportedRoles;
            }
            // A non-null array is copied with ToArray before it is stored, so later edits to the
            // caller's array do not reach the part, and null is stored as null. The getter above
            // returns the part's array without copying.
            set
            {
                ((IEngineeringProductPart)_baseObject).SupportedRoles = value != null ? value.ToArray() : (string[])null;
            }
        }
        /// <summary>
        /// IEngineeringProductPart.ParameterSet.Get
        /// </summary>
        public object ParameterSet
        {
            get
            {
                // ParameterSet is read through IItemBase and, like ParentCollection, is handed to
                // a creator instead of being returned raw.
                return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(((IItemBase)_baseObject).ParameterSet, _serviceLibrary);
            }
        }
        /// <summary>
        /// IEngineeringProductPart.Index.Get
        /// </summary>
        public int Index
        {
            get
            {
                return ((IItemBase)_baseObject).Index;
            }
        }
        /// <summary>
        /// IEngineeringProductPart.Id.Get
        /// </summary>
        public Guid Id
        {
            get
            {
                return ((IIdentity<Guid>)_baseObject).Id;
            }
        }
        // IEngineeringProductPart.PropertyChanged.Get;
        public object PropertyChanged
        {
            get
            {
                // The event source goes to the generic creator with IItemBase as the sender type
                // and string as the argument type. EventControlChanged below uses bool as its
                // argument type.
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemBase, string>(((IRemoteNotifyPropertyChanged<IItemBase>)_baseObject).PropertyChanged, _serviceLibrary);
            }
        }
        /// <summary>
        /// IEngineeringProductPart.EventsSuspended.Get
        /// </summary>
        public bool EventsSuspended
        {
            get
            {
                return ((INotificationControl<IItemBase>)_baseObject).EventsSuspended;
            }
        }
        // IEngineeringProductPart.EventControlChanged.Get;
        public object EventControlChanged
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemBase, bool>(((INotificationControl<IItemBase>)_baseObject).EventControlChanged, _serviceLibrary);
            }
        }

        /// <summary>
        /// Returns false exactly when the wrapped part is null. The service library is not checked.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        // Simulate OnFinalRevoke in ContractBase
        protected override void OnFinalRevoke()
        {
            // The base revoke runs before the lease is touched. The method ends early when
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
                // Any exception from unregistering is discarded, so the cancel step below still
                // runs.
                lease.Unregister(this);
            }
            catch
            {
            }

            // Cancel the lease
            MethodInfo cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .FirstOrDefault(info => info.Name == "Cancel");
            // ILease declares no Cancel member, so the method is looked up by name among the
            // lease's non-public instance methods. When none is found, cancelMethod is null and
            // the null-conditional call invokes nothing.
            cancelMethod?.Invoke(lease, null);
        }
    }
}
