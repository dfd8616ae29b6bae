/*
 * Exposes a connection object across the add-in contract boundary. Each member forwards to the
 * wrapped IConnection. Plain values such as int, Guid and ConnectionAttributes pass straight
 * through. Every related object (components, connectors, parameter set, property-change event
 * source) is wrapped in its own remote object, built with the shared service library, and returned
 * as object. Members inherited from other interfaces are reached by casting the base object to the
 * interface that declares them. When the last lifetime token is revoked, OnFinalRevoke detaches
 * the instance from its remoting lease.
 */
namespace Zallevia.ComponentData.Contract
{
  using System;
  using System.Linq;
  using System.AddIn.Contract;
  using System.AddIn.Pipeline;
  using System.Runtime.Remoting.Lifetime;
  using Zallevia.Common.Contract;
  using Zallevia.Plugin.Contract.Services;

  [Serializable]
  public class IConnectionGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
  {
    // Base object
    private IConnection _baseObject = null;
    /// <summary>
    /// Handed to every wrapper creator below, so nested remote objects all use the same library.
    /// </summary>
    private ServiceTypeLibrary _serviceLibrary = null;
    readonly IDispatcherService _uiDispatcher = null;

    /// <summary>
    /// The service library must not be null, because its DispatcherService is read here; a null
    /// base object is accepted and only shows through IsGeneratedPipeElementValid or a
    /// NullReferenceException on first member use.
    /// </summary>
    public IConnectionGeneratedRemoteObject(IConnection baseObject, ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
      _uiDispatcher = serviceLibrary.DispatcherService;
    }

    // Methods
        public void SetToolTip_1728102280(global::Zallevia.Common.Contract.LocalizedString toolTip, bool persist)
        {
            // Forwards both arguments unchanged to the wrapped connection.
            _baseObject.SetToolTip(toolTip, persist);
        }

        // Properties
        public int OrderId
        {
            get
            {
                return _baseObject.OrderId;
            }
        }
    
        /// <summary>
        /// The only writable property; the setter assigns straight onto the base object, so the
        /// change is seen by anything else that reads that object.
        /// </summary>
        public ConnectionAttributes Attributes
        {
            get
            {
                return _baseObject.Attributes;
            }
            set
            {
                _baseObject.Attributes = value;
            }
        }
    
        public global::Zallevia.Common.Contract.LocalizedString ToolTip
        {
            get
            {
                return _baseObject.ToolTip;
            }
        }
    
        public object SourceComponent
        {
            get
            {
                // Related objects are never returned raw: each read builds a remote wrapper
                // through the matching creator, which the adapter side turns back into a typed
                // object.
                return IComponentObjectCreator0.CreateGeneratedRemoteObject(_baseObject.SourceComponent, _serviceLibrary);
            }
        }
    
        public object SourceEngineeringComponent
        {
            get
            {
                // Engineering-component ends use their own creator, separate from the plain
                // component creator used for SourceComponent.
                return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(_baseObject.SourceEngineeringComponent, _serviceLibrary);
            }
        }
    
        public object SourceConnector
        {
            get
            {
                return IConnectorObjectCreator0.CreateGeneratedRemoteObject(_baseObject.SourceConnector, _serviceLibrary);
            }
        }
    
        public object TargetComponent
        {
            get
            {
                return IComponentObjectCreator0.CreateGeneratedRemoteObject(_baseObject.TargetComponent, _serviceLibrary);
            }
        }
    
        public object TargetEngineeringComponent
        {
            get
            {
                return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(_baseObject.TargetEngineeringComponent, _serviceLibrary);
            }
        }
    
        public object TargetConnector
        {
            get
            {
                return IConnectorObjectCreator0.CreateGeneratedRemoteObject(_baseObject.TargetConnector, _serviceLibrary);
            }
        }
    
        public object ParameterSet
        {
            get
            {
                // The cast to IItemBase reaches the member even where the base object implements
                // it explicitly; the result is then wrapped like the other related objects.
                return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.ComponentData.Contract.IItemBase)_baseObject).ParameterSet, _serviceLibrary);
            }
        }
    
        public int Index
        {
            get
            {
                return ((global::Zallevia.ComponentData.Contract.IItemBase)_baseObject).Index;
            }
        }
    
        public System.Guid Id
        {
            get
            {
                // Identity comes from IIdentity<Guid>; the Guid is a value type and is returned as
                // is.
                return ((global::Zallevia.Common.Contract.IIdentity<System.Guid>)_baseObject).Id;
            }
        }
        public object PropertyChanged
        {
            get
            {
                // The event source is wrapped with item type IItemBase and argument type string,
                // the same types named in IRemoteNotifyPropertyChanged<IItemBase>.
                return global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemBase, string>(((global::Zallevia.ComponentData.Contract.IRemoteNotifyPropertyChanged<Zallevia.ComponentData.Contract.IItemBase>)_baseObject).PropertyChanged, _serviceLibrary);
            }
        }
        
        #region GeneratedTypesBase members

        public bool IsGeneratedPipeElementValid()
        {
            // False only when constructed with a null base object; nothing here clears the
            // reference later.
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            // Base revocation runs first; the lease cleanup below follows only if a lease exists.
            base.OnFinalRevoke();
            var lifetime = GetLifetimeService() as ILease;
            // Without a lease there is nothing to unregister from or cancel.
            if (lifetime == null)
                return;

            try
            {
                // Removes this instance as a sponsor of its own lease; ContractBase implements
                // ISponsor, so this can be passed.
                lifetime.Unregister(this);
            }
            catch
            {
                // Any failure is ignored so that the reflection step below still runs.
                ;
            }
            // Looks up a non-public instance method named Cancel on the lease's runtime type;
            // FirstOrDefault takes the first match and yields null when there is none.
            var cancelInfo = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            // Invoked with no arguments, and only when the method was found.
            cancelInfo?.Invoke(lifetime, null);
        }

        #endregion
  }
}
