/*
 * Builds the CPX-AP watch list for the selected device and remembers each device's watched signals
 * by its AP address. The signal group tree and the default addresses are built lazily. They are
 * cleared whenever the selection changes or a DataModelLoaded message arrives. On a selection
 * change, the old device's SelectedSignals are stored as address strings in _parameterSignalCache.
 * The new device's stored strings, or its defaults if it has none, are then resolved against a
 * fresh tree by ToSignals and passed to UpdateWatchedSignals. GetData and SetData persist and
 * restore that per-address cache.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Extensions;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.Commissioning.DataModel.Modules.WatchList;
using Zallevia.Plugin.CPX_AP.Data.Serialization;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    /// <summary>
    /// The persisted payload maps a device's AP address to the address strings of the signals
    /// watched on it.
    /// </summary>
    public class CpxApWatchListManager : WatchListManager, IPersistable<Dictionary<ushort, IEnumerable<string>>>
    {
        private readonly ISelectedDeviceProvider _selectedDeviceProvider;
        /// <summary>
        /// Keyed by AP address. Each value is a deferred Select over the signal collection passed
        /// to UpdateParameterSignalCache, so the address strings are produced when the entry is
        /// read.
        /// </summary>
        private readonly Dictionary<ushort, IEnumerable<string>> _parameterSignalCache;
        /// <summary>
        /// Null means the tree must be rebuilt. It is filled by GetSignalGroupTree or
        /// GetSelectedParametersForDevice and is reused until cleared, even if another device is
        /// passed.
        /// </summary>
        private IEnumerable<ISignalGroupTreeEntry> _signalGroupTreeCache;
        private IEnumerable<(IDataModel, IAddress)> _defaultWatchListSignalAddresses;


        public CpxApWatchListManager(ISelectedDeviceProvider selectedDeviceProvider) : base(30)
        {
            _parameterSignalCache = new Dictionary<ushort, IEnumerable<string>>();
            _selectedDeviceProvider = selectedDeviceProvider;
            _selectedDeviceProvider.SelectedDeviceChanged += OnSelectedDeviceChanged;
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            _selectedDeviceProvider.SelectedDeviceChanged -= OnSelectedDeviceChanged;
        }

        protected override void RegisterMessenger(IMessenger messenger)
        {
            messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
                                                            OnDeviceDataModelLoaded);
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
                                                              OnDeviceDataModelLoaded);
        }

        protected override void DeregisterUrgentUpdateSet()
        {
        }

        protected override void RegisterUrgentUpdateSet(IEnumerable<IValueSignal> valueSignals)
        {
        }

        public override IEnumerable<IAddress> BitFormatValuesAddresses { get; }

        /// <summary>
        /// Computed once from the device selected at first access and then kept until the
        /// selection changes or a data model is loaded.
        /// </summary>
        protected override IEnumerable<(IDataModel, IAddress)> DefaultWatchListParameterAddresses =>
            _defaultWatchListSignalAddresses ?? (_defaultWatchListSignalAddresses = DefaultWatchlistSignalProvider.GetDefaultWatchlistAddresses(_selectedDeviceProvider.GetSelectedDevice()));

        /// <summary>
        /// The tree is only built when the cache is empty, so the device selected at that moment
        /// decides its contents.
        /// </summary>
        public override IEnumerable<ISignalGroupTreeEntry> GetSignalGroupTree()
        {
            UpdateSignalGroupTreeCache(_selectedDeviceProvider.GetSelectedDevice());
            return _signalGroupTreeCache;
        }

        /// <summary>
        /// Entries come in a fixed order: parameters, vacuum signals (only for vacuum devices),
        /// process data, then the flat parameter list. A null device yields an empty array, and
        /// that empty tree stays cached until it is cleared.
        /// </summary>
        private IEnumerable<ISignalGroupTreeEntry> CreateSignalGroupTree(IApDevice selectedDevice)
        {
            if (selectedDevice == null)
            {
                return Array.Empty<ISignalGroupTreeEntry>();
            }

            var signalGroupTree = new List<ISignalGroupTreeEntry>
            {
                GetParametersGroupTree(selectedDevice.DeviceDataModel)
            };

            if (selectedDevice.IsVacuumDevice())
            {
                signalGroupTree.Add(GetVacuumGroupTree(selectedDevice));
            }

            signalGroupTree.AddRange(new[]
            {
                GetProcessDataGroupTree(selectedDevice),
                GetParameterListGroupTree(selectedDevice.DeviceDataModel)
            });

            return signalGroupTree;
        }

        private static ISignalGroupTreeEntry GetParametersGroupTree(IApDeviceDataModel device)
        {
            return device.GetParametersNotHidden()
                         .GroupByGroupName()
                         .CreateSignalGroupTreeEntry(device, LocalizedTexts.CPX_AP_CtxParam_ModuleParameters);
        }

        private static ISignalGroupTreeEntry GetVacuumGroupTree(IApDevice device)
        {
            return device.Channels.CreateVacuumSignalGroupTreeEntry(device, LocalizedTexts.CPX_AP_CtxParam_ModuleVacuum);
        }

        private static ISignalGroupTreeEntry GetProcessDataGroupTree(IApDevice device)
        {
            return device.Channels.CreateSignalGroupTreeEntry(device.DeviceDataModel,
                                                              LocalizedTexts.CPX_AP_CtxParamProcessDataPageTitle);
        }

        /// <summary>
        /// Merges the items of every per-component group from CreateParameterList into one list
        /// under a single entry.
        /// </summary>
        private static ISignalGroupTreeEntry GetParameterListGroupTree(IApDeviceDataModel device)
        {
            var entries = CreateParameterList(device);
            var signals = new List<ISignal>();

            foreach (var entry in entries)
            {
                signals.AddRange(entry.SignalGroupList.Items);
            }

            return new SignalGroupTreeEntry(LocalizedTexts.CPX_AP_CtxParam_ModuleParameterList,
                                            new SignalGroupList(true, signals));
        }

        /// <summary>
        /// Groups all parameters returned by GetParameters(true) by ComponentAddress, one entry per
        /// component named after its path. A null result from GetParameters gives no entries.
        /// </summary>
        private static IEnumerable<ISignalGroupTreeEntry> CreateParameterList(IApDeviceDataModel device)
        {
            var parameters = ((IDataModel) device).GetParameters(true)?.ToLookup(x => x.ComponentAddress);

            if (parameters == null)
            {
                return Enumerable.Empty<ISignalGroupTreeEntry>();
            }

            var signalGroupTreeEntries = new List<ISignalGroupTreeEntry>();

            foreach (var group in parameters)
            {
                var groupName = group.Key.GetPath().Value;
                var signalGroup = new List<ParameterSignal>(group.Select(x => new ParameterSignal(device, x, groupName)));
                signalGroupTreeEntries.Add(new SignalGroupTreeEntry(groupName, new SignalGroupList(false, signalGroup)));
            }

            return signalGroupTreeEntries;
        }

        /// <summary>
        /// Null arguments and reselecting the same device are ignored. The caches are cleared first
        /// so the tree is rebuilt for the new device. The old device's selection is saved before
        /// the new list is applied, while SelectedSignals still holds it.
        /// </summary>
        private void OnSelectedDeviceChanged(object sender, SelectedDeviceChangedEventArgs e)
        {
            if (e == null || e.OldDevice == e.NewDevice)
            {
                return;
            }

            _signalGroupTreeCache = null;
            _defaultWatchListSignalAddresses = null;

            UpdateParameterSignalCache(e.OldDevice?.ApAddress, SelectedSignals);
            UpdateWatchedSignals(GetSelectedParametersForDevice(e.NewDevice));
        }

        /// <summary>
        /// Stored addresses take precedence. For example, a device at AP address 3 with a cache
        /// entry gets those strings back. A device without an AP address or without an entry gets
        /// its default watch-list addresses. A null device gets an empty list.
        /// </summary>
        private IEnumerable<IValueSignal> GetSelectedParametersForDevice(IApDevice device)
        {
            if (device == null)
            {
                return ImmutableList<IValueSignal>.Empty;
            }

            var apAddress = device.ApAddress;
            // ToSignals searches this tree, so it must exist before any address is resolved.
            UpdateSignalGroupTreeCache(device);

            if (apAddress.HasValue && _parameterSignalCache.TryGetValue(apAddress.Value, out var signalAddresses))
            {
                return ToSignals(signalAddresses, _signalGroupTreeCache, device.DeviceDataModel);
            }

            return ToSignals(DefaultWatchlistSignalProvider.GetDefaultWatchlistAddresses(device).Select(x => x.Item2.ToString()),
                             _signalGroupTreeCache, device.DeviceDataModel);
        }

        private void UpdateSignalGroupTreeCache(IApDevice selectedDevice)
        {
            if (_signalGroupTreeCache == null)
            {
                _signalGroupTreeCache = CreateSignalGroupTree(selectedDevice);
            }
        }

        private void UpdateParameterSignalCache(ushort? apAddress, IReadOnlyCollection<IValueSignal> selectedSignals)
        {
            if (apAddress.HasValue)
            {
                // Overwrites any earlier entry for the address. A null address, from no device or
                // a device without an AP address, stores nothing.
                _parameterSignalCache[apAddress.Value] = selectedSignals.Select(s => s.Address.ToString());
            }
        }

        /// <summary>
        /// A newly loaded data model makes the cached tree and defaults stale, so both are cleared
        /// and the watch list is rebuilt for the selected device.
        /// </summary>
        private void OnDeviceDataModelLoaded(object sender, IMessageArgs args)
        {
            _signalGroupTreeCache = null;
            _defaultWatchListSignalAddresses = null;
            UpdateWatchedSignals(GetSelectedParametersForDevice(_selectedDeviceProvider.GetSelectedDevice()));
        }

        /// <summary>
        /// The tree is materialised once, then each address string is looked up with FindSignal.
        /// Any result that is not an IValueSignal, including a null, is dropped by OfType, so the
        /// output can be shorter than the input.
        /// </summary>
        public static IEnumerable<IValueSignal> ToSignals(IEnumerable<string> addresses,
                                                          IEnumerable<ISignalGroupTreeEntry> signals,
                                                          IDataModel model)
        {
            var signalGroupTree = signals.ToList();
            return addresses.Select(address => signalGroupTree.FindSignal(model, address).Item2).OfType<IValueSignal>();
        }

        /// <summary>
        /// Refreshes the selected device's entry first so the saved data includes the current
        /// selection. The live dictionary is returned, not a copy.
        /// </summary>
        public Dictionary<ushort, IEnumerable<string>> GetData()
        {
            UpdateParameterSignalCache(_selectedDeviceProvider.GetSelectedDevice()?.ApAddress, SelectedSignals);
            return _parameterSignalCache;
        }

        /// <summary>
        /// Replaces the whole cache with the given entries, then applies the restored entry for the
        /// selected device. The signal group tree cache is not cleared here.
        /// </summary>
        public void SetData(Dictionary<ushort, IEnumerable<string>> data)
        {
            _parameterSignalCache.Clear();
            foreach (var cache in data)
            {
                _parameterSignalCache.Add(cache.Key, cache.Value);
            }

            UpdateWatchedSignals(GetSelectedParametersForDevice(_selectedDeviceProvider.GetSelectedDevice()));
        }
    }
}
