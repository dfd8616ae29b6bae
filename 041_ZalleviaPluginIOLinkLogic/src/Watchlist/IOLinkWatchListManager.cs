/*
 * Specialises the base watch-list manager for IO-Link devices, drawing everything from the first
 * data model the data-model manager returns. GetSignalGroupTree groups that model's parameters by
 * component address into signal groups, and the default watch list is built from parameters whose
 * component path equals the localized observation text, capped at ten. The built tree is kept in a
 * cache field that a data-model-loaded message clears, and messenger registration adds that
 * handler on top of the base subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.Commissioning.DataModel.Modules.WatchList;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Plugin.IOLink.Logic.Helper;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.Plugin.IOLink.Logic.Watchlist
{
    public class IOLinkWatchListManager : WatchListManager
    {
        #region Fields

        /// <summary>
        /// Caps how many defaults come from the product definition, independently of the overall
        /// limit passed to the base class.
        /// </summary>
        private const int MaximumNumberOfInitialWatchlistParameters = 10;
        private const int MaximumNumberOfDisplayedWatchlistParameters = 20;
        private IEnumerable<ISignalGroupTreeEntry> _signalGroupTreeCache;

        
        #endregion
        #region Constructor

        public IOLinkWatchListManager(uint maxParameters = MaximumNumberOfDisplayedWatchlistParameters) : base(
        maxParameters)
        {
                
        }

        #endregion

        #region Properties

        /// <summary>
        /// Recomputed on every read, so the defaults follow whichever data model is loaded at that
        /// moment.
        /// </summary>
        private IReadOnlyList<(IDataModel DataModel, IAddress Address)> InitialWatchListSignals =>
            CreateInitialWatchlistSignals();

        #endregion

        #region Methods

        /// <summary>
        /// Returns an empty list when there is no data model, no parameter definitions, or no
        /// match. Example: fifteen matching definitions yield fifteen addresses, of which only the
        /// first ten are returned.
        /// </summary>
        private IReadOnlyList<(IDataModel DataModel, IAddress Address)> CreateInitialWatchlistSignals()
        {
            var dataModel = DataModelManager?.Invoke()?.DataModels?.Values?.FirstOrDefault();
            if (dataModel == null)
            {
                return new List<(IDataModel DataModel, IAddress Address)>();
            }

            var result = new List<(IDataModel DataModel, IAddress Address)>();

            var watchlistParameters = dataModel.ProductDefinition
                ?.ProductPropertyDefinitions
                ?.OfType<ProductPropertyParameterDefinitions>()
                ?.FirstOrDefault()
                ?.GetParameterDefinitions()
                ?.Where(item => item.ComponentAddress?.GetPath()?.Value == LocalizedTexts.ObservationText)
                .ToList();

            if (watchlistParameters == null || !watchlistParameters.Any())
            {
                return new List<(IDataModel DataModel, IAddress Address)>();
            }

            foreach (var parameter in watchlistParameters)
            {
                // Each address is rebuilt as an IODD parameter address from the definition's index
                // alone.
                var newAddress = new IoddParameterAddress(parameter.Address.GetIndex());
                result.Add((dataModel, newAddress));
            }

            return result.Take(MaximumNumberOfInitialWatchlistParameters).ToList();
        }
        
        protected override void DeregisterUrgentUpdateSet()
        {
            
        }

        protected override void RegisterUrgentUpdateSet(IEnumerable<IValueSignal> valueSignals)
        {
            IAddress[] addresses = valueSignals?.Where(x => x != null).Select(x => x.Address)
                .ToArray();

            if (addresses == null)
            {
                return;
            }
        }

        /// <summary>
        /// Returns null when no data model or parameters are available. A parameter with a null
        /// component address lands in a group whose name is empty, and a group left with no signals
        /// is omitted.
        /// </summary>
        public override IEnumerable<ISignalGroupTreeEntry> GetSignalGroupTree()
        {
            var dataModel = DataModelManager?.Invoke()?.DataModels?.Values?.FirstOrDefault();
            var parameters = dataModel?.GetParameters(true);
            var parameterGroups = parameters?.ToLookup(x => x.ComponentAddress);
            if (parameterGroups == null)
            {
                return null;
            }

            var signalGroupTree = new List<ISignalGroupTreeEntry>();
            var selectedSignals = SelectedSignals;
            foreach (var parameterGroup in parameterGroups)
            {
                var groupName = parameterGroup.Key?.GetPath()?.Value ?? string.Empty;
                
                List<ParameterSignal> groupValueSignals = new List<ParameterSignal>();

                // Checks the type of the immediate caller: when it is named WatchListWizard,
                // parameters already in SelectedSignals are left out, so the wizard offers only
                // unselected ones, while every other caller gets all parameters.
                string instanceName = new StackTrace().GetFrame(1)?.GetMethod()?.ReflectedType?.Name;
                if (instanceName == "WatchListWizard")
                {
                    groupValueSignals = parameterGroup
                        .Where(x => !selectedSignals.Any(sp =>
                            sp.Equals(new ParameterSignal(dataModel, x, groupName))))
                        .Select(x => new ParameterSignal(dataModel, x, groupName))
                        .ToList();
                }
                else
                {
                    groupValueSignals = parameterGroup
                        .Select(x => new ParameterSignal(dataModel, x, groupName)).ToList();
                }

                if (groupValueSignals.Any())
                {
                    // Each group is a flat entry with no child entries.
                    signalGroupTree.Add(new SignalGroupTreeEntry(groupName,
                        new SignalGroupList(false, groupValueSignals), Array.Empty<ISignalGroupTreeEntry>()));
                }
            }

            _signalGroupTreeCache = signalGroupTree;
            return signalGroupTree;
        }

        public override IEnumerable<IAddress> BitFormatValuesAddresses =>
            new List<IParameterAddress>();

        /// <summary>
        /// Yields the first IODD data model among the available models, or null if there is none or
        /// no provider is set.
        /// </summary>
        protected IDataModel DeviceDataModel => DataModels?.Invoke()?.OfType<IoddDataModel>().FirstOrDefault();

        #endregion

        #region IWatchListManager Overriden Methods

        protected override IEnumerable<(IDataModel, IAddress)> DefaultWatchListParameterAddresses =>
            InitialWatchListSignals;

        /// <summary>
        /// Base registration runs first so its subscriptions remain, and the deregistration below
        /// passes the same method on the same instance, which compares equal as a delegate.
        /// </summary>
        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
            Messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
                this.HandleDataModelLoaded);
        }

        private void HandleDataModelLoaded(object arg1, DataModelLoadedMessageArgs arg2)
        {
            // Drops the tree built from the previous data model.
            _signalGroupTreeCache = null;
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.DeregisterMessenger(messenger);
            Messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
                HandleDataModelLoaded);
        }

        #endregion
    }
}
