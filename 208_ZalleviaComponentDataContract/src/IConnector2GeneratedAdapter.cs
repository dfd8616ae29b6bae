/*
 * Presents a remote IConnector2 as a local object. Every member forwards to the
 * IConnector2GeneratedRemoteObject it holds, calling that object's suffixed method or property of
 * the same role. Results the remote side returns as object (component, parent collection,
 * engineering component, parameter set and event sources) are turned back into typed interfaces by
 * the matching creator's CreateGeneratedAdapter with the same service library. The ContractHandle
 * taken in the constructor keeps the remote object alive until Destroy disposes it and drops the
 * reference; the finalizer also calls Destroy.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.AddIn.Contract.Collections;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Threading;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract
{
  public class IConnector2GeneratedAdapter : IConnector2, IConnector, IItem<ConnectorData>, IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<ConnectorData>, IImportData<ConnectorData>, INotificationControl<IItemBase>, INotify<IConnector>, IGeneratedTypesBase
  {
    /// <summary>
    /// Holds a lifetime token on the remote contract for as long as this adapter keeps it. It is
    /// null when the adapter was built around a null remote object.
    /// </summary>
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    private IConnector2GeneratedRemoteObject _remoteObject;

    public IConnector2GeneratedAdapter(IConnector2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      this._remoteObject = remoteObject;
      this._serviceLibrary = serviceLibrary;
      // The remote object is handed to ContractHandle as IContract, which it satisfies through
      // ContractBase. A null remote object leaves the handle null instead of failing here.
      this._handle = remoteObject != null ? new ContractHandle((IContract) remoteObject) : (ContractHandle) null;
    }

    public void SetToolTip(LocalizedString toolTip, bool persist)
    {
      // Plain arguments such as LocalizedString and bool go across unchanged. After Destroy the
      // remote field is null, so this and every other forwarding member throw
      // NullReferenceException.
      this._remoteObject.SetToolTip_1728102280(toolTip, persist);
    }

    public void SetVisible(bool value, bool persist)
    {
      this._remoteObject.SetVisible_1872116599(value, persist);
    }

    public void SetEnabled(bool value, bool persist, LocalizedString enabledReason)
    {
      this._remoteObject.SetEnabled_1542755296(value, persist, enabledReason);
    }

    public ConnectorData ExportData()
    {
      return this._remoteObject.ExportData_1703486114();
    }

    public void ImportData(ConnectorData data)
    {
      this._remoteObject.ImportData_1479673009(data);
    }

    public void SuspendEvents()
    {
      this._remoteObject.SuspendEvents_2126954578();
    }

    public void ResumeEvents()
    {
      this._remoteObject.ResumeEvents_1366330371();
    }

    public string[] RaiseNotify(string[] args)
    {
      return this._remoteObject.RaiseNotify_1177085526(args);
    }

    public EndpointRef EndpointRef
    {
      get
      {
        return this._remoteObject.EndpointRef;
      }
    }

    public IEventSource<IConnector2, INetworkChangeEventArgs> NetworkChanged
    {
      get
      {
        // The creator's result is cast through object to the event-source interface, so a result
        // of another type fails only at run time with InvalidCastException. The creator is called
        // again on each read.
        return (IEventSource<IConnector2, INetworkChangeEventArgs>) (object) IEventSourceObjectCreator2.CreateGeneratedAdapter<IConnector2, INetworkChangeEventArgs>(this._remoteObject.NetworkChanged, this._serviceLibrary);
      }
    }

    public IEventSource<IConnector2, IRootChangedEventArgs> RootChanged
    {
      get
      {
        return (IEventSource<IConnector2, IRootChangedEventArgs>) (object) IEventSourceObjectCreator2.CreateGeneratedAdapter<IConnector2, IRootChangedEventArgs>(this._remoteObject.RootChanged, this._serviceLibrary);
      }
    }

    public IEventSource<IConnector2, INetworkChangeEventArgs> DescendantChanged
    {
      get
      {
        return (IEventSource<IConnector2, INetworkChangeEventArgs>) (object) IEventSourceObjectCreator2.CreateGeneratedAdapter<IConnector2, INetworkChangeEventArgs>(this._remoteObject.DescendantChanged, this._serviceLibrary);
      }
    }

    public IComponent Component
    {
      get
      {
        // The remote side hands back the component as object, and IComponentObjectCreator0 maps it
        // to an IComponent adapter that shares this adapter's service library.
        return (IComponent) IComponentObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Component, this._serviceLibrary);
      }
    }

    public IConnectorList ParentCollection
    {
      get
      {
        return (IConnectorList) IConnectorListObjectCreator0.CreateGeneratedAdapter(this._remoteObject.ParentCollection, this._serviceLibrary);
      }
    }

    public IEngineeringComponent EngineeringComponent
    {
      get
      {
        return (IEngineeringComponent) IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(this._remoteObject.EngineeringComponent, this._serviceLibrary);
      }
    }

    public LocalizedString Name
    {
      get
      {
        return this._remoteObject.Name;
      }
    }

    /// <summary>
    /// Reads and writes both go to the remote object each time, and this adapter caches no property
    /// values.
    /// </summary>
    public ConnectorAttributes Attributes
    {
      get
      {
        return this._remoteObject.Attributes;
      }
      set
      {
        this._remoteObject.Attributes = value;
      }
    }

    public LocalizedString ToolTip
    {
      get
      {
        return this._remoteObject.ToolTip;
      }
    }

    public ConnectorRole Role
    {
      get
      {
        return this._remoteObject.Role;
      }
    }

    public Guid ConnectionType
    {
      get
      {
        return this._remoteObject.ConnectionType;
      }
    }

    public ConnectorConstraintList Constraints
    {
      get
      {
        return this._remoteObject.Constraints;
      }
      set
      {
        this._remoteObject.Constraints = value;
      }
    }

    public ConnectorActions Actions
    {
      get
      {
        return this._remoteObject.Actions;
      }
      set
      {
        this._remoteObject.Actions = value;
      }
    }

    public bool Visible
    {
      get
      {
        return this._remoteObject.Visible;
      }
    }

    public bool Enabled
    {
      get
      {
        return this._remoteObject.Enabled;
      }
      set
      {
        this._remoteObject.Enabled = value;
      }
    }

    public LocalizedString EnabledReason
    {
      get
      {
        return this._remoteObject.EnabledReason;
      }
    }

    public IParameterSet ParameterSet
    {
      get
      {
        return (IParameterSet) IParameterSetObjectCreator0.CreateGeneratedAdapter(this._remoteObject.ParameterSet, this._serviceLibrary);
      }
    }

    public int Index
    {
      get
      {
        return this._remoteObject.Index;
      }
    }

    public Guid Id
    {
      get
      {
        return this._remoteObject.Id;
      }
    }

    public IEventSource<IItemBase, string> PropertyChanged
    {
      get
      {
        return (IEventSource<IItemBase, string>) (object) IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemBase, string>(this._remoteObject.PropertyChanged, this._serviceLibrary);
      }
    }

    public bool EventsSuspended
    {
      get
      {
        return this._remoteObject.EventsSuspended;
      }
    }

    public IEventSource<IItemBase, bool> EventControlChanged
    {
      get
      {
        return (IEventSource<IItemBase, bool>) (object) IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemBase, bool>(this._remoteObject.EventControlChanged, this._serviceLibrary);
      }
    }

    public IEventSource<IConnector, INotifyEventArgs> Notify
    {
      get
      {
        return (IEventSource<IConnector, INotifyEventArgs>) (object) IEventSourceObjectCreator2.CreateGeneratedAdapter<IConnector, INotifyEventArgs>(this._remoteObject.Notify, this._serviceLibrary);
      }
    }

    /// <summary>
    /// Turns false once Destroy has run, or from the start if the adapter was built with a null
    /// remote object.
    /// </summary>
    public bool IsGeneratedPipeElementValid()
    {
      return this._remoteObject != null;
    }

    /// <summary>
    /// Disposing the handle releases this adapter's token on the remote contract. Any exception,
    /// including the one a null handle raises, is swallowed, so the reference is still cleared.
    /// </summary>
    public void Destroy()
    {
      try
      {
        this._handle.Dispose();
      }
      catch (Exception ex)
      {
      }
      // Clearing the field makes IsGeneratedPipeElementValid report false. The handle field is
      // kept, so a second Destroy, such as the finalizer's after an explicit call, disposes it
      // again inside the same try.
      this._remoteObject = null;
    }

    /// <summary>
    /// Runs Destroy when the adapter is collected, so the token is released even if no caller
    /// released it.
    /// </summary>
    ~IConnector2GeneratedAdapter()
    {
      this.Destroy();
    }
  }
}
