/*
 * Keeps a status override on each AP slave component so the topology editor can show its online
 * diagnosis or force-mode state, and does this only while the operating mode is APMaster.
 * Messenger messages drive all of it: an online message builds one handler per slave, system-state
 * updates set each handler to the most severe diagnosis, and force-mode and direct requests
 * overwrite single handlers. Each handler caches its override and writes it into the component's
 * parameter set. The handler list is shared state, changed under one write lock. Initialize must
 * run before the Messenger setter will subscribe anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Methods.AP.Diagnosis;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Localization;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System
{
    /// <summary>
    ///     This class manages the status overrides of the plugin UIComponent of the CPX-AP system and its AP slave plugin
    ///     UIComponents.
    ///     You can use it to show device specific overrides in the TopologyEditor.
    /// </summary>
    internal class SystemDeviceStatusOverrideManager : DisposableBase, INeedMessenger, INeedComponentManager, INeedOperatingModeManager
    {
        /// <summary>
        /// Force mode falls back to this status when it ends.
        /// </summary>
        private static readonly int DefaultOverrideStatusWhenOnline = ParameterValue.OverrideNotificationStatus.Info;
        /// <summary>
        /// Static field initializers run in textual order, so this line must stay below
        /// DefaultOverrideStatusWhenOnline or it would read that field before it is set.
        /// </summary>
        private static readonly string DefaultOverrideStatusMessageWhenOnline = GetStatusOverrideMessage(DefaultOverrideStatusWhenOnline);
        /// <summary>
        /// Only the write lock is taken. The lock is not recursive, so a method that holds it must
        /// not call another method that enters it; UpdateApSlaveComponentsData and CleanUp take no
        /// lock and rely on their callers for that.
        /// </summary>
        private readonly ReaderWriterLockSlim _statusOverridesUpdateLock = new ReaderWriterLockSlim();
        /// <summary>
        /// Null means no slaves are tracked. The field stays null until the first online update and
        /// is set back to null by CleanUp, and every reader checks for null first.
        /// </summary>
        private List<ComponentStatusOverrideHandler> _apSlaveComponentsStatusOverrideHandler;

        private bool _isInitialized;

        /// <summary>
        /// Set only by OnIsApSystemOnlineChanged. Initialize reads it to decide whether to build
        /// handlers at once.
        /// </summary>
        private bool _isApSystemOnline;

        private IMessenger _messenger;

        public ILazyRequest<IComponentManager> ComponentManager { get; set; }

        public IMessenger Messenger
        {
            get => _messenger;
            // Moves all subscriptions from the old messenger to the new one. Before Initialize it
            // only stores the value, because Initialize does the registration later.
            set
            {
                // Assigning the same instance again returns here, so no second subscription is
                // added.
                if (_messenger == value)
                {
                    return;
                }

                if (_messenger != null)
                {
                    _messenger.Deregister<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged,
                        OnOperatingModeChanged);
                    DeregisterMessengerEvents();
                }

                _messenger = value;

                if (_messenger != null && _isInitialized)
                {
                    _messenger.Register<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged,
                        OnOperatingModeChanged);

                    // This reads OperatingModeManager.Value, so that property must be set before a
                    // messenger is assigned after initialization.
                    if (OperatingModeManager.Value.Mode == OperatingMode.APMaster)
                    {
                        RegisterMessengerEvents();
                    }
                }
            }
        }
        
        public ILazyRequest<IOperatingModeManager> OperatingModeManager { get; set; }

        /// <summary>
        /// Removes every subscription and then clears all overrides, which removes the override
        /// parameters from each tracked component.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            Messenger?.Deregister<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged,
                OnOperatingModeChanged);
            DeregisterMessengerEvents();

            CleanUp();
        }

        /// <summary>
        /// Deregistering first means that repeated calls, from OnOperatingModeChanged and from
        /// OnIsApSystemOnlineChanged, leave only one subscription for each message.
        /// </summary>
        private void RegisterMessengerEvents()
        {
            DeregisterMessengerEvents();

            Messenger?.Register<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged,
                OnIsApSystemOnlineChanged);

            RegisterOnlineStateDependentMessengerEvents();
        }

        private void DeregisterMessengerEvents()
        {
            Messenger?.Deregister<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged,
                OnIsApSystemOnlineChanged);
            
            DeregisterOnlineStateDependentMessengerEvents();
        }

        /// <summary>
        /// Uses the same deregister-then-register pattern, so calling it more than once never
        /// subscribes a handler twice.
        /// </summary>
        private void RegisterOnlineStateDependentMessengerEvents()
        {
            DeregisterOnlineStateDependentMessengerEvents();
            
            Messenger?.Register<DataMessageArgs<ISystemState>>(MessageTypes.SystemStateDataUpdated, OnSystemStateDataUpdated);
            Messenger?.Register<DataMessageArgs<(IComponent component, bool isForceModeActive)>>(MessageTypes.SetForceModeStatusOverride, OnSetForceModeStatusOverride);
            Messenger?.Register<DataMessageArgs<(IComponent component, int? statusOverride, string statusOverrideMessage)>>(
                MessageTypes.RequestSetStatusOverride,
                OnRequestSetStatusOverride);
        }
        
        private void DeregisterOnlineStateDependentMessengerEvents()
        {
            Messenger?.Deregister<DataMessageArgs<ISystemState>>(MessageTypes.SystemStateDataUpdated, OnSystemStateDataUpdated);
            Messenger?.Deregister<DataMessageArgs<(IComponent component, bool isForceModeActive)>>(MessageTypes.SetForceModeStatusOverride, OnSetForceModeStatusOverride);
            Messenger?.Deregister<DataMessageArgs<(IComponent component, int? statusOverride, string statusOverrideMessage)>>(
                MessageTypes.RequestSetStatusOverride,
                OnRequestSetStatusOverride);
        }

        /// <summary>
        /// Turning force mode on sets Warning with the force-mode text, unless a Warning or Error
        /// is already showing. For example, a slave at Error keeps Error and its message, and a
        /// slave at Info becomes Warning. Turning it off resets to the Info default, but only while
        /// the force-mode text is the one shown.
        /// </summary>
        private void OnSetForceModeStatusOverride(object sender,
            DataMessageArgs<(IComponent component, bool isForceModeActive)> args)
        {
            // A component with no handler, which includes every component while the list is null,
            // is ignored.
            var handler = _apSlaveComponentsStatusOverrideHandler?.FirstOrDefault(x =>
                x.ComponentId == args.Data.component.Id);

            if (handler == null)
            {
                return;
            }
            
            _statusOverridesUpdateLock.EnterWriteLock();

            try
            {
                if (args.Data.isForceModeActive)
                {
                    if (IsForceModeStatusOverrideActive(handler))
                    {
                        // Returning inside the try still releases the lock through the finally
                        // block.
                        return;
                    }

                    if (!handler.IsStatusOverrideActive || (handler.StatusOverride.Value != ParameterValue.OverrideNotificationStatus.Warning &&
                                                            handler.StatusOverride.Value != ParameterValue.OverrideNotificationStatus.Error))
                    {
                        handler.SetStatusOverride(
                            ParameterValue.OverrideNotificationStatus.Warning,
                            LocalizedTexts.CPX_AP_ForceModeActiveText);
                    }
                }
                else
                {
                    if (IsForceModeStatusOverrideActive(handler))
                    {
                        handler.SetStatusOverride(
                            DefaultOverrideStatusWhenOnline,
                            DefaultOverrideStatusMessageWhenOnline);
                    }
                }
            }
            finally
            {
                _statusOverridesUpdateLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// The requested status and message go to the handler unchanged. A null or zero status
        /// removes both override parameters from the component.
        /// </summary>
        private void OnRequestSetStatusOverride(object sender,
            DataMessageArgs<(IComponent component, int? statusOverride, string statusOverrideMessage)> args)
        {
            var handler = _apSlaveComponentsStatusOverrideHandler?.FirstOrDefault(x =>
                x.ComponentId == args.Data.component.Id);

            // The lookup happens outside the lock; the list update below takes the lock.
            if (handler == null)
            {
                // It could be possible that the live check of the online state resulted in new slave components
                // which then are not tracked yet in this method
                // so we need to update the ap slave components for which the statues overrides are managed
                _statusOverridesUpdateLock.EnterWriteLock();

                try
                {
                    // Re-reading the slave list adds handlers for slaves that connected after the
                    // last update, and the lookup is then tried again once.
                    UpdateApSlaveComponentsData();
                    handler = _apSlaveComponentsStatusOverrideHandler?.FirstOrDefault(x =>
                        x.ComponentId == args.Data.component.Id);
                }
                finally
                {
                    _statusOverridesUpdateLock.ExitWriteLock();
                }
                
                if (handler == null)
                {
                    return;
                }
            }
            
            _statusOverridesUpdateLock.EnterWriteLock();

            try
            {
                handler.SetStatusOverride(args.Data.statusOverride, args.Data.statusOverrideMessage);
            }
            finally
            {
                _statusOverridesUpdateLock.ExitWriteLock();
            }
        }

        private void OnIsApSystemOnlineChanged(object sender, DataMessageArgs<bool> args)
        {
            // Written outside the lock.
            _isApSystemOnline = args.Data;

            // Going online builds handlers under the lock and then re-subscribes. Going offline
            // clears every override and drops the list. The state-dependent subscriptions stay
            // registered while offline, but updates do nothing then because the list is null.
            if (_isApSystemOnline)
            {
                _statusOverridesUpdateLock.EnterWriteLock();

                try
                {
                    UpdateApSlaveComponentsData();
                }
                finally
                {
                    _statusOverridesUpdateLock.ExitWriteLock();
                }

                // RegisterMessengerEvents will deactivate the event for IsApSystemOnlineChanged, means to prevent that this
                // method is executed twice when state changes
                RegisterMessengerEvents();
            }
            else
            {
                _statusOverridesUpdateLock.EnterWriteLock();

                try
                {
                    CleanUp();
                }
                finally
                {
                    _statusOverridesUpdateLock.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Each override is cleared, which removes its parameters, and each ParametersChanged
        /// subscription is removed before the list is dropped, so later parameter changes no longer
        /// reach OnApSlaveParameterSetChanged. The caller decides whether the lock is held.
        /// </summary>
        private void CleanUp()
        {
            if (_apSlaveComponentsStatusOverrideHandler != null)
            {
                foreach (var componentStatusOverrideHandler in _apSlaveComponentsStatusOverrideHandler)
                {
                    componentStatusOverrideHandler.ClearStatusOverride();
                    EventHelper.RemoveHandler(componentStatusOverrideHandler.ComponentParameterSet.ParametersChanged,
                        OnApSlaveParameterSetChanged);
                }

                _apSlaveComponentsStatusOverrideHandler.Clear();
                _apSlaveComponentsStatusOverrideHandler = null;
            }
        }

        private void OnSystemStateDataUpdated(object sender, DataMessageArgs<ISystemState> args)
        {
            UpdateDeviceStatusOverrides(args.Data);
        }

        /// <summary>
        /// For each handler, finds that component's device data, takes its most severe diagnosis
        /// and maps it to an override. An active force-mode override is kept unless the diagnosis
        /// reaches Warning or higher. For example, force mode with an Info diagnosis is left alone,
        /// while an Error diagnosis replaces it with Error and the "connected with errors" text.
        /// </summary>
        private void UpdateDeviceStatusOverrides(ISystemState systemState)
        {
            _statusOverridesUpdateLock.EnterWriteLock();

            try
            {
                if (_apSlaveComponentsStatusOverrideHandler == null || systemState == null)
                {
                    return;
                }

                foreach (var handler in _apSlaveComponentsStatusOverrideHandler)
                {
                    // When no entry matches, FirstOrDefault returns a default pair whose Value is
                    // null, and the null check below treats that as no data.
                    var diagStatusData = systemState.SystemStateData.FirstOrDefault(x => x.Key.Id == handler.ComponentId)
                        .Value;
                    var statusOverride = GetOverrideNotificationStatus(
                        GetMostSevereDiagnosisStatus(diagStatusData));
                    var forceModeActive = IsForceModeStatusOverrideActive(handler);

                    if (!forceModeActive || statusOverride >= ParameterValue.OverrideNotificationStatus.Warning)
                    {
                        // Missing data, empty data or a NoOverride mapping all become Info, so a
                        // connected slave always shows some status.
                        if (diagStatusData == null || !diagStatusData.Any() ||
                            statusOverride == ParameterValue.OverrideNotificationStatus.NoOverride)
                        {
                            // At least show it in the topology editor that online data exists, but there is no error found or
                            // that the data has not been updated yet
                            statusOverride = ParameterValue.OverrideNotificationStatus.Info;
                        }

                        handler.SetStatusOverride(statusOverride,
                            GetStatusOverrideMessage(statusOverride));
                    }
                }
            }
            finally
            {
                _statusOverridesUpdateLock.ExitWriteLock();
            }
        }
        
        /// <summary>
        /// NoOverride and Info share the "connected" text, and any other value gives an empty
        /// string.
        /// </summary>
        private static string GetStatusOverrideMessage(int statusOverrideValue)
        {
            switch (statusOverrideValue)
            {
                case ParameterValue.OverrideNotificationStatus.NoOverride:
                case ParameterValue.OverrideNotificationStatus.Info:
                    return LocalizedTexts.TopologyEditorStatusOverrideMessage_OnlineStatusConnected;
                case ParameterValue.OverrideNotificationStatus.Warning:
                    return LocalizedTexts.TopologyEditorStatusOverrideMessage_OnlineStatusConnectedWithWarnings;
                case ParameterValue.OverrideNotificationStatus.Error:
                    return LocalizedTexts.TopologyEditorStatusOverrideMessage_OnlineStatusConnectedWithErrors;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Maintenance is shown as Info. Undefined and any unlisted status map to NoOverride.
        /// </summary>
        private static int GetOverrideNotificationStatus(ApDiagnosisStatus status)
        {
            switch (status)
            {
                case ApDiagnosisStatus.Maintenance:
                case ApDiagnosisStatus.Info:
                    return ParameterValue.OverrideNotificationStatus.Info;
                case ApDiagnosisStatus.Warning:
                    return ParameterValue.OverrideNotificationStatus.Warning;
                case ApDiagnosisStatus.Error:
                    return ParameterValue.OverrideNotificationStatus.Error;
                default:
                    return ParameterValue.OverrideNotificationStatus.NoOverride;
            }
        }

        /// <summary>
        /// The checks run from most to least severe and return the first status found. For example,
        /// statuses [Info, Warning] give Warning. Null or empty data, or data with only other
        /// statuses, gives Undefined.
        /// </summary>
        private static ApDiagnosisStatus GetMostSevereDiagnosisStatus(IReadOnlyList<ISystemStateDeviceData> data)
        {
            if (data == null)
            {
                return ApDiagnosisStatus.Undefined;
            }

            if (data.Any(x => x.Status == ApDiagnosisStatus.Error))
            {
                return ApDiagnosisStatus.Error;
            }

            if (data.Any(x => x.Status == ApDiagnosisStatus.Warning))
            {
                return ApDiagnosisStatus.Warning;
            }

            if (data.Any(x => x.Status == ApDiagnosisStatus.Info || x.Status == ApDiagnosisStatus.Maintenance))
            {
                return ApDiagnosisStatus.Info;
            }

            return ApDiagnosisStatus.Undefined;
        }

        /// <summary>
        /// Gets the components on the system component's AP connection and keeps only those where
        /// IsInitialized() is false. ToList makes a snapshot, so the caller's loop is not affected
        /// by later changes.
        /// </summary>
        private IEnumerable<IComponent> GetApSlaveComponents()
        {
            var systemComponent = ComponentManager.Value.ComponentDataService.Component;
            return ComponentManager.Value.GetNetworkComponents(systemComponent.Id, Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.ApConnectionTypeId, false)
                .Where(x => !x.IsInitialized())
                .ToList();
        }

        /// <summary>
        /// Only adds handlers for slaves not yet tracked and never removes any. Each new handler
        /// subscribes to its parameter set's ParametersChanged. Callers must hold the write lock.
        /// </summary>
        private void UpdateApSlaveComponentsData()
        {
            if (_apSlaveComponentsStatusOverrideHandler == null)
            {
                _apSlaveComponentsStatusOverrideHandler = new List<ComponentStatusOverrideHandler>();
            }

            foreach (var apSlaveComp in GetApSlaveComponents())
            {
                var handler =
                    _apSlaveComponentsStatusOverrideHandler.FirstOrDefault(x => x.ComponentId == apSlaveComp.Id);

                if (handler == null)
                {
                    handler = new ComponentStatusOverrideHandler(apSlaveComp.Id, apSlaveComp.ParameterSet);
                    EventHelper.AddHandler(handler.ComponentParameterSet.ParametersChanged, OnApSlaveParameterSetChanged);
                    _apSlaveComponentsStatusOverrideHandler.Add(handler);
                }
            }
        }

        private void OnApSlaveParameterSetChanged(object sender, string[] e)
        {
            // A change to the IsInitialized parameter stops tracking of that slave. The casts
            // assume the sender is an IParameterSet whose ParentItem is an IComponent, and they
            // throw otherwise.
            if (e.Contains(Commissioning.PlugIn.ComponentData.Shared.Component.ParameterName.IsInitialized))
            {
                var comp = (IComponent)((IParameterSet)sender).ParentItem;
                RemoveApSlaveComponent(comp.Id);
            }
        }

        /// <summary>
        /// The handler is removed without clearing its override, so any override parameters it
        /// wrote stay on the component.
        /// </summary>
        private void RemoveApSlaveComponent(Guid apSlaveComponentId)
        {
            if (_apSlaveComponentsStatusOverrideHandler == null)
            {
                return;
            }

            var handler =
                _apSlaveComponentsStatusOverrideHandler.FirstOrDefault(x => x.ComponentId == apSlaveComponentId);

            if (handler != null)
            {
                _apSlaveComponentsStatusOverrideHandler.Remove(handler);
                EventHelper.RemoveHandler(handler.ComponentParameterSet.ParametersChanged, OnApSlaveParameterSetChanged);
            }
        }

        /// <summary>
        /// Repeated calls do nothing. The OperatingModeChanged subscription is made here whatever
        /// the mode, so a later switch to APMaster can still register the other events.
        /// </summary>
        public void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }

            // The operating mode subscription is never deregistered by DeregisterMessengerEvents,
            // so it stays active across online and offline changes.
            Messenger?.Register<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged,
                OnOperatingModeChanged);

            if (OperatingModeManager.Value.Mode == OperatingMode.APMaster)
            {
                RegisterMessengerEvents();

                if (_isApSystemOnline)
                {
                    UpdateApSlaveComponentsData();
                }
            }

            _isInitialized = true;
        }

        /// <summary>
        /// A change from APMaster to APMaster deregisters and then re-registers. A change between
        /// two other modes does nothing.
        /// </summary>
        private void OnOperatingModeChanged(object sender, DataChangedMessageArgs<OperatingMode> args)
        {
            if (args.OldData == OperatingMode.APMaster)
            {
                DeregisterMessengerEvents();
            }

            if (args.Data == OperatingMode.APMaster)
            {
                RegisterMessengerEvents();
            }
        }

        /// <summary>
        /// Force mode is recognised only by its message text, so any override that carries
        /// CPX_AP_ForceModeActiveText counts as force mode.
        /// </summary>
        private bool IsForceModeStatusOverrideActive(ComponentStatusOverrideHandler apSlaveComponentStatusOverrideHandler)
        {
            return apSlaveComponentStatusOverrideHandler != null &&
                    apSlaveComponentStatusOverrideHandler.IsStatusOverrideActive &&
                    apSlaveComponentStatusOverrideHandler.StatusOverrideMessage == LocalizedTexts.CPX_AP_ForceModeActiveText;
        }

        /// <summary>
        /// Caches the last status and message set for one component and mirrors them into that
        /// component's parameter set. Because of the cache, setting the same values again writes
        /// nothing.
        /// </summary>
        private class ComponentStatusOverrideHandler
        {
            public ComponentStatusOverrideHandler(Guid componentId, IParameterSet componentParameterSet)
            {
                ComponentId = componentId;

                ComponentParameterSet = componentParameterSet ??
                                        throw new ArgumentNullException(nameof(componentParameterSet));
            }

            /// <summary>
            /// Passing null with no message removes both override parameters and resets the cached
            /// values.
            /// </summary>
            public void ClearStatusOverride()
            {
                if (!IsStatusOverrideActive)
                {
                    return;
                }

                SetStatusOverride(null);
            }

            /// <summary>
            /// Writes only the parameters whose value changed. For example, moving from (Warning,
            /// A) to (Warning, B) writes only the message parameter. An inactive status removes
            /// both parameters, but the message is still cached.
            /// </summary>
            public void SetStatusOverride(int? statusOverride, string statusOverrideMessage = null)
            {
                var isStatusOverrideChanged = statusOverride != StatusOverride;
                var isStatusOverrideMessageChanged = statusOverrideMessage != StatusOverrideMessage;

                if (!isStatusOverrideChanged && !isStatusOverrideMessageChanged)
                {
                    return;
                }

                StatusOverride = statusOverride;
                StatusOverrideMessage = statusOverrideMessage;

                if (GetIsStatusOverrideActive(StatusOverride))
                {
                    if (isStatusOverrideChanged)
                    {
                        ComponentParameterSet.SetValue(Commissioning.PlugIn.ComponentData.Shared.ParameterName.OverrideNotificationStatus,
                            StatusOverride.Value);
                    }

                    if (isStatusOverrideMessageChanged)
                    {
                        ComponentParameterSet.SetValue(
                            Commissioning.PlugIn.ComponentData.Shared.ParameterName.OverrideNotificationStatusMessage,
                            StatusOverrideMessage);
                    }
                }
                else
                {
                    ComponentParameterSet.RemoveParameters(Commissioning.PlugIn.ComponentData.Shared.ParameterName.OverrideNotificationStatus,
                            Commissioning.PlugIn.ComponentData.Shared.ParameterName.OverrideNotificationStatusMessage);
                }
            }

            /// <summary>
            /// Both null and zero count as inactive.
            /// </summary>
            private static bool GetIsStatusOverrideActive(int? statusOverride)
            {
                return statusOverride != null && statusOverride != 0;
            }

            public Guid ComponentId { get; }

            public string StatusOverrideMessage { get; private set; }

            public int? StatusOverride { get; private set; }
            
            public bool IsStatusOverrideActive => GetIsStatusOverrideActive(StatusOverride);

            public IParameterSet ComponentParameterSet { get; }
        }
    }
}
