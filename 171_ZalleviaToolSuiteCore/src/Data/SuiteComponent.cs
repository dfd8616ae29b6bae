using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData.Catalog;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Tool.Contract;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Busy;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Core.Data
{
  /// <summary>
  /// Graph component which represents a Suite tool with additional Suite relevant properties and services
  /// </summary>
  public class SuiteComponent : SuiteComponentBase
  {
    /// <summary>
    /// The names of the metadata entries a component announces changes of as "MetaData.&lt;name&gt;" (the component graph
    /// watches these entries).
    /// </summary>
    public static class MetaDataDictionary
    {
      public const string ToolObjects = nameof(ToolObjects);
      public const string Virgin = nameof(Virgin);
    }

    #region Fields
    /// <summary>
    /// While a tool is linked, services come from the tool; without one, only the local data
    /// service proxy is offered.
    /// </summary>
    private ITool _linkedTool;
    /// <summary>
    /// Last IsOnline and IsOffline values that were raised, so change events fire only on a real
    /// transition.
    /// </summary>
    private bool _isOnline;
    private bool _isOffline;
    private IConnectionServiceAdapter _connectionServiceAdapter;
    private DataServiceProxy _dataService = new DataServiceProxy();
    private string _progressText;
    private IBusyService _busyService;
    private bool _isUISuspended;
    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="SuiteComponent"/> class.
    /// </summary>
    public SuiteComponent()
    {
      InitBusyService();
      _dataService.IsSaveRequiredChanged += OnDataServiceOnIsSaveRequiredChanged;
      _isOnline = IsOnline;
      _isOffline = IsOffline;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SuiteComponent"/> class.
    /// </summary>
    /// <param name="toolGuid">The tool unique identifier.</param>
    /// <param name="id">The unique identifier of this Suite component.</param>
    public SuiteComponent(Guid toolGuid, Guid id)
      : base(toolGuid, id)
    {
      InitBusyService();
      _dataService.IsSaveRequiredChanged += OnDataServiceOnIsSaveRequiredChanged;
      _isOnline = IsOnline;
      _isOffline = IsOffline;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SuiteComponent"/> class.
    /// </summary>
    /// <param name="id">The unique identifier of this Suite component.</param>
    internal SuiteComponent(Guid id)
      : base(id)
    {
      InitBusyService();
      _dataService.IsSaveRequiredChanged += OnDataServiceOnIsSaveRequiredChanged;
      // Seeds the cached flags; with no adapter yet this gives online false and offline true.
      _isOnline = IsOnline;
      _isOffline = IsOffline;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SuiteComponent"/> class.
    /// </summary>
    /// <param name="data">The Suite component contract data.</param>
    /// <param name="importCache">The import cache.</param>
    internal SuiteComponent(ComponentData.Contract.ComponentData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
      : base(data, importCache, idOverrideFunc)
    {
      InitBusyService();
      _dataService.IsSaveRequiredChanged += OnDataServiceOnIsSaveRequiredChanged;
      _isOnline = IsOnline;
      _isOffline = IsOffline;
    }
    private void InitBusyService()
    {
      _busyService = new BusyService(new ContextReason(this));
      _busyService.PropertyChanged += OnBusyServiceChanged;
    }
    private void OnDataServiceOnIsSaveRequiredChanged(object sender, SaveRequiredEventArgs args)
    {
      RaisePropertyChanged("DataService.IsSaveRequired");
    }
    #endregion

    /// <summary>
    /// Gets the connection service adapter.
    /// </summary>
    public IConnectionServiceAdapter ConnectionServiceAdapter => _connectionServiceAdapter;

    /// <summary>
    /// Sets the connection service adapter and subscribes to its events.
    /// </summary>
    /// <param name="value">The new connection service adapter.</param>
    private void SetConnectionServiceAdapter(IConnectionServiceAdapter value)
    {
      // Assigning the same adapter again does nothing, so it is neither disposed nor subscribed
      // twice.
      if (ReferenceEquals(value, _connectionServiceAdapter))
      {
        return;
      }
      var oldValue = _connectionServiceAdapter;
      if (oldValue != null)
      {
        oldValue.PropertyChanged -= ConnectionServiceOnPropertyChanged;
      }
      _connectionServiceAdapter = value;
      if (_connectionServiceAdapter != null)
      {
        _connectionServiceAdapter.PropertyChanged += ConnectionServiceOnPropertyChanged;
        // A non-empty connection string on the component wins and is pushed to the adapter;
        // otherwise the adapter's string is taken over.
        if (!string.IsNullOrWhiteSpace(ConnectionString.Value))
        {
          ConnectionServiceAdapter.ConnectionString = ConnectionString;
        }
        else
        {
          ConnectionString = ConnectionServiceAdapter.ConnectionString;
        }
      }
      // The old adapter is disposed in finally, so it is released even if a property change
      // handler throws.
      try
      {
        RaisePropertyChanged(nameof(ConnectionServiceAdapter));
      }
      finally
      {
        oldValue?.Dispose();
      }
    }

    public bool IsUISuspended
    {
      get { return _isUISuspended; }
      set { SetProperty(ref _isUISuspended, value); }
    }
    public IBusyService BusyService => _busyService;

    /// <summary>
    /// Gets or sets the progress text.
    /// </summary>
    public string ProgressText
    {
      get { return _progressText; }
      set { SetProperty(ref _progressText, value); }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is busy with a tool operation.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is busy; otherwise, <c>false</c>.
    /// </value>
    public bool IsBusy => _busyService.IsBusy;

    /// <summary>
    /// Gets or sets the connection string.
    /// </summary>
    public ConnectionString ConnectionString { get; set; }

    /// <summary>
    /// Gets one of the services provided by this component.
    /// </summary>
    /// <typeparam name="TService">The type of the requested service.</typeparam>
    /// <returns>The service</returns>
    public async Task<TService> GetServiceAsync<TService>()
    {
      // The field is read once into a local so a concurrent unlink cannot change it between the
      // null check and the call.
      var tool = _linkedTool;
      if (tool != null)
      {
        return await tool.GetServiceAsync<TService>();
      }
      if (typeof(TService) == typeof(IToolDataService))
      {
        return (TService)(object)_dataService;
      }
      return default(TService);
    }

    /// <summary>
    /// Gets one of the services provided by this component.
    /// </summary>
    /// <typeparam name="TService">The type of the requested service.</typeparam>
    /// <returns>The service</returns>
    public TService GetService<TService>()
    {
      // Blocks the caller until the async lookup ends.
      return GetServiceAsync<TService>().ResultEx();
    }

    /// <summary>
    /// Gets the data service.
    /// </summary>
    public DataServiceProxy DataService => _dataService;

    /// <summary>
    /// Gets the linked tool.
    /// </summary>
    public ITool LinkedTool => _linkedTool;

    /// <summary>
    /// Unlinks the component. This is a reverse operation of the LinkComponentAsync method
    /// and will end up in a not linked component state. The state of every services will
    /// also be that the component is not linked.
    /// </summary>
    internal void UnlinkComponent()
    {
      // Only the tool reference is cleared; the connection adapter and data service stay linked.
      var tool = _linkedTool;
      if (tool != null)
      {
        // Something has changed. Consider this component to be changed
        Virgin = true;
        _linkedTool = null;
      }
    }

    /// <summary>
    /// Destroys the connections of this component to the services that are only internal usable.
    /// This method is used when a operation terminates and all the services, that have been generated,
    /// will be internally destroyed. This method must be called, but the representing object will not be destroyed.
    /// </summary>
    internal async Task DestroyComponentLinkToolServicesAsync()
    {
      // Unlinks the tool data service and stops relaying its save-required changes; this
      // component's adapter is left alone.
      var dataService = DataService;
      if (dataService != null)
      {
        await dataService.LinkToolDataServiceAsync(null, null);
        dataService.IsSaveRequiredChanged -= OnDataServiceOnIsSaveRequiredChanged;
      }
    }

    /// <summary>
    /// Destroys the links of this component to the services that are only internal usable.
    /// This method is used when a operation terminates and all the services, that have been generated,
    /// will be internally destroyed. This method must not be called, since it will destroy the adapter
    /// as well and force serious issues afterwards.
    /// </summary>
    internal void DestroyComponentLinks()
    {
      // Disposes the current connection adapter.
      SetConnectionServiceAdapter(null);
    }

    /// <summary>
    /// Determines whether this component is linked with the specified tool.
    /// </summary>
    /// <param name="tool">The tool.</param>
    /// <returns>
    /// True if this component is linked to the specified tool
    /// </returns>
    public bool IsLinkedTo(ITool tool)
    {
      // Passing null returns true when no tool is linked.
      return Equals(_linkedTool, tool);
    }

    /// <summary>
    /// Property indicating if remote link is lost.
    /// This is a common case after Suite termination (process termination in general) and occurs when the destination process
    /// can not be reached anymore.
    /// </summary>
    public bool RemoteLinkLost
    {
      get
      {
        // Only a remoting wrapper can lose its link; a local tool or no tool always gives false.
        var wrapper = _linkedTool as RemotingWrapper;
        return wrapper != null && !wrapper.Context.IsValid;
      }
    }
    /// <summary>
    /// Links the associated services for a connection wrapper.
    /// </summary>
    /// <param name="toolInstanceWrapper">The tool connection wrapper.</param>
    internal async Task LinkComponentAsync(ITool toolInstanceWrapper)
    {
      // Linking the same tool again is a no-op and raises no LinkedTool change.
      if (toolInstanceWrapper == _linkedTool)
      {
        return;
      }
      // Tool, adapter, parameters and offline actions are saved first so a failed link can restore
      // them.
      var lastLinkedTool = _linkedTool;
      var lastConnectionServiceAdapter = ConnectionServiceAdapter;
      var backupParameters = ParameterSet.ExportData();
      var lastActions = _dataService.OfflineActions;
      try
      {
        _linkedTool = toolInstanceWrapper;
        if (_linkedTool != null)
        {
          var dataService = await _linkedTool.GetServiceAsync<IToolDataService>();
          await _dataService.LinkToolDataServiceAsync(dataService, null);
          var connectionService = await _linkedTool.GetServiceAsync<IDeviceConnectionService>();
          SetConnectionServiceAdapter(
            connectionService != null
              ? new ConnectionServiceAdapter(ConnectionStatusDistributor.Instance, connectionService, this)
              : null);
          // A successful link marks the component as no longer Virgin; UnlinkComponent sets it
          // back to true.
          Virgin = false;
        }
        else
        {
          SetConnectionServiceAdapter(null);
          await _dataService.LinkToolDataServiceAsync(null, null);
        }
      }
      catch (Exception)
      {
        // restore old state; a replaced adapter has already been disposed and cannot be reused
        SetConnectionServiceAdapter(ReferenceEquals(ConnectionServiceAdapter, lastConnectionServiceAdapter)
          ? lastConnectionServiceAdapter
          : null);
        // Parameters are cleared before import so the restored set holds only the backed-up
        // entries.
        ParameterSet.RemoveAllParameters();
        ParameterSet.ImportData(backupParameters);
        _linkedTool = lastLinkedTool;
        // Unregister from old data service
        _dataService.IsSaveRequiredChanged -= OnDataServiceOnIsSaveRequiredChanged;
        // The old proxy may already be linked to the new tool's data service, so it is unlinked
        await _dataService.LinkToolDataServiceAsync(null, null);
        // Replace with a new proxy
        _dataService = new DataServiceProxy(lastActions);
        // The new proxy keeps the earlier offline actions but is not linked to a tool data
        // service.
        _dataService.IsSaveRequiredChanged += OnDataServiceOnIsSaveRequiredChanged;
        // LinkedTool change is raised only on success; after the rethrow no notification is sent.
        throw;
      }
      RaisePropertyChanged(nameof(LinkedTool));
    }

    private void ConnectionServiceOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      switch (propertyChangedEventArgs.PropertyName)
      {
        // Matches the adapter's property name to this class's ConnectionString property name, so
        // both must keep the same name.
        case nameof(ConnectionString):
          UpdateConnectionString(ConnectionServiceAdapter);
          break;
        case nameof(IConnectionServiceAdapter.State2):
          // Both flags are checked, since states that are neither Connected nor NotConnected make
          // IsOnline and IsOffline both false.
          var isOn = IsOnline;
          if (isOn != _isOnline)
          {
            _isOnline = isOn;
            RaisePropertyChanged(nameof(IsOnline));
          }
          var isOff = IsOffline;
          if (isOff != _isOffline)
          {
            _isOffline = isOff;
            RaisePropertyChanged(nameof(IsOffline));
          }
          break;
      }
    }

    /// <summary>
    /// With no adapter the component counts as offline, not online.
    /// </summary>
    public bool IsOnline => ConnectionServiceAdapter != null && ConnectionServiceAdapter.State2 == ConnectionState2.Connected;
    public bool IsOffline => ConnectionServiceAdapter == null || ConnectionServiceAdapter.State2 == ConnectionState2.Disconnected;

    /// <summary>
    /// Write back the connection string from the adapter to the node.
    /// </summary>
    /// <param name="connectionService">The connection service adapter.</param>
    private void UpdateConnectionString(IConnectionServiceAdapter connectionService)
    {
      if (connectionService != null)
      {
        ConnectionString = connectionService.ConnectionString;
      }
    }

    /// <summary>
    /// Exports the data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="exportCache">The export cache.</param>
    protected override void ExportDataImpl(ComponentData.Contract.ComponentData data, Dictionary<object, object> exportCache)
    {
      // The base is exported first, then the connection string is added when the target is suite
      // component data.
      base.ExportDataImpl(data, exportCache);
      var compData = data as SuiteComponentData;
      if (compData != null)
      {
        compData.ConnectionString = ConnectionString;
      }
    }

    /// <summary>
    /// Imports the data.
    /// </summary>
    /// <param name="data">The data.</param>
    protected override void ImportDataImpl(ComponentData.Contract.ComponentData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
    {
      var compData = data as SuiteComponentData;
      if (compData != null)
      {
        // The connection string is set before the base import runs.
        ConnectionString = compData.ConnectionString;
      }
      base.ImportDataImpl(data, importCache, idOverrideFunc);
    }
    private void OnBusyServiceChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == nameof(IBusyService.IsBusy))
        RaisePropertyChanged(nameof(IsBusy));
    }
  }
}
