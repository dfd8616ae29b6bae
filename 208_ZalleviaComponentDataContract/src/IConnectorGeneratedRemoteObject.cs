/*
 * Serves an IConnector across an add-in contract boundary; IConnectorGeneratedAdapter holds
 * instances of this type and calls its suffixed methods. Connector members are called on the
 * wrapped object directly, while item, identity, export, import, notification and event-control
 * members go through casts to their own interfaces. Component, parent collection, engineering
 * component, parameter set and event sources are wrapped by creators with the shared service
 * library and returned as object, and other values pass straight through. When the last lifetime
 * token is revoked, OnFinalRevoke removes the object from its remoting lease.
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
  public class IConnectorGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
  {
    private IConnector _baseObject;
    private ServiceTypeLibrary _serviceLibrary;

    /// <summary>
    /// No member here disposes the dispatcher read from the service library, and the attribute
    /// suppresses the CA2213 warning about that.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_uiDispatcher")]
    private readonly IDispatcherService _uiDispatcher;

    /// <summary>
    /// Reading serviceLibrary.DispatcherService makes a null service library fail here. A null
    /// baseObject is stored and later reported by IsGeneratedPipeElementValid.
    /// </summary>
    public IConnectorGeneratedRemoteObject(IConnector baseObject, ServiceTypeLibrary serviceLibrary)
    {
      this._baseObject = baseObject;
      this._serviceLibrary = serviceLibrary;
      this._uiDispatcher = serviceLibrary.DispatcherService;
    }

    public void SetToolTip_1728102280(LocalizedString toolTip, bool persist)
    {
      // The persist flag is handed to the wrapped connector unchanged.
      this._baseObject.SetToolTip(toolTip, persist);
    }

    public void SetVisible_1872116599(bool value, bool persist)
    {
      this._baseObject.SetVisible(value, persist);
    }

    public void SetEnabled_1542755296(bool value, bool persist, LocalizedString enabledReason)
    {
      this._baseObject.SetEnabled(value, persist, enabledReason);
    }

    public ConnectorData ExportData_1703486114()
    {
      // Export and import cast to IExportData<ConnectorData> and IImportData<ConnectorData>, and
      // the data crosses without wrapping.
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
      // Notification arguments and results pass through as string arrays without change.
      return ((INotify<IConnector>) this._baseObject).RaiseNotify(args);
    }

    public object Component
    {
      get
      {
        // Each read wraps the current component anew through IComponentObjectCreator0 with the
        // shared service library.
        return IComponentObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Component, this._serviceLibrary);
      }
    }

    public object ParentCollection
    {
      get
      {
        return IConnectorListObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.ParentCollection, this._serviceLibrary);
      }
    }

    public object EngineeringComponent
    {
      get
      {
        return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.EngineeringComponent, this._serviceLibrary);
      }
    }

    public LocalizedString Name
    {
      get
      {
        return this._baseObject.Name;
      }
    }

    public ConnectorAttributes Attributes
    {
      get
      {
        return this._baseObject.Attributes;
      }
      set
      {
        // Writes land on the wrapped connector directly, and the same holds for Constraints,
        // Actions and Enabled.
        this._baseObject.Attributes = value;
      }
    }

    public LocalizedString ToolTip
    {
      get
      {
        return this._baseObject.ToolTip;
      }
    }

    public ConnectorRole Role
    {
      get
      {
        return this._baseObject.Role;
      }
    }

    public Guid ConnectionType
    {
      get
      {
        return this._baseObject.ConnectionType;
      }
    }

    public ConnectorConstraintList Constraints
    {
      get
      {
        return this._baseObject.Constraints;
      }
      set
      {
        this._baseObject.Constraints = value;
      }
    }

    public ConnectorActions Actions
    {
      get
      {
        return this._baseObject.Actions;
      }
      set
      {
        this._baseObject.Actions = value;
      }
    }

    public bool Visible
    {
      get
      {
        return this._baseObject.Visible;
      }
    }

    public bool Enabled
    {
      get
      {
        return this._baseObject.Enabled;
      }
      set
      {
        this._baseObject.Enabled = value;
      }
    }

    public LocalizedString EnabledReason
    {
      get
      {
        return this._baseObject.EnabledReason;
      }
    }

    public object ParameterSet
    {
      get
      {
        // ParameterSet and Index are read through a cast to IItemBase, and only the parameter set
        // is wrapped.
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
        // Event sources are boxed and wrapped by IEventSourceObjectCreator2, typed by sender and
        // argument. Here that is IItemBase with string; EventControlChanged uses IItemBase with
        // bool and Notify uses IConnector with INotifyEventArgs.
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
    /// Returns false only if the constructor received a null base object.
    /// </summary>
    public bool IsGeneratedPipeElementValid()
    {
      return this._baseObject != null;
    }

    protected override void OnFinalRevoke()
    {
      base.OnFinalRevoke();
      // This is the lease of this marshal-by-reference object. When there is none, the cleanup
      // after base revocation ends here.
      ILease lifetimeService = (ILease) this.GetLifetimeService();
      if (lifetimeService == null)
        return;
      try
      {
        // Unregistering this object as its own lease's sponsor can throw, and the empty catch
        // keeps the Cancel step reachable.
        lifetimeService.Unregister((ISponsor) this);
      }
      catch
      {
      }
      // Finds the first non-public instance method named Cancel on the lease's runtime type and,
      // if found, invokes it with no arguments.
      MethodInfo methodInfo = ((IEnumerable<MethodInfo>) lifetimeService.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)).FirstOrDefault<MethodInfo>((Func<MethodInfo, bool>) (info => info.Name == "Cancel"));
      if (methodInfo == null)
        return;
      methodInfo.Invoke((object) lifetimeService, (object[]) null);
    }
  }
}
