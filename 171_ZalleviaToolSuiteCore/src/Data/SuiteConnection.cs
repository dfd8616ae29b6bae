using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK.Busy;
using QuickGraph;

namespace Zallevia.ToolSuite.Core.Data
{
  /// <summary>
  /// Graph edge between two suite components for QuickGraph.
  /// </summary>
  [DebuggerDisplay("{DebuggerDisplay,nq}")]
  public class SuiteConnection : SuiteConnectionBase, IEdge<SuiteComponent>
  {
    private bool _isUISuspended;

    /// <summary>
    /// Replaced in every constructor by InitBusyService, which uses this connection as the context
    /// reason.
    /// </summary>
    private IBusyService _busyService = new BusyService(null);

    /// <summary>
    /// Initializes a new instance of the <see cref="SuiteConnection"/> class.
    /// </summary>
    /// <param name="sourceConnector">The source connector.</param>
    /// <param name="targetConnector">The target connector.</param>
    public SuiteConnection(Connector sourceConnector, Connector targetConnector) :
      base(sourceConnector, targetConnector)
    {
      InitBusyService();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SuiteConnection"/> class from contract.
    /// </summary>
    /// <param name="connectionData">Suite connection contract data.</param>
    /// <param name="importCache">The import cache.</param>
    public SuiteConnection(ConnectionData connectionData, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
      : base(connectionData, importCache, idOverrideFunc)
    {
      InitBusyService();
    }
    private void InitBusyService()
    {
      _busyService = new BusyService(new ContextReason(this));
      _busyService.PropertyChanged += OnBusyServiceChanged;
    }

    /// <summary>
    /// Gets the busy service.
    /// </summary>
    /// <value>The busy service.</value>
    public IBusyService BusyService => _busyService;

    /// <summary>
    /// Gets a value indicating whether this instance is busy with a tool operation.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is busy; otherwise, <c>false</c>.
    /// </value>
    public bool IsBusy => _busyService.IsBusy;

    public bool IsUISuspended
    {
      get { return _isUISuspended; }
      set { SetProperty(ref _isUISuspended, value); }
    }

    /// <summary>
    /// Gets the source component.
    /// </summary>
    public new SuiteComponent SourceComponent => (SuiteComponent)base.SourceComponent;

    /// <summary>
    /// Gets the target component.
    /// </summary>
    public new SuiteComponent TargetComponent => (SuiteComponent)base.TargetComponent;

    /// <summary>
    /// QuickGraph reads the edge ends through these members.
    /// </summary>
    SuiteComponent IEdge<SuiteComponent>.Source => SourceComponent;

    SuiteComponent IEdge<SuiteComponent>.Target => TargetComponent;
    private void OnBusyServiceChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == nameof(IBusyService.IsBusy))
        RaisePropertyChanged(nameof(IsBusy));
    }
  }
}
