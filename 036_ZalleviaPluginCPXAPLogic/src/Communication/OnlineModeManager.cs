/*
 * Tracks whether the AP system is online and answers messenger requests about it, with behaviour
 * that depends on the operating mode. In master mode it answers the component's online-state
 * notification using the connection state it gets from a messenger request. In slave mode it reads
 * online-state changes that the master component sends and passes only real transitions to
 * OnApSystemOnlineStateChanged. Initialize must run first: it attaches the handler for the current
 * mode and registers the messenger handlers. OnOperatingModeChanged later swaps the attached
 * handler when the mode changes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Zallevia.Commissioning.Common.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Logic.Helper;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    public partial class OnlineModeManager : DisposableBase, IOnlineModeManager, IManager, INeedMessenger, IDisposable,
        INeedOnlineDeviceManager, INeedDeviceComponentConfigurationManager, INeedComponentManager, INeedServiceProvider,
        INeedPluginTypeManager, INeedOperatingModeManager, INeedHostDialogService, INeedApMasterComponentManager,
        INeedEngineeringProductDataProvider
    {
        #region fields / properties

        private readonly ILazyRequest<IApDataModelManager> _dataModelManager;
        private readonly ILazyRequest<IApDeviceDescriptionProxy> _apDeviceDescriptionProxy;
        private readonly ILazyRequest<AsyncJobServerImpl<object>> _asyncJobServer;
        /// <summary>
        /// Set at the end of Initialize so that repeated calls do not register the same handlers
        /// twice.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// SlaveOnApSystemOnlineStateChanged compares against this to drop repeated states, and
        /// GetIsConfigurationLocked treats a true value as locked without asking for the connection
        /// state.
        /// </summary>
        private bool _isApSystemOnline;
        private AwaitableJob<object> _updateParametersJob;

        /// <summary>
        /// The process-data query reads this property through a lambda each time it needs a token,
        /// so it picks up the current token rather than one captured when the query was built.
        /// </summary>
        public CancellationTokenSource DeviceCommunicationCancellationTokenSource { get; private set; } = new CancellationTokenSource();

        private ApSystemSupportsProcessDataQuery _apSystemSupportsProcessDataQuery;
        private ApSystemSupportsProcessDataQuery ApSystemSupportsProcessDataQuery
        {
            get
            {
                // The query is created on first access and then cached, so the logger it holds is
                // whatever Messenger?.Logger returned at that moment.
                return _apSystemSupportsProcessDataQuery ??= new ApSystemSupportsProcessDataQuery(DeviceComponentConfigurationManager.Value, OnlineDeviceManager.Value, Messenger?.Logger, () => DeviceCommunicationCancellationTokenSource.Token);
            }
        }

        private readonly object _lockOnlineParameterUpdateLock = new object();
        private readonly List<IParameterAddress> _ignoredParameterOnlineValueChanges;
        private readonly int _updateParametersIntervalInMillis = 2000;
        /// <summary>
        /// Stays null until scan data is stored; OnScannedApTopologyRequest answers (null, null) in
        /// that case.
        /// </summary>
        private (ApTopology Topology, byte[] Interfaces)? _apTopologyScanData;
        private readonly ConcurrentDictionary<Tuple<IApDevice, IOnlineDevice>, IReadOnlyList<IParameter>> _cyclicParameterUpdateMap;

        #endregion

        public OnlineModeManager(
            ILazyRequest<IApDataModelManager> dataModelManager,
            ILazyRequest<IApDeviceDescriptionProxy> apDeviceDescriptionProxy,
            ILazyRequest<AsyncJobServerImpl<object>> asyncJobServer)
        {
            // Every dependency is required, and a null argument fails at construction rather than
            // on first use.
            _dataModelManager = dataModelManager ?? throw new ArgumentNullException(nameof(dataModelManager));
            _apDeviceDescriptionProxy = apDeviceDescriptionProxy ?? throw new ArgumentNullException(nameof(apDeviceDescriptionProxy));
            _asyncJobServer = asyncJobServer ?? throw new ArgumentNullException(nameof(asyncJobServer));
            _ignoredParameterOnlineValueChanges = new List<IParameterAddress>();
            _cyclicParameterUpdateMap = new ConcurrentDictionary<Tuple<IApDevice, IOnlineDevice>, IReadOnlyList<IParameter>>();
        }

        #region API methods

        public void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }

            // Only the handler for the mode in effect now is attached; any other mode attaches
            // neither until OnOperatingModeChanged runs.
            if (OperatingModeManager.Value.Mode == OperatingMode.APMaster)
            {
                EventHelper.AddHandler<IComponent, INotifyEventArgs>(ComponentManager.Value.ComponentDataService.Component.Notify, OnApMasterNotification);
            }
            else if (OperatingModeManager.Value.Mode == OperatingMode.APSlave)
            {
                EventHelper.AddHandler<IComponent, INotifyEventArgs>(ComponentManager.Value.ComponentDataService.Component.Notify, OnApSlaveNotification);
            }

            // With no Messenger nothing is registered here, but the manager is still marked
            // initialized.
            Messenger?.Register<DataChangedMessageArgs<Zallevia.Connection.Contract.DeviceConnection.ConnectionState2>>(MessageTypes.ConnectionStateChanged, OnConnectionStateChanged);
            Messenger?.RegisterRequest<bool>(MessageTypes.IsApSystemOnlineRequest, OnIsApSystemOnlineRequest);
            Messenger?.RegisterRequest<(ApTopology Topology, byte[] Interfaces)>(MessageTypes.ScannedApTopologyRequest, OnScannedApTopologyRequest);
            Messenger?.RegisterRequest<bool>(MessageTypes.ApSystemSupportsProcessDataRequest, OnApSystemSupportsProcessDataRequest);
            Messenger?.Register<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);

            _isInitialized = true;
        }

        /// <summary>
        /// Detaches by the old mode and then attaches by the new one, so at most one component
        /// handler stays attached. For example, APMaster to APSlave removes OnApMasterNotification
        /// and adds OnApSlaveNotification.
        /// </summary>
        private void OnOperatingModeChanged(object sender, DataChangedMessageArgs<OperatingMode> args)
        {
            var component = ComponentManager.Value.ComponentDataService.Component;

            if (args.OldData == OperatingMode.APMaster)
            {
                EventHelper.RemoveHandler<IComponent, INotifyEventArgs>(component.Notify, OnApMasterNotification);
            }
            else if (args.OldData == OperatingMode.APSlave)
            {
                EventHelper.RemoveHandler<IComponent, INotifyEventArgs>(component.Notify, OnApSlaveNotification);
            }

            if (args.Data == OperatingMode.APMaster)
            {
                EventHelper.AddHandler<IComponent, INotifyEventArgs>(component.Notify, OnApMasterNotification);
            }
            else if (args.Data == OperatingMode.APSlave)
            {
                EventHelper.AddHandler<IComponent, INotifyEventArgs>(component.Notify, OnApSlaveNotification);
            }
        }

        private void OnApSystemSupportsProcessDataRequest(object sender, RequestMessageArgs<bool> args)
        {
            var masterComponent = ApMasterComponentManager.Value.ApMasterEngineeringComponent;
            // Answers with the master parameter set's flag for whether reading process data is
            // supported.
            args?.AnswerMethod?.Invoke(masterComponent.ParameterSet.GetSupportsReadingOfProcessData());
        }

        private void OnScannedApTopologyRequest(object sender, RequestMessageArgs<(ApTopology Topology, byte[] Interfaces)> args)
        {
            // Answers with a pair of nulls while no scan result has been stored.
            args?.AnswerMethod(_apTopologyScanData ?? (null,null));
        }

        /// <summary>
        /// The lock is on if the system is flagged online. Otherwise it uses the given state or
        /// asks the messenger for one. If no answer sets it, currentState stays null, which is not
        /// equal to Disconnected, so the result is locked.
        /// </summary>
        private bool GetIsConfigurationLocked(ConnectionState2? currentState = null)
        {
            if (_isApSystemOnline)
            {
                return true;
            }

            if (!currentState.HasValue)
            {
                // The answer comes back through the callback, and currentState is read right after
                // SendRequest, so this relies on the request being answered synchronously.
                Messenger?.SendRequest(
                    MessageTypes.ConnectionStateRequest,
                    this,
                    new RequestMessageArgs<ConnectionState2>(state =>
                    {
                        currentState = state;
                    }));
            }
            return currentState != ConnectionState2.Disconnected;
        }

        private bool GetIsOnline()
        {
            if (OperatingModeManager.Value.Mode == OperatingMode.APMaster)
            {
                // Defaults to Disconnected so that a missing answer yields offline.
                var connectionState = ConnectionState2.Disconnected;
                Messenger?.SendRequest(
                    MessageTypes.ConnectionStateRequest,
                    this,
                    new RequestMessageArgs<ConnectionState2>(state =>
                    {
                        connectionState = state;
                    }));
                // Only Connected counts as online; every other state returns false.
                return (connectionState == ConnectionState2.Connected);
            }

            if (OperatingModeManager.Value.Mode == OperatingMode.APSlave)
            {
                var masterComponent = ApMasterComponentManager.Value.ApMasterEngineeringComponent?.Component;
                if (masterComponent == null)
                {
                    return false;
                }

                // In master mode, OnApMasterNotification answers this notification with a single
                // IsOnline or IsOffline result, so anything other than exactly one result is
                // treated as an error.
                var arguments = masterComponent.RaiseNotify(Commissioning.PlugIn.ComponentData.Shared.Component.Notification.ApSystem.ApSystemOnlineStateRequest);
                if (arguments.Length != 1)
                {
                    string message =
                        $"AP master component did not provide needed information: {Commissioning.PlugIn.ComponentData.Shared.Component.Notification.ApSystem.ApSystemOnlineStateRequest}";
                    Messenger?.Logger?.Error(message);
                    throw new ArgumentException(message);
                }

                var onlineState = arguments[0];
                if (!TryParseApSystemOnlineState(onlineState, out var isOnline))
                {
                    string message = $"AP master component provided invalid argument value: {onlineState} (States)";                    
                    Messenger?.Logger?.Error(message);
                    throw new ArgumentException(message);
                }
                return isOnline;
            }
            // Any mode other than APMaster or APSlave counts as offline.
            return false;

        }

        private void OnIsApSystemOnlineRequest(object sender, RequestMessageArgs<bool> args)
        {
            // Computes the state afresh for each request rather than answering from
            // _isApSystemOnline.
            args.AnswerMethod(GetIsOnline());
        }

        private void OnApMasterNotification(object sender, INotifyEventArgs e)
        {
            // Only the online-state request is answered; all other notifications pass through
            // without a result.
            if (e.Parameters.Contains(Commissioning.PlugIn.ComponentData.Shared.Component.Notification.ApSystem.ApSystemOnlineStateRequest))
            {
                // Starts as Disconnected so that, without an answer, the master reports IsOffline.
                ConnectionState2 currentState = ConnectionState2.Disconnected;
                Messenger.SendRequest(
                    MessageTypes.ConnectionStateRequest,
                    this,
                    new RequestMessageArgs<ConnectionState2>(state => { currentState = state; }));
                if (currentState == ConnectionState2.Connected)
                {
                    e.AddResult(Commissioning.PlugIn.ComponentData.Shared.Component.Notification.ApSystem.States.IsOnline);
                }
                else
                {
                    e.AddResult(Commissioning.PlugIn.ComponentData.Shared.Component.Notification.ApSystem.States.IsOffline);
                }
            }
        }


        private void OnApSlaveNotification(object sender, INotifyEventArgs e)
        {
            if (e.Parameters.Contains(Commissioning.PlugIn.ComponentData.Shared.Component.Notification.ApSystem.ApSystemOnlineStateChanged))
            {
                // The change notification must carry two parameters: the notification name, and
                // the state string at index 1.
                if (e.Parameters.Length != 2)
                {
                    string message =
                        $"AP master component did not provide needed information: {Commissioning.PlugIn.ComponentData.Shared.Component.Notification.ApSystem.ApSystemOnlineStateChanged}";
                    Messenger?.Logger?.Error(message);
                    throw new ArgumentException(message);
                }
                var onlineState = e.Parameters[1];
                SlaveOnApSystemOnlineStateChanged(onlineState);
            }
        }

        /// <summary>
        /// Recognises only the IsOnline and IsOffline strings. Any other value, including null,
        /// returns false and leaves isOnline false.
        /// </summary>
        private static bool TryParseApSystemOnlineState(string onlineState, out bool isOnline)
        {
            isOnline = false;
            if (string.Equals(onlineState, Commissioning.PlugIn.ComponentData.Shared.Component.Notification.ApSystem.States.IsOnline))
            {
                isOnline = true;
                return true;
            }
            if (string.Equals(onlineState, Commissioning.PlugIn.ComponentData.Shared.Component.Notification.ApSystem.States.IsOffline))
            {
                isOnline = false;
                return true;
            }
            return false;
        }

        private void SlaveOnApSystemOnlineStateChanged(string onlineState)
        {
            // An unrecognised state string is logged and thrown rather than being treated as
            // offline.
            var success = TryParseApSystemOnlineState(onlineState, out var isOnline);
            if (!success)
            {
                string message = $"AP master component provided invalid argument value: {onlineState} (States)";
                Messenger?.Logger?.Error(message);
                throw new ArgumentException(message);
            }

            // An unchanged state is ignored, so OnApSystemOnlineStateChanged runs only on a
            // transition. For example, with the flag false, an IsOffline notification returns
            // here.
            if (_isApSystemOnline == isOnline)
            {
                return;
            }
            OnApSystemOnlineStateChanged(isOnline);
        }

        #endregion
    }
}
