/*
 * Tracks which component in the current component's network is the EtherCAT master and publishes
 * changes to it. Initialize computes the master once, then subscribes to the component manager's
 * network connect and disconnect events so the master is recomputed when the topology changes, and
 * answers EcMasterRequest messages with the current value. The EcMaster setter is the one place
 * that raises PropertyChanged and sends EcMasterChanged, so both fire only on a real change.
 * DisposeManaged removes the request registration and both event subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.Commissioning.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Plugin.CPX_AP.Logic.EtherCat
{
    public class EcMasterManager : ObservableBase, IEcMasterManager
    {
        private readonly ILazyRequest<IComponentManager> _componentManager;

        private IComponent _ecMaster;
        private bool _isInitialized;

        public EcMasterManager(ILazyRequest<IComponentManager> componentManager)
        {
            _componentManager = componentManager ?? throw new ArgumentNullException(nameof(componentManager));
        }

        public IMessenger Messenger { get; set; }

        /// <summary>
        /// Messenger must be set before this runs, because the request registration and any master
        /// change found by the first update go through it. Repeated calls return early, so the
        /// handlers are never subscribed twice.
        /// </summary>
        public void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }

            // The master is computed before the request is registered, so the first answered
            // request already sees the initial value.
            UpdateEcMasterComponent();

            _componentManager.Value.ComponentConnectedToNetwork += OnComponentConnectedToNetwork;
            _componentManager.Value.ComponentDisconnectedFromNetwork += OnComponentDisconnectedFromNetwork;
            Messenger.RegisterRequest<IComponent>(MessageTypes.EcMasterRequest, OnEcMasterRequest);

            _isInitialized = true;
        }

        public IComponent EcMaster
        {
            get { return _ecMaster; }
            // Changes are compared by Id rather than by reference, so replacing the master with
            // another object of the same Id raises nothing. Null to null is filtered out before
            // the Id check.
            private set
            {
                if (_ecMaster == null && value == null)
                {
                    return;
                }

                if (value?.Id == _ecMaster?.Id)
                {
                    return;
                }

                var oldValue = _ecMaster;
                _ecMaster = value;
                OnPropertyChanged();

                // Subscribers get both the old and the new master. The new one is null when no
                // master remains in the network.
                Messenger.Send(MessageTypes.EcMasterChanged, this, new DataChangedMessageArgs<IComponent>(oldValue, _ecMaster, LoggingLevel.Info, $"{nameof(EcMasterManager)} notifies of changed EC master: {_ecMaster?.Name}"));
            }
        }

        private void OnEcMasterRequest(object sender, RequestMessageArgs<IComponent> args)
        {
            args?.AnswerMethod?.Invoke(EcMaster);
        }

        private bool TryGetEcMasterComponent(IEnumerable<IComponent> currentEcNetworkComponents, out IComponent ecMaster)
	    {
            // The first component whose exported data is recognised as an EC master wins. ecMaster
            // is null when none matches or the sequence is empty.
            ecMaster = currentEcNetworkComponents.FirstOrDefault(x => x.ExportData().IsEcMasterComponent());

            return ecMaster != null;
        }

        private void UpdateEcMasterComponent()
        {
            // Candidates come from the component graph filtered by the current component's Id.
            var connectedComponents = _componentManager.Value.ComponentDataService.ComponentGraph.GetFilteredGraph(_componentManager.Value.ComponentDataService.Component.Id).Components;

            EcMaster = TryGetEcMasterComponent(connectedComponents, out var ecMaster) ? ecMaster : null;
        }
        private void OnComponentDisconnectedFromNetwork(object sender, ComponentDisconnectedFromNetworkArgs componentDisconnectedFromNetworkArgs)
        {
            UpdateEcMasterComponent();
        }

        private void OnComponentConnectedToNetwork(object sender, ComponentConnectedToNetworkArgs componentConnectedToNetworkArgs)
        {
            var connection = componentConnectedToNetworkArgs.Connection;
            // Only connections with EtherCAT connectors at both ends can change the master, so all
            // other connections are ignored. Disconnects, by contrast, always trigger a recompute.
            if (connection.SourceConnector.ConnectionType != Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.EtherCatConnectionTypeId ||
                connection.TargetConnector.ConnectionType != Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.EtherCatConnectionTypeId)
            {
                return;
            }

            UpdateEcMasterComponent();
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            Messenger?.DeregisterRequest<IComponent>(MessageTypes.EcMasterRequest, OnEcMasterRequest);
            _componentManager.Value.ComponentConnectedToNetwork -= OnComponentConnectedToNetwork;
            _componentManager.Value.ComponentDisconnectedFromNetwork -= OnComponentDisconnectedFromNetwork;
        }
    }
}
