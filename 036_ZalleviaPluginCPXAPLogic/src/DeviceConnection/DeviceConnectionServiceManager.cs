/*
 * Chooses the inner implementation for one shared DeviceConnectionService according to the
 * operating mode. APMaster gets a new ApMasterDeviceConnectionService backed by an IP connection
 * service that is looked up once. APSlave gets an ApSlaveDeviceConnectionService linked to the
 * connection service of the AP master component. Initialize installs the implementation for the
 * current mode and subscribes to operating-mode messages, and in APSlave mode also to AP master
 * component changes. Each new inner instance is passed to resolveNeeds and receives the current
 * Logging.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Plugin.CPX_AP.Logic.Communication;
using IServiceProvider = Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider;

namespace Zallevia.Plugin.CPX_AP.Logic.DeviceConnection
{
	 public class DeviceConnectionServiceManager : DisposableBase, IDeviceConnectionServiceManager
	 {
		 private ILogAdapter _logger;
		  private readonly ILazyRequest<IMessenger> _messenger;
		  private readonly Action<object> _resolveNeeds;
		  private readonly ILazyRequest<IOperatingModeManager> _operatingModeManager;
		  private readonly ILazyRequest<IServiceProvider> _serviceProvider;
		  private readonly ILazyRequest<IApMasterComponentManager> _apMasterManager;
		  private readonly ILazyRequest<IComponentManager> _componentManager;
		  private readonly ILazyRequest<IHostDialogService2> _hostDialogService;
		  private readonly ILazyRequest<OnlineModeManager> _onlineModeManager;
		  private bool _isInitialized;
		  private readonly DeviceConnectionService _deviceConnectionService;
		  private ILazyRequest<ILogging> _logging;
		  /// <summary>
		  /// Cached across mode changes, so the service provider is queried only on the first
		  /// switch to APMaster.
		  /// </summary>
		  private IIpConnectionService _ipConnectionService;
		  public DeviceConnectionServiceManager(ILazyRequest<IMessenger> messenger, Action<object> resolveNeeds, ILazyRequest<IOperatingModeManager> operatingModeManager, ILazyRequest<IServiceProvider> serviceProvider, ILazyRequest<IApMasterComponentManager> apMasterManager, ILazyRequest<IComponentManager> componentManager, ILazyRequest<IHostDialogService2> hostDialogService, ILazyRequest<OnlineModeManager> onlineModeManager)
		  {
				_messenger = messenger;
				// resolveNeeds, serviceProvider, apMasterManager and componentManager are
				// required; the other dependencies are stored without a check.
				_resolveNeeds = resolveNeeds ?? throw new ArgumentNullException(nameof(resolveNeeds));
				_operatingModeManager = operatingModeManager;
				_serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
				_apMasterManager = apMasterManager ?? throw new ArgumentNullException(nameof(apMasterManager));
				_componentManager = componentManager ?? throw new ArgumentNullException(nameof(componentManager));
				_hostDialogService = hostDialogService;
				_onlineModeManager = onlineModeManager;

				// The facade starts with no inner service and returns its fallbacks until
				// Initialize installs one.
				_deviceConnectionService = new DeviceConnectionService(messenger, null);
		  }

		  public void Initialize()
		  {
				if (_isInitialized)
				{
					 return;
				}

				// Passing Undefined as the old mode makes old and new differ for APMaster or
				// APSlave, so the facade is cleared first; if the current mode is anything else,
				// the update throws.
				UpdateInternalDeviceConnectionService(OperatingMode.Undefined, _operatingModeManager.Value.Mode);

				if (_operatingModeManager.Value.Mode == OperatingMode.APSlave)
				{
					 RegisterSlaveModeEvents();
				}

				_messenger?.Value.Register<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);

				// The flag is set only after everything above succeeds, so an exception leaves
				// Initialize able to run again.
				_isInitialized = true;
		  }

		  /// <summary>
		  /// Created on first use and cached; while Logging is null the result stays null and
		  /// creation is tried again on the next read.
		  /// </summary>
		  private ILogAdapter Logger => _logger ?? (_logger = Logging?.Value.GetLogger(GetType().ToString()));
		  public ILazyRequest<ILogging> Logging
		  {
			  get { return _logging; }
			  set
				{
					_logging = value;
					// Pushes the new logging into the current inner service; inner services
					// created later get it at the end of UpdateInternalDeviceConnectionService.
					if (_deviceConnectionService.InternalDeviceConnectionService != null)
					{
					_deviceConnectionService.InternalDeviceConnectionService.Logging = _logging;
					}
				}
		  }

		  public IDeviceConnectionServiceExt DeviceConnectionService => _deviceConnectionService;

		  private void RegisterSlaveModeEvents()
		  {
				_messenger?.Value.Register<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);
		  }

		  private void UnregisterSlaveModeEvents()
		  {
				_messenger?.Value.Deregister<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);
		  }

		  private void OnApMasterChanged(object sender, DataChangedMessageArgs<IEngineeringComponent> args)
		  {
				// When a previous master existed, the slave's link to it is cleared first, so the
				// slave never keeps the old master's service.
				if (args.OldData != null)
				{
					 if (_deviceConnectionService.InternalDeviceConnectionService is ApSlaveDeviceConnectionService apSlaveDeviceConnectionService)
					 {
						  apSlaveDeviceConnectionService.ApMasterDeviceConnectionService = null;
					 }
				}

				// Passing APSlave for both modes keeps the existing slave instance and only
				// attaches the new master's connection service.
				if (_operatingModeManager.Value.Mode == OperatingMode.APSlave && args.Data != null)
				{
					 UpdateInternalDeviceConnectionService(OperatingMode.APSlave, OperatingMode.APSlave);
				}
		  }

		  private void OnOperatingModeChanged(object sender, DataChangedMessageArgs<OperatingMode> args)
		  {
				// Slave-mode subscriptions are dropped before new ones are added and before the
				// inner service is rebuilt; for example, APSlave to APMaster unregisters, then
				// clears the slave and installs a new master instance.
				if (args.OldData == OperatingMode.APSlave)
				{
					 UnregisterSlaveModeEvents();
				}

				if (args.Data == OperatingMode.APSlave)
				{
					 RegisterSlaveModeEvents();
				}

				UpdateInternalDeviceConnectionService(args.OldData, args.Data);
		  }

		  private void UpdateInternalDeviceConnectionService(OperatingMode old, OperatingMode @new)
		  {
				// Clearing through the facade's setter detaches the handlers from the outgoing
				// inner service.
				if (old != @new)
				{
	                _deviceConnectionService.InternalDeviceConnectionService = null;
				}

				// A new master instance is created on every call in APMaster mode, even when the
				// old and new modes are equal.
				if (@new == OperatingMode.APMaster)
				{
					 if (_ipConnectionService == null)
					 {
						  _ipConnectionService = _serviceProvider.Value.GetFirstMatchingServiceAsync<IIpConnectionService>().ResultEx();
					 }

					 // The lambda reads the field when the lazy value is requested, not when the
					 // instance is constructed.
					 ApMasterDeviceConnectionService apMasterDeviceConnectionService = new ApMasterDeviceConnectionService(new LazyRequest<IIpConnectionService>(() => _ipConnectionService), _componentManager, _onlineModeManager);
					 _deviceConnectionService.InternalDeviceConnectionService = apMasterDeviceConnectionService;

					 _resolveNeeds(_deviceConnectionService.InternalDeviceConnectionService);
				}
				else if (@new == OperatingMode.APSlave)
				{
					 // A slave instance is created only when none is installed; after a mode
					 // change the facade was cleared above, so a new one is always built then.
					 if (_deviceConnectionService.InternalDeviceConnectionService == null)
					 {
						  _deviceConnectionService.InternalDeviceConnectionService = new ApSlaveDeviceConnectionService(_onlineModeManager);
						  _resolveNeeds(_deviceConnectionService.InternalDeviceConnectionService);
					 }

					 // Without an AP master component the slave stays unlinked until
					 // OnApMasterChanged supplies one.
					 if (_apMasterManager?.Value?.ApMasterEngineeringComponent?.Component != null)
					 {
						  // The service is looked up by the master component's Id and must also
						  // implement IDeviceConnectionService3, otherwise an exception is thrown.
						  var provider = _serviceProvider.Value.GetServiceAsync<IDeviceConnectionService>(_apMasterManager.Value.ApMasterEngineeringComponent.Component.Id).ResultEx() as IDeviceConnectionService3;
						  if (provider == null)
						  {
								throw new Exception("AP master component needs to provide IDeviceConnectionService3");
						  }

						  ((ApSlaveDeviceConnectionService)_deviceConnectionService.InternalDeviceConnectionService).ApMasterDeviceConnectionService = provider;
					 }
				}
				else
				{
					 // Any other mode, including Undefined, throws.
					 throw new Exception("Internal implementation fault.");
				}

				if(_deviceConnectionService.InternalDeviceConnectionService!=null)
				{
				_deviceConnectionService.InternalDeviceConnectionService.Logging = Logging;
				}
		  }

		  protected override void DisposeManaged()
		  {
				base.DisposeManaged();

				// Disconnect is requested only when State2 differs from its default value, and the
				// returned task is not awaited.
				if (_deviceConnectionService != null && _deviceConnectionService.State2 != default(ConnectionState2))
				{
					 _deviceConnectionService.DisconnectAsync();
				}

				// Slave-mode messages are deregistered whatever the current mode is.
				UnregisterSlaveModeEvents();

				_messenger?.Value.Deregister<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);
		  }

		  public IMessenger Messenger { get; set; }
	 }
}
