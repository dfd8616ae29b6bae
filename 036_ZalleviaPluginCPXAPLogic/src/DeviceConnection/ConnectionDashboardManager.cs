/*
 * Decides whether the connection dashboard is passive and broadcasts that as an
 * IsConnectionDashboardPassiveChanged message. Its inputs are operating mode changes, changes of
 * the master engineering component, and Notify events on the served component that carry a
 * SetConnectionDashboardState notification. It also answers passive-state requests. A state set
 * explicitly by such a notification takes precedence over the rule derived from operating mode and
 * master presence. When the master changes in APMaster mode, it fetches the master's
 * IDeviceConnectionService. Messages are ignored until Initialize has run, and DisposeManaged
 * removes the Notify handler that Initialize added.
 */
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;

using Zallevia.Commissioning.Common.Interfaces.Messenger;
using static Zallevia.Commissioning.PlugIn.ComponentData.Shared.Component.Notification.Request.ConnectionDashboard;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.ToolSuite.SDK.Threading;

using System;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Logic.DeviceConnection
{
    /// <summary>
    /// The <see cref="ConnectionDashboardManager"/> is responsible for coordinating the current connection dashboard and the
    /// operating mode.
    /// </summary>
    public class ConnectionDashboardManager : DisposableBase, INeedMessenger, INeedDeviceConnectionServiceManager,
        INeedApMasterComponentManager, INeedOperatingModeManager, INeedComponentManager, INeedServiceProvider
    {
        /// <summary>
        /// Filled by UpdateApMasterDeviceConnectionService, which throws if it is already set. It
        /// is nulled in OnApMasterChanged when the master's id changes.
        /// </summary>
        private IDeviceConnectionService _apMasterDeviceConnectionService;
        private bool _isInitialized;
        private IMessenger _messenger;
        /// <summary>
        /// Null means the master has sent no explicit state, so IsConnectionDashboardPassive falls
        /// back to its derived rule.
        /// </summary>
        private bool? _isConnectionDashboardPassive;

        public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }

        public ILazyRequest<IComponentManager> ComponentManager { get; set; }

        public ILazyRequest<IDeviceConnectionServiceManager> DeviceConnectionServiceManager { get; set; }

        public ILazyRequest<Interfaces.Common.IServiceProvider> ServiceProvider { get; set; }

        public IMessenger Messenger
        {
            get { return _messenger; }
            set
            {
                // The old messenger is deregistered before the swap so it stops delivering to this
                // instance.
                if (_messenger != null)
                {
                    _messenger.Deregister<DataChangedMessageArgs<Interfaces.Common.OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);
                    _messenger.Deregister<DataChangedMessageArgs<IEngineeringComponent>>(
                        MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);
                    _messenger.DeregisterRequest<bool>(MessageTypes.IsConnectionDashboardPassiveRequest,
                        OnIsConnectionDashboardPassiveRequest);
                }

                _messenger = value;

                // The null-conditional calls mean that assigning null only deregisters.
                _messenger?.Register<DataChangedMessageArgs<Interfaces.Common.OperatingMode>>(MessageTypes.OperatingModeChanged,
                    OnOperatingModeChanged);
                _messenger?.Register<DataChangedMessageArgs<IEngineeringComponent>>(
                    MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);
                _messenger?.RegisterRequest<bool>(MessageTypes.IsConnectionDashboardPassiveRequest,
                    OnIsConnectionDashboardPassiveRequest);
            }
        }

        public ILazyRequest<IOperatingModeManager> OperatingModeManager { get; set; }

        /// <summary>
        /// Initializes the class. Must be called before usage.
        /// </summary>
        public bool Initialize()
        {
            // Repeated calls return true without registering the Notify handler again.
            if (_isInitialized)
            {
                return true;
            }

            // Initial sync: in APMaster mode with a master component, the mode logic runs with
            // onlyIfInitialized false, because _isInitialized is still false here and would
            // otherwise block it.
            if (OperatingModeManager.Value.Mode == Interfaces.Common.OperatingMode.APMaster)
            {
                if (IsConnectedToApMasterControlledApSystem())
                {
                    OnOperatingModeChanged(default(Interfaces.Common.OperatingMode), OperatingModeManager.Value.Mode, false);
                }
            }

            // Register notification event here to get notification for AP Master / AP Slave from CODESYS.
            EventHelper.AddHandler<IComponent, INotifyEventArgs>(
                ComponentManager.Value.ComponentDataService.Component.Notify, OnComponentNotification);

            // Set only after the handler is attached. Until then, message-driven calls with
            // onlyIfInitialized true are dropped.
            _isInitialized = true;
            return true;
        }

        private void OnIsConnectionDashboardPassiveRequest(object sender, RequestMessageArgs<bool> args)
        {
            // Answers with the current state; a null argument or null answer method is ignored.
            args?.AnswerMethod?.Invoke(IsConnectionDashboardPassive());
        }

        private void OnApMasterChanged(object sender, DataChangedMessageArgs<IEngineeringComponent> args)
        {
            // Unwraps the components from the engineering components, passing null for any side
            // that is missing.
            OnApMasterChanged(args.OldData?.Component, args.Data?.Component, true);
        }

        private void OnOperatingModeChanged(object sender, DataChangedMessageArgs<Interfaces.Common.OperatingMode> args)
        {
            OnOperatingModeChanged(args.OldData, args.Data, true);
        }

        /// <summary>
        /// Only a change to APMaster does anything, and old is unused. Because null is passed as
        /// the old master, a non-null master always counts as an identity change: the field is
        /// nulled and then fetched again.
        /// </summary>
        private void OnOperatingModeChanged(Interfaces.Common.OperatingMode old, Interfaces.Common.OperatingMode @new, bool onlyIfInitialized)
        {
            //If the operating mode changed then was a removal / creation of an AP master
            if (@new == Interfaces.Common.OperatingMode.APMaster)
            {
                OnApMasterChanged(null, ApMasterComponentManager.Value.ApMasterEngineeringComponent?.Component,
                    onlyIfInitialized);
            }
        }

        /// <summary>
        /// Looks up the service by the master's component id and takes the result of the async call
        /// via ResultEx.
        /// </summary>
        private void UpdateApMasterDeviceConnectionService(Guid apMasterComponentId)
        {
            if (_apMasterDeviceConnectionService != null)
            {
                // Should not be called in this case, but better make sure it gets noticed.
                throw new Exception("Internal implementation fault.");
            }
            _apMasterDeviceConnectionService =
                ServiceProvider.Value.GetServiceAsync<IDeviceConnectionService>(apMasterComponentId)
                    .ResultEx();
            // A master without the service is logged and then thrown as an error.
            if (_apMasterDeviceConnectionService == null)
            {
                string errMsg = $"Internal implementation fault. AP master component needs to provide {nameof(IDeviceConnectionService)}";
                Messenger.Logger.Error(errMsg);
                throw new Exception(errMsg);
            }
        }

        private void OnComponentNotification(object sender, INotifyEventArgs e)
        {
            // The notification name may appear anywhere in Parameters, but the argument is always
            // read from index 1. For example, the name followed by Active sets passive to false.
            if (e.Parameters.Contains(SetConnectionDashboardState.NotificationName))
            {
                // Reset first, so an invalid argument leaves null and the derived rule applies.
                _isConnectionDashboardPassive = null;

                // This throws before the try block, so the finally does not run and no message is
                // sent; the state stays null.
                if (e.Parameters.Length < 2)
                {
                    string errorMsg = "Master component did not provide enough information: " + SetConnectionDashboardState.NotificationName;
                    Messenger?.Logger?.Error(errorMsg);
                    throw new ArgumentException(errorMsg);
                }

                string arg = e.Parameters[1];

                try
                {
                    if (string.Equals(arg, SetConnectionDashboardState.Arguments.Active))
                    {
                        _isConnectionDashboardPassive = false;
                        return;
                    }

                    if (string.Equals(arg, SetConnectionDashboardState.Arguments.Passive))
                    {
                        // For Passive the message is sent here and sent again by the finally.
                        _isConnectionDashboardPassive = true;
                        NotifyConnectionDashboardPassiveChanged(_isConnectionDashboardPassive.Value);
                        return;
                    }

                    string errorMsg = "Master component provided invalid argument value: " + arg + " (" +
                                      SetConnectionDashboardState.NotificationName + ")";
                    Messenger?.Logger?.Error(errorMsg);
                    throw new ArgumentException(errorMsg);
                }
                finally
                {
                    // Runs on both returns and on the throw. Subscribers get false for Active,
                    // true for Passive, and the derived rule for an invalid value.
                    NotifyConnectionDashboardPassiveChanged(IsConnectionDashboardPassive());
                }
            }
        }

        private void OnApMasterChanged(IComponent old, IComponent @new, bool onlyIfInitialized)
        {
            // Message-driven calls are ignored before Initialize; the initial sync passes false to
            // get through.
            if (onlyIfInitialized && !_isInitialized)
            {
                return;
            }

            // When the new master is the component this manager serves, the stored service is left
            // untouched.
            if (!Equals(ComponentManager.Value.ComponentDataService.Component.Id, @new?.Id))
            {
                // The service is dropped only when the master's identity changes; old and new both
                // null keep it.
                if (!Equals(old?.Id, @new?.Id))
                {
                    _apMasterDeviceConnectionService = null;
                }

                // In case we are AP Slave (i.e., the AP master exists and the AP master id is set) and also
                // do not have any active AP master dltcom channel we try to establish on again.
                if (OperatingModeManager.Value.Mode == Interfaces.Common.OperatingMode.APMaster && @new != null)
                {
                    // The service is fetched only in APMaster mode and only when a new master
                    // exists.
                    UpdateApMasterDeviceConnectionService(@new.Id);
                }
            }

            // Sent on every call that passes the initialization check, including the case where
            // the master is the served component.
            NotifyConnectionDashboardPassiveChanged(IsConnectionDashboardPassive());
        }

        /// <inheritdoc/>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Detaches the handler that Initialize attached to the same component's Notify event.
            EventHelper.RemoveHandler<IComponent, INotifyEventArgs>(
                ComponentManager.Value.ComponentDataService.Component.Notify, OnComponentNotification);
        }

        /// <summary>
        /// Returns the result if we are connected to AP master
        /// </summary>
        /// <returns>
        /// true if it is connected to AP Master
        /// </returns>
        private bool IsConnectedToApMasterControlledApSystem()
        {
            // True as soon as a master engineering component with a component exists; no
            // connection state is checked.
            return ApMasterComponentManager.Value.ApMasterEngineeringComponent?.Component != null;
        }

        private bool IsConnectionDashboardPassive()
        {
            // An explicit state from the master's notification takes precedence over the derived
            // rule.
            if (_isConnectionDashboardPassive.HasValue)
            {
                return _isConnectionDashboardPassive.Value;
            }

            // Derived rule: the dashboard is passive unless the mode is APSlave or a master
            // component exists. For example, APMaster mode without a master gives true, and
            // APSlave gives false.
            return OperatingModeManager.Value.Mode != Interfaces.Common.OperatingMode.APSlave &&
                   !IsConnectedToApMasterControlledApSystem();
        }

        private void NotifyConnectionDashboardPassiveChanged(bool isPassive)
        {
            // The message is sent with this instance as sender and the bool as its payload.
            Messenger.Send(MessageTypes.IsConnectionDashboardPassiveChanged, this,
                new DataMessageArgs<bool>(isPassive));
        }
    }
}
