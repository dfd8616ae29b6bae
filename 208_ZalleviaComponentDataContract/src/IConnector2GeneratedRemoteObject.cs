/*
 * Serves an IConnector2 across an add-in contract boundary. Every forwarding member reaches the
 * wrapped object through an explicit cast to an interface: IConnector2, IConnector, IItemBase,
 * IIdentity<Guid>, INotificationControl<IItemBase> and others. The component, parent collection,
 * engineering component, parameter set and event sources go out as object after a creator wraps
 * them with the shared service library, while plain values pass straight through. When the last
 * lifetime token on this ContractBase is revoked, OnFinalRevoke unregisters it from its lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.AddIn.Contract.Collections;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Threading;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract
{
  public class IConnector2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
  {
    private IConnector2 _baseObject;
    private ServiceTypeLibrary _serviceLibrary;

    /// <summary>
    /// Nothing in this class disposes the dispatcher, and the attribute silences the CA2213 rule
    /// that would flag it.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_uiDispatcher")]
    private readonly IDispatcherService _uiDispatcher;

    /// <summary>
    /// serviceLibrary must be non-null because its DispatcherService is read at once. A null
    /// baseObject is accepted and only shows up through IsGeneratedPipeElementValid, or as a
    /// NullReferenceException in a forwarding member.
    /// </summary>
    public IConnector2GeneratedRemoteObject(IConnector2 baseObject, ServiceTypeLibrary serviceLibrary)
    {
      this._baseObject = baseObject;
      this._serviceLibrary = serviceLibrary;
      this._uiDispatcher = serviceLibrary.DispatcherService;
    }

    /// <summary>
    /// Tool tip, visibility and enabled state are set through IConnector, and the persist flag and
    /// reason string reach the wrapped connector unchanged.
    /// </summary>
    public void SetToolTip_1728102280(LocalizedString toolTip, bool persist)
    {
      ((IConnector) this._baseObject).SetToolTip(toolTip, persist);
    }

    public void SetVisible_1872116599(bool value, bool persist)
    {
      ((IConnector) this._baseObject).SetVisible(value, persist);
    }

    public void SetEnabled_1542755296(bool value, bool persist, LocalizedString enabledReason)
    {
      ((IConnector) this._baseObject).SetEnabled(value, persist, enabledReason);
    }

    /// <summary>
    /// Export and import move ConnectorData as is, without wrapping, in both directions.
    /// </summary>
    public ConnectorData ExportData_1703486114()
    {
      return ((IExportData<ConnectorData>) this._baseObject).ExportData();
    }

    public void ImportData_1479673009(ConnectorData data)
    {
      ((IImportData<ConnectorData>) this._baseObject).ImportData(data);
    }

    public void SuspendEvents_2126954578()
    {
      ((INotificationControl<IItemBase>) this._baseObject).SuspendEvents();
    }

    public void ResumeEvents_1366330371()
    {
      ((INotificationControl<IItemBase>) this._baseObject).ResumeEvents();
    }

    public string[] RaiseNotify_1177085526(string[] args)
    {
      return ((INotify<IConnector>) this._baseObject).RaiseNotify(args);
    }

    public EndpointRef EndpointRef
    {
      get
      {
        // EndpointRef is the only plain value here read through the IConnector2 cast, and it is
        // returned unwrapped.
        return ((IConnector2) this._baseObject).EndpointRef;
      }
    }

    public object NetworkChanged
    {
      get
      {
        // NetworkChanged and DescendantChanged both carry INetworkChangeEventArgs, while
        // RootChanged carries IRootChangedEventArgs. Each source is boxed and wrapped by
        // IEventSourceObjectCreator2 with IConnector2 as sender type on every read.
        return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IConnector2, INetworkChangeEventArgs>((object) ((IConnector2) this._baseObject).NetworkChanged, this._serviceLibrary);
      }
    }

    public object RootChanged
    {
      get
      {
        return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IConnector2, IRootChangedEventArgs>((object) ((IConnector2) this._baseObject).RootChanged, this._serviceLibrary);
      }
    }

    public object DescendantChanged
    {
      get
      {
        return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IConnector2, INetworkChangeEventArgs>((object) ((IConnector2) this._baseObject).DescendantChanged, this._serviceLibrary);
      }
    }

    public object Component
    {
      get
      {
        // Component, ParentCollection and EngineeringComponent are read through IConnector and
        // each wrapped by its own creator. The caller therefore receives an object it must convert
        // back on its side.
        return IComponentObjectCreator0.CreateGeneratedRemoteObject(((IConnector) this._baseObject).Component, this._serviceLibrary);
      }
    }

    public object ParentCollection
    {
      get
      {
        return IConnectorListObjectCreator0.CreateGeneratedRemoteObject(((IConnector) this._baseObject).ParentCollection, this._serviceLibrary);
      }
    }

    public object EngineeringComponent
    {
      get
      {
        return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(((IConnector) this._baseObject).EngineeringComponent, this._serviceLibrary);
      }
    }

    public LocalizedString Name
    {
      get
      {
        return ((IConnector) this._baseObject).Name;
      }
    }

    /// <summary>
    /// Attributes, Constraints, Actions and Enabled are writable and pass values both ways without
    /// conversion. The other connector values are read-only here.
    /// </summary>
    public ConnectorAttributes Attributes
    {
      get
      {
        return ((IConnector) this._baseObject).Attributes;
      }
      set
      {
        ((IConnector) this._baseObject).Attributes = value;
      }
    }

    public LocalizedString ToolTip
    {
      get
      {
        return ((IConnector) this._baseObject).ToolTip;
      }
    }

    public ConnectorRole Role
    {
      get
      {
        return ((IConnector) this._baseObject).Role;
      }
    }

    public Guid ConnectionType
    {
      get
      {
        return ((IConnector) this._baseObject).ConnectionType;
      }
    }

    public ConnectorConstraintList Constraints
    {
      get
      {
        return ((IConnector) this._baseObject).Constraints;
      }
      set
      {
        ((IConnector) this._baseObject).Constraints = value;
      }
    }

    public ConnectorActions Actions
    {
      get
      {
        return ((IConnector) this._baseObject).Actions;
      }
      set
      {
        ((IConnector) this._baseObject).Actions = value;
      }
    }

    public bool Visible
    {
      get
      {
        return ((IConnector) this._baseObject).Visible;
      }
    }

    public bool Enabled
    {
      get
      {
        return ((IConnector) this._baseObject).Enabled;
      }
      set
      {
        ((IConnector) this._baseObject).Enabled = value;
      }
    }

    public LocalizedString EnabledReason
    {
      get
      {
        return ((IConnector) this._baseObject).EnabledReason;
      }
    }

    public object ParameterSet
    {
      get
      {
        return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(((IItemBase) this._baseObject).ParameterSet, this._serviceLibrary);
      }
    }

    public int Index
    {
      get
      {
        return ((IItemBase) this._baseObject).Index;
      }
    }

    public Guid Id
    {
      get
      {
        return ((IIdentity<Guid>) this._baseObject).Id;
      }
    }

    public object PropertyChanged
    {
      get
      {
        // PropertyChanged and EventControlChanged are wrapped with IItemBase as sender type, and
        // Notify with IConnector.
        return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemBase, string>((object) ((IRemoteNotifyPropertyChanged<IItemBase>) this._baseObject).PropertyChanged, this._serviceLibrary);
      }
    }

    public bool EventsSuspended
    {
      get
      {
        return ((INotificationControl<IItemBase>) this._baseObject).EventsSuspended;
      }
    }

    public object EventControlChanged
    {
      get
      {
        return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemBase, bool>((object) ((INotificationControl<IItemBase>) this._baseObject).EventControlChanged, this._serviceLibrary);
      }
    }

    public object Notify
    {
      get
      {
        return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IConnector, INotifyEventArgs>((object) ((INotify<IConnector>) this._baseObject).Notify, this._serviceLibrary);
      }
    }

    /// <summary>
    /// Returns false only when the constructor received a null base object.
    /// </summary>
    public bool IsGeneratedPipeElementValid()
    {
      return this._baseObject != null;
    }

    protected override void OnFinalRevoke()
    {
      // Base revocation runs first. The lease detachment after it is skipped when no lease exists.
      base.OnFinalRevoke();
      ILease lifetimeService = (ILease) this.GetLifetimeService();
      if (lifetimeService == null)
        return;
      try
      {
        // Removing this object as sponsor of its own lease may throw, and the empty catch keeps
        // that from stopping the Cancel lookup.
        lifetimeService.Unregister((ISponsor) this);
      }
      catch
      {
      }
      // Searches the lease's runtime type for a non-public instance method named Cancel and
      // invokes the first match with no arguments. When no such method exists, the method returns.
      MethodInfo methodInfo = ((IEnumerable<MethodInfo>) lifetimeService.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)).FirstOrDefault<MethodInfo>((Func<MethodInfo, bool>) (info => info.Name == "Cancel"));
      if (methodInfo == null)
        return;
      methodInfo.Invoke((object) lifetimeService, (object[]) null);
    }
  }
}
