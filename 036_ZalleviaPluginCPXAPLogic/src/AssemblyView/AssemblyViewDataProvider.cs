/*
 * Builds the bit-level layout of each CPX-AP assembly type as a list of named, typed entries,
 * using the channel and startup parameter data of the modules reached over AP connections.
 * GetAssemblyListAsync refills three dictionaries keyed by AP address (channels, parameters,
 * module names) whenever a dirty flag is set. It then lays out each assembly by appending a global
 * status block, a configuration header and per-module entries at a running bit offset. The flag
 * starts set. Connection state and AP address notifications set it again, and so do Name changes
 * on components and engineering components in the sub-network; each of these also raises
 * TopologyChangeHandler so callers can ask for the list again. A semaphore stops a refill from
 * overlapping a layout pass, and Dispose removes all handlers and clears the injected services.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Instance;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.Tool.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using static System.Math;
using IServiceProvider = Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider;

namespace Zallevia.Plugin.CPX_AP.Logic.AssemblyView
{
    /// <inheritdoc cref="IAssemblyViewDataProvider" />
    public class AssemblyViewDataProvider : IAssemblyViewDataProvider, IDisposable
    {
        #region Constructor

        /// <summary>
        /// Stores the services and subscribes to the two messenger notifications and to the
        /// component graph before returning, so changes are tracked from construction on.
        /// RegisterComponentGraphListeners reads _componentDataService.Value here, not only on
        /// first use.
        /// </summary>
        public AssemblyViewDataProvider(
            ILazyRequest<IServiceProvider> serviceProvider,
            ILazyRequest<IComponentDataService> componentDataService,
            Func<IHost, Guid, Task<ITool>> localToolProvider,
            Commissioning.Common.Interfaces.Messenger.IMessenger messenger)
        {
            _serviceProvider = serviceProvider;
            _componentDataService = componentDataService;
            _localToolProvider = localToolProvider;
            _messenger = messenger;

            // Both notifications only mark the data dirty and raise TopologyChangeHandler; the
            // maps are refilled later, on the next GetAssemblyListAsync.
            _messenger.Register<DataChangedMessageArgs<Connection.Contract.DeviceConnection.ConnectionState2>>(
                MessageTypes.ConnectionStateChanged,
                OnOnlineStateChanged);

            _messenger.Register<DataMessageArgs<IReadOnlyList<IEngineeringComponent>>>(
                MessageTypes.ApAddressesUpdated,
                OnApAddressesUpdated);

            // A single slot, so only one caller at a time may refill the maps or read them while
            // building entries.
            _semaphore = new SemaphoreSlim(1, 1);

            RegisterComponentGraphListeners();
        }

        #endregion

        #region Fields and Properties

        /// <summary>
        /// _moduleChannelMap uses the module (AP-Address) as key. This should always be 1-127 for CPX-AP-A and 1-256 for CPX-AP-I.
        /// If AP-Address is 0, it implicitly points to the CPX master.
        /// A map assigning a list of its IChannelData to a module
        /// </summary>
        private readonly Dictionary<ushort, IEnumerable<IChannelData>> _moduleChannelMap = new Dictionary<ushort, IEnumerable<IChannelData>>();

        /// <summary>
        /// Startup parameters per AP address, used only for the Configuration assembly. It is
        /// filled from parameter services separately from _moduleChannelMap, but it is looked up
        /// with that map's keys.
        /// </summary>
        private readonly Dictionary<ushort, IEnumerable<IParameterData>> _moduleParameterMap = new Dictionary<ushort, IEnumerable<IParameterData>>();

        /// <summary>
        /// Maps the (key) AP-Address to the (value) Friendly name of the module
        /// and its order code.
        /// </summary>
        private readonly Dictionary<ushort, (String, String)> _moduleNameMap = new Dictionary<ushort, (String, String)>();

        /// <summary>
        /// Dirty flag is required when changes to configured components changes, rather than changes to configuration through engineering view.
        /// This is (at the moment) how we determine a configuration change through the topology or product selection view.
        /// </summary>
        private bool _isDirty = true;

        /// <summary>
        /// The dirty flag is reset to false when the members are repopulated,
        /// hence to make sure we don't concurrently populate the members we need a semaphore.
        /// </summary>
        private readonly SemaphoreSlim _semaphore;

        /// <summary>
        /// Set by the constructor and set to null by Dispose.
        /// </summary>
        private ILazyRequest<IServiceProvider> _serviceProvider;
        private ILazyRequest<IComponentDataService> _componentDataService;
        private Func<IHost, Guid, Task<ITool>> _localToolProvider;
        private Commissioning.Common.Interfaces.Messenger.IMessenger _messenger;

        #endregion

        #region Methods

        /// <inheritdoc cref="IAssemblyViewDataProvider.ComponentName" />
        public string ComponentName()
        {
            // Reads the name from the component data service on every call; nothing is cached.
            return _componentDataService.Value.Component.Name.Value;
        }

        /// <inheritdoc cref="IAssemblyViewDataProvider.GetAssemblyListAsync" />
        public async Task<IEnumerable<IAssemblyData>> GetAssemblyListAsync()
        {
            // The dirty flag is read and the entries are built under the semaphore, so a rebuild
            // never interleaves with reading the shared dictionaries.
            await _semaphore.WaitAsync();
            try
            {
                // A refill clears and rebuilds all three maps. If one component's tool fails, the
                // error is logged and that component's modules are left out.
                if (_isDirty)
                {
                    await UpdateModuleChannelsAsync();
                }

                // Entries are built once, from the maps as they are at that time.
                return AssemblyType.Values().Select(
                    type =>
                    {
                        // size receives the final bit offset, which is the total length in bits
                        // including trailing padding. ToList runs every layout inside the try,
                        // before the semaphore is released.
                        var entries = ListAssemblyEntries(type, out var size);
                        return new AssemblyData(type, entries, size);
                    }).ToList();
            }
            finally
            {
                // Released in finally, so an exception from the refill or the layout does not
                // leave later callers waiting.
                _semaphore.Release();
            }
        }

        /// <inheritdoc cref="IAssemblyViewDataProvider.FilterAssemblyEntries(IEnumerable{IAssemblyEntry},string)" />
        public IEnumerable<IAssemblyEntry> FilterAssemblyEntries(IEnumerable<IAssemblyEntry> entries, string filter)
        {
            // A null filter returns the input unchanged. Any other string is matched
            // case-insensitively against offset, bit length, data type and name.
            return filter != null ? FilterEntries(entries, filter) : entries;
        }

        /// <summary>
        /// Lays out one assembly at a running bit offset: global status first, then the
        /// configuration header, then each module in ascending AP address order. The type picks the
        /// blocks. GlobalStatus stops after the leading blocks, DiagnosisAndStatus gives each
        /// module only its diagnosis block, Configuration gives each module its parameters, and the
        /// other types get their direction-matching channels.
        /// </summary>
        private IEnumerable<IAssemblyEntry> ListAssemblyEntries(AssemblyType assemblyType, out uint offset)
        {
            var entries = new List<AssemblyEntry>();

            offset = AppendGlobalStatusAndContinue(assemblyType, entries, 0, out var globalOnly);
            offset = AppendConfigurationAndContinue(assemblyType, entries, offset);

            if (!globalOnly)
            {
                // Sorting by key orders modules by AP address. Only addresses that have product
                // definition channel data are listed.
                var modules = _moduleChannelMap.OrderBy(kvp => kvp.Key).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                foreach (var module in modules.Keys)
                {
                    // For DiagnosisAndStatus, diagnosisOnly is true for every module, so channels
                    // and parameters are skipped; AP address 0 gets no entries at all.
                    offset = AppendModuleDiagnosis(assemblyType, entries, module, offset, out var diagnosisOnly);

                    if (diagnosisOnly)
                    {
                        continue;
                    }

                    if (AssemblyType.Configuration == assemblyType)
                    {
                        // The Configuration assembly lists each module's startup parameters
                        // instead of its channels.
                        offset = AppendModuleConfiguration(offset, module, _moduleParameterMap[module], entries,assemblyType);
                    }
                    else
                    {
                        offset = AppendModule(offset, module, _moduleChannelMap[module], entries, assemblyType);
                    }

                    if (assemblyType.Padding > 0)
                    {
                        // Rounds each module's end up to the assembly's padding, given in bytes.
                        // For example, Padding 2 gives a 16-bit boundary, so a module ending at
                        // bit 37 makes the next module start at bit 48.
                        offset = FindMinDivisible(offset, assemblyType.Padding * 8);
                    }
                }
            }

            return entries;
        }

        /// <summary>
        /// Adds the 96-bit global diagnosis block (32+16+16+32 bits) at offset 0 when the type has
        /// one. globalOnly depends only on whether the type is GlobalStatus, not on
        /// HasGlobalStatus.
        /// </summary>
        private static uint AppendGlobalStatusAndContinue(
            AssemblyType assemblyType,
            List<AssemblyEntry> entries,
            uint offset,
            out bool globalOnly)
        {
            if (assemblyType.HasGlobalStatus)
            {
                entries.Add(new AssemblyEntry(offset, 32, 0, new uint(), "DWORD", "Global diagnosis state"));
                offset += 32;
                entries.Add(new AssemblyEntry(offset, 16, 0, new uint(), "INT", "Count of currently active diagnosis"));
                offset += 16;
                entries.Add(new AssemblyEntry(offset, 16, 0, new uint(), "INT", "Module which has latest diagnosis"));
                offset += 16;
                entries.Add(new AssemblyEntry(offset, 32, 0, new uint(), "DINT", "Latest diagnosis code"));
                offset += 32;
            }

            globalOnly = assemblyType == AssemblyType.GlobalStatus;
            return offset;
        }

        /// <summary>
        /// Adds a 96-bit diagnosis block (four 8-bit and two 32-bit entries) for a module with an
        /// AP address above 0, since address 0 points to the master. The out flag is true for every
        /// DiagnosisAndStatus call, whatever the address.
        /// </summary>
        private static uint AppendModuleDiagnosis(AssemblyType assembly, List<AssemblyEntry> entries, ushort apAddress,
            uint offset, out bool isDiagnosisType)
        {
            isDiagnosisType = assembly == AssemblyType.DiagnosisAndStatus;

            if (isDiagnosisType && apAddress > 0)
            {
                isDiagnosisType = true;
                entries.Add(new AssemblyEntry(offset, 8, apAddress, new uint(), "SINT", $"Module {apAddress}"));
                offset += 8;
                entries.Add(new AssemblyEntry(offset, 8, apAddress, new uint(), "SINT", $"Module {apAddress} - Submodule"));
                offset += 8;
                entries.Add(new AssemblyEntry(offset, 8, apAddress, new uint(), "SINT", $"Module {apAddress} - Channel"));
                offset += 8;
                entries.Add(new AssemblyEntry(offset, 8, apAddress, new uint(), "SINT", $"Module {apAddress} - Module present state"));
                offset += 8;
                entries.Add(new AssemblyEntry(offset, 32, apAddress, new uint(), "DINT",
                    $"Module {apAddress} - Module diagnosis state"));
                offset += 32;
                entries.Add(new AssemblyEntry(offset, 32, apAddress, new uint(), "DINT", $"Module {apAddress} - Diagnosis Code"));
                offset += 32;
            }

            return offset;
        }

        /// <summary>
        /// The Configuration assembly starts with a 43-bit header (8+8+16+8 bits plus three 1-bit
        /// flags), rounded up to the padding boundary. With Padding 4 the 43 bits become 64. A
        /// Padding of 0 would make the rounding divide by zero.
        /// </summary>
        private static uint AppendConfigurationAndContinue(AssemblyType assemblyType, List<AssemblyEntry> entries,
            uint offset)
        {
            
            if (assemblyType==AssemblyType.Configuration)
            {
                entries.Add(new AssemblyEntry(offset, 8, new ushort(), new uint?(), "USINT", "Configuration Assembly Version"));
                offset += 8;
                entries.Add(new AssemblyEntry(offset, 8, new ushort(), new uint?(), "USINT", "Module Count"));
                offset += 8;
                entries.Add(new AssemblyEntry(offset, 16, new ushort(), new uint?(), "UINT", "System Parameter Length"));
                offset += 16;
                entries.Add(new AssemblyEntry(offset, 8, new ushort(), new uint?(), "USINT", "System Parameter Version"));
                offset += 8;
                entries.Add(new AssemblyEntry(offset, 1, new ushort(), new uint?(), "BOOL", "Webserver enable"));
                offset += 1;
                entries.Add(new AssemblyEntry(offset, 1, new ushort(), new uint?(), "BOOL", "Webserver write access allowed"));
                offset += 1;
                entries.Add(new AssemblyEntry(offset, 1, new ushort(), new uint?(), "BOOL", "SNMP enable"));
                offset += 1;
                offset = FindMinDivisible(offset, assemblyType.Padding * 8);
            }

            return offset; 
        }

        /// <summary>
        /// Lays out one module's configuration block: a 48-bit header (module code, then parameter
        /// length), followed by parameters placed relative to the end of that header. The result is
        /// the largest end offset over all parameter groups, not the end of the last group placed.
        /// </summary>
        private uint AppendModuleConfiguration(uint offset, ushort apAddress,
                                               IEnumerable<IParameterData> parameters, List<AssemblyEntry> entries,
                                               AssemblyType assemblyType)
        {
            if (AssemblyType.Configuration == assemblyType)
            {
                entries.Add(new AssemblyEntry(offset, 32, apAddress, new uint?(), "UDINT", CreateAssemblyName(apAddress, "Module Code")));
                offset += 32;
                entries.Add(new AssemblyEntry(offset, 16, apAddress, new uint?(), "UINT", CreateAssemblyName(apAddress, "Parameter Length")));
                offset += 16;
                var channelOffset = offset;
                var endOffset = offset;
                // GroupBy keeps the order in which each Id first appears. Groups therefore come in
                // order of their lowest BitOffset, and members within a group keep BitOffset
                // order.
                var parameterGroups = parameters.OrderBy(p => p.BitOffset).GroupBy(p => p.Id);
                var unalignedEntries = new List<AssemblyEntry>();
                foreach (var parameterGroup in parameterGroups)
                {
                    // Each group restarts at the header end plus its own lowest BitOffset, not
                    // where the previous group ended. Groups can therefore overlap or leave gaps,
                    // while the members of one group follow each other.
                    offset = channelOffset + parameterGroup.First().BitOffset;
                    foreach (var parameter in parameterGroup)
                    {
                        var bits = BitSize(parameter.DataType);
                        // For example, with the header ending at bit 48 and a group whose lowest
                        // BitOffset is 5, a 4-bit parameter at 53 would cross the byte boundary at
                        // 56, so it is moved to 56 and ends at 60. A 1-bit BOOL at 53 stays where
                        // it is.
                        var instanceOffset = GetInstanceOffset(offset, bits);
                        unalignedEntries.Add(new AssemblyEntry(instanceOffset, bits, apAddress,
                            parameter.ChannelData?.ChannelInstance,
                            TypeName(parameter.DataType),
                            CreateAssemblyName(parameter, apAddress)));
                        // The returned offset is the highest end offset of all groups.
                        offset = instanceOffset + bits;
                        endOffset = Max(endOffset, offset);
                    }
                }
                offset = endOffset;

                // Entries are collected first and then sorted by offset, because restarting groups
                // need not produce ascending offsets.
                entries.AddRange(unalignedEntries.OrderBy(p => p.Offset));
            }
            

            return offset;
        }

        /// <summary>
        /// Items wider than 8 bits keep their offset. An item of up to 8 bits that would span a
        /// byte boundary moves to the start of the next byte. For example, 8 bits at offset 13 use
        /// 5+8&gt;8, so they move to 16; 8 bits at offset 16 stay at 16.
        /// </summary>
        private static uint GetInstanceOffset(uint offset, uint bits)
        {
            if (bits > 8)
            {
                return offset;
            }

            var bitsUsed = offset % 8;
            if (bitsUsed + bits <= 8)
            {
                return offset;
            }
            
            return offset + (8 - bitsUsed);
        }

        /// <summary>
        /// Filters out all IAssemblyEntry objects that don't include the filter in their Offset, BitLength, DataType or Name representation.
        /// </summary>
        /// <returns> The corresponding IAssemblyEntry based on some filter </returns>
        private static IEnumerable<IAssemblyEntry> FilterEntries(IEnumerable<IAssemblyEntry> unfiltered, string filter)
        {
            // Each field and the filter are upper-cased before the substring test. So "dint" finds
            // "DINT", and "32" finds entries that are 32 bits long or sit at offset 320.
            return unfiltered.Where(
                entry => entry.Offset.ToString().ToUpper().Contains(filter.ToUpper())
                         || entry.BitLength.ToString().ToUpper().Contains(filter.ToUpper())
                         || entry.DataType.ToUpper().Contains(filter.ToUpper())
                         || entry.Name.ToUpper().Contains(filter.ToUpper()));
        }

        /// <summary>
        /// Appends one entry per channel whose direction fits the assembly, in the channels' own
        /// order, and stops once a size-limited assembly is full. relativeChannelIndex counts only
        /// appended channels, so skipped channels leave no gaps in the index.
        /// </summary>
        private uint AppendModule(
            uint offset,
            ushort apAddress,
            IEnumerable<IChannelData> channels,
            List<AssemblyEntry> entries,
            AssemblyType assemblyType)
        {
            uint relativeChannelIndex = 0;
            foreach (var channel in channels)
            {
                if (!IsCorrectDirection(channel, assemblyType)) continue;
                if (IsCutOffReached(assemblyType, offset)) break;

                // A channel that crosses the end is shortened to the bits that remain, and its
                // type text gets the localized note. For example, with SizeBits 64, a 16-bit
                // channel at offset 56 gets length 8.
                entries.Add(new AssemblyEntry(
                    offset,
                    ActualBitLength(channel.Bits, offset, assemblyType.SizeBits),
                    apAddress,
                    relativeChannelIndex,
                    ValidateDataTypeLengthName(TypeName(channel.DataType, channel.ArraySize), channel.Bits, offset, assemblyType.SizeBits),
                    CreateAssemblyName(channel, apAddress)));

                // Advances by the full channel width, not the shortened length. In the 64-bit
                // example the offset becomes 72, so the next channel hits the cutoff.
                offset += channel.Bits;
                relativeChannelIndex++;
            }

            return offset;
        }

        /// <summary>
        /// BOOL counts as one bit whatever its definition's BitCount; every other type uses
        /// BitCount.
        /// </summary>
        private static uint BitSize(IDataTypeDefinition typeDefinition)
        {
            // Bool is the only exception for bit size..
            if ("BOOL".Equals(typeDefinition.Name.Value))
            {
                return 1;
            }

            return typeDefinition.BitCount;
        }

        /// <summary>
        /// Enumerations are named by their base type, and fixed-width integer names become the
        /// short names used in the assembly view. Arrays get their length appended, so an enum
        /// based on UINT8 with arraySize 4 becomes "USINT[4]". Names outside the mapping pass
        /// through unchanged.
        /// </summary>
        private static string TypeName(IDataTypeDefinition typeDefinition, uint arraySize = 1)
        {
            var name = typeDefinition.Name.Value;
            if (typeDefinition is IEnumDataTypeDefinition enumDefinition)
            {
                name = enumDefinition.EnumEntryBaseDataTypeDefinition.Name.Value;
            }
            var newName = name;

            switch (name)
            {
                case "INT32":
                    newName = "DINT";
                    break;
                case "UINT32":
                    newName = "UDINT";
                    break;
                case "INT16":
                    newName = "INT";
                    break;
                case "UINT16":
                    newName = "UINT";
                    break;
                case "INT8":
                    newName = "SINT";
                    break;
                case "UINT8":
                    newName = "USINT";
                    break;
            }

            if (arraySize > 1)
            {
                newName += $"[{arraySize}]";
            }
            return newName;
        }

        /// <summary>
        /// Caps a channel at the bits left before maxBits. For example, at offset 40 with maxBits
        /// 64, a 32-bit channel gets 24 bits and a 16-bit channel keeps 16.
        /// </summary>
        private static uint ActualBitLength(uint channelBits, uint offset, uint maxBits)
        {
            return Min(channelBits, maxBits - offset);
        }

        private static bool IsCorrectDirection(IChannelData channel, AssemblyType assemblyType)
        {
            // InOut on either side matches every direction.
            return assemblyType.Direction == ChannelDirection.InOut
                   || channel.Direction == ChannelDirection.InOut
                   || assemblyType.Direction == channel.Direction;
        }

        /// <summary>
        /// A Size of 0 or byte.MaxValue means no limit. Any other size stops the layout once the
        /// offset reaches SizeBits.
        /// </summary>
        private static bool IsCutOffReached(AssemblyType assemblyType, uint offset)
        {
            return assemblyType.Size != 0 && assemblyType.Size != byte.MaxValue && assemblyType.SizeBits <= offset;
        }

        /// <summary>
        /// Rounds number up to the next multiple of divisor: 43 with 32 gives 64, and 64 stays 64.
        /// A divisor of 0 throws, because of the modulo.
        /// </summary>
        private static uint FindMinDivisible(uint number, uint divisor)
        {
            var remainder = number % divisor;
            return remainder != 0 ? number + (divisor - remainder) : number;
        }

        /// <summary>
        /// Marks the type text only when the channel's end passes maxLength; a channel ending
        /// exactly at maxLength is not marked.
        /// </summary>
        private static string ValidateDataTypeLengthName(string dataType, uint channelBits, uint offset, uint maxLength)
        {
            if (offset + channelBits > maxLength)
            {
                dataType += " (" + LocalizedTexts.CPX_AP_CtxParamAssemblyViewChannelNotFit + ")";
            }

            return dataType;
        }

        /// <summary>
        /// Channel entry names show the module's order code (Item2). All three name builders index
        /// _moduleNameMap, whose keys match _moduleChannelMap because AddingChannels adds to both
        /// together.
        /// </summary>
        private string CreateAssemblyName(IChannelData channel, ushort apAddress)
        {
            return $"Module {apAddress} - {_moduleNameMap[apAddress].Item2} - {channel.Name}";
        }

        /// <summary>
        /// Header entry names show the friendly name with the order code in parentheses, then the
        /// field name.
        /// </summary>
        private string CreateAssemblyName(ushort apAddress, string parameterName)
        {
            return $"Module {apAddress} ({_moduleNameMap[apAddress].Item1} ({_moduleNameMap[apAddress].Item2})) - {parameterName}";
        }

        /// <summary>
        /// Parameters bound to a channel put the channel name between the module text and the
        /// parameter name.
        /// </summary>
        private string CreateAssemblyName(IParameterData parameter, ushort apAddress)
        {
            if (parameter.ChannelData != null) 
                return $"Module {apAddress} ({_moduleNameMap[apAddress].Item1} ({_moduleNameMap[apAddress].Item2})) {parameter.ChannelData.Name} - {parameter.Name}";
            return $"Module {apAddress} ({_moduleNameMap[apAddress].Item1} ({_moduleNameMap[apAddress].Item2})) - {parameter.Name}";
        }

        /// <summary>
        /// Fills the member dictionaries for channel data, parameter data and module names
        /// </summary>
        private async Task UpdateModuleChannelsAsync()
        {
            // clear all entries, to avoid left over entries belonging to a deleted module
            _moduleChannelMap.Clear();
            _moduleParameterMap.Clear();
            _moduleNameMap.Clear();

            // The dirty flag is cleared before the graph is read. A change raised meanwhile marks
            // it dirty again.
            _isDirty = false;

            // Only components reached from the provider's component over AP connections are read,
            // one after another, so their tools are requested in sequence.
            var components = _componentDataService.Value.ComponentGraph
                .GetFilteredGraph(_componentDataService.Value.Component.Id, ConnectionTypes.ApConnectionTypeId).Components;
            foreach (var component in components)
            {
                await UpdateModuleChannelsAsync(component);
            }

        }

        /// <summary>
        /// Gets the component's tool and its instance data factory. It then feeds every product
        /// definition service into the channel and name maps and every parameter service into the
        /// parameter map; the overload is chosen by service type. Any exception is logged with the
        /// component name and swallowed, so the remaining components are still read.
        /// </summary>
        private async Task UpdateModuleChannelsAsync(IComponent component)
        {
            try
            {
                var tool = await _serviceProvider.Value.GetToolInstance(component.Id, _localToolProvider);
                // .Result blocks the calling thread until the factory is available; a failure
                // surfaces as an exception caught below.
                var serviceProvider = tool.GetServiceAsync<IInstanceDataServiceFactory>().Result;
                
                var productDefinitionDataServices = serviceProvider.GetProductDefinitionDataServices();
                var parameterDataServices = serviceProvider.GetParameterDataServices();
               
                foreach (var modules in productDefinitionDataServices)
                {
                    AddingChannels(component, modules);
                }

                foreach (var parameters in parameterDataServices)
                {
                    AddingChannels(component, parameters);
                }
            }
            catch (Exception e)
            {
                _messenger.Logger?.Error(
                    $"Exception getting channel or parameter data for EngineeringComponent: {component.Name}");
                _messenger.Logger?.Error($"{e}\n{e.StackTrace}");
            }
        }

        private void AddingChannels(IComponent component, IProductDefinitionDataService service)
        {
            _messenger.Logger?.Debug(
                $"Adding channels for component {component.Name}, ApAddress: {service.DeviceIdentification}");
            // The first service reporting an AP address wins. Later services with the same address
            // are ignored, including services from other components.
            if (_moduleChannelMap.Keys.Contains(service.DeviceIdentification))
            {
                // Dont add channels for this component as we've already processed this component in an earlier
                // iteration.
                return;
            }
            // The friendly name comes from the engineering component at that AP address if one is
            // found, otherwise from the owning component.
            var module = component.TryGetEngineeringComponentByApAddress(service.DeviceIdentification, out var engineeringComponent) ?
                engineeringComponent.Name.Value : component.Name.Value;
            // Channel and name maps are always added together, so they share the same keys.
            _moduleChannelMap.Add(service.DeviceIdentification, service.GetChannelData());
            _moduleNameMap.Add(service.DeviceIdentification, 
                               (module, service.CurrentVariantOrderCode()));
        }

        private void AddingChannels(IComponent component, IParameterDataService service)
        {
            _messenger.Logger?.Debug(
                $"Adding channels for component {component.Name}, ApAddress: {service.DeviceIdentification}");
            // The same first-wins rule as for channels, applied to the parameter map on its own.
            if (_moduleParameterMap.ContainsKey(service.DeviceIdentification))
            {
                // Dont add channels for this component as we've already processed this component in an earlier
                // iteration.
                return;
            }

            _moduleParameterMap.Add(service.DeviceIdentification, service.GetStartupParameters());
        }

        /// <summary>
        /// Register to connection changes inside the SubNetwork.
        /// A LocalAssembly (Module) could be added to the CPX-AP in the SubNetwork component.
        /// Or a module was removed.
        /// To update the list, we fire an event if a change was detected.
        /// </summary>
        private void RegisterComponentGraphListeners()
        {
            // Graph Connected and Disconnected events attach and detach listeners for each target
            // component's sub-network. The provider's own sub-network is registered right away.
            _componentDataService.Value.ComponentGraph.Connected?.AddHandler(OnComponentConnected);
            _componentDataService.Value.ComponentGraph.Disconnected?.AddHandler(OnComponentDisconnected);
            RegisterSubNetworkListeners(_componentDataService.Value.Component);
        }

        private void DeRegisterComponentGraphListeners()
        {
            // Removes the same handlers that RegisterComponentGraphListeners added; it reads
            // _componentDataService, so Dispose calls it before clearing that field.
            _componentDataService.Value.ComponentGraph.Connected?.RemoveHandler(OnComponentConnected);
            _componentDataService.Value.ComponentGraph.Disconnected?.RemoveHandler(OnComponentDisconnected);
            DeRegisterSubNetworkListeners(_componentDataService.Value.Component);
        }

        private void RegisterSubNetworkListeners(IComponent startComponent)
        {
            // Subscribes to property changes of every AP-connected component and of its
            // engineering components, and to each engineering component list, so added modules get
            // the handler.
            var subComponents = _componentDataService.Value.ComponentGraph
                .GetFilteredGraph(startComponent.Id, ConnectionTypes.ApConnectionTypeId).Components;

            foreach (var component in subComponents)
            {
                component.PropertyChanged?.AddHandler(OnSlavePropertyChanged);
                component.EngineeringComponents.Changed?.AddHandler(SubComponentListChanged);

                foreach (var engineeringComponent in component.EngineeringComponents.Items)
                {
                    engineeringComponent.PropertyChanged?.AddHandler(OnSlavePropertyChanged);
                }
            }
        }

        private void DeRegisterSubNetworkListeners(IComponent startComponent)
        {
            // Mirrors RegisterSubNetworkListeners over the filtered graph as it is at call time.
            var subComponents = _componentDataService.Value.ComponentGraph
                .GetFilteredGraph(startComponent.Id, ConnectionTypes.ApConnectionTypeId).Components;

            foreach (var component in subComponents)
            {
                component.PropertyChanged?.RemoveHandler(OnSlavePropertyChanged);
                component.EngineeringComponents.Changed.RemoveHandler(SubComponentListChanged);

                foreach (var engineeringComponent in component.EngineeringComponents.Items)
                {
                    engineeringComponent.PropertyChanged?.RemoveHandler(OnSlavePropertyChanged);
                }
            }
        }

        private void OnComponentConnected(object sender, IConnection c)
        {
            RegisterSubNetworkListeners(c.TargetComponent);
        }

        private void OnComponentDisconnected(object sender, IConnection c)
        {
            DeRegisterSubNetworkListeners(c.TargetComponent);
        }

        /// <summary>
        /// Necessary if a module was added to or removed from the SubNetwork.
        /// </summary>
        private void SubComponentListChanged(object sender, ItemListEventArgs<IEngineeringComponent> e)
        {
            // For Clear, no handlers change. For other actions, removed items lose the Name
            // handler and added items gain it. A list change by itself neither sets the dirty flag
            // nor raises the event.
            if (e.Action == ItemListChangeAction.Clear)
            {
                return;
            }

            // React on changes of the engineering component name
            foreach (var component in e.OldItems ?? Enumerable.Empty<IEngineeringComponent>())
            {
                component.PropertyChanged?.RemoveHandler(OnSlavePropertyChanged);
            }

            foreach (var component in e.NewItems ?? Enumerable.Empty<IEngineeringComponent>())
            {
                component.PropertyChanged?.AddHandler(OnSlavePropertyChanged);
            }
        }

        private void OnSlavePropertyChanged(object sender, string name)
        {
            // Only a change reported as "Name" marks the data dirty; the event is raised with null
            // arguments.
            if ("Name".Equals(name))
            {
                _isDirty = true;
                TopologyChangeHandler?.Invoke(this, null);
            }
        }

        private void OnOnlineStateChanged(object sender, DataMessageArgs<Connection.Contract.DeviceConnection.ConnectionState2> args)
        {
            // Only Connected and Disconnected trigger a refill; other connection states are
            // ignored.
            if (args.Data == Connection.Contract.DeviceConnection.ConnectionState2.Connected ||
                args.Data == Connection.Contract.DeviceConnection.ConnectionState2.Disconnected)
            {
                _isDirty = true;
                TopologyChangeHandler?.Invoke(this, null);
            }
        }

        private void OnApAddressesUpdated(object sender, DataMessageArgs<IReadOnlyList<IEngineeringComponent>> args)
        {
            // Any AP address update marks all data dirty; the component list in args is not read.
            _isDirty = true;
            TopologyChangeHandler?.Invoke(this, null);
        }

        #endregion

        #region Destructor (in Zallevia Pattern only)

        /// <summary>
        /// Removes the messenger handlers and graph listeners, then clears the service fields.
        /// Graph deregistration must run before _componentDataService is cleared because it reads
        /// that field. Afterwards, any method that reaches a service can no longer run.
        /// </summary>
        public void Dispose()
        {
            _messenger.Deregister<DataChangedMessageArgs<Connection.Contract.DeviceConnection.ConnectionState2>>(
                MessageTypes.ConnectionStateChanged,
                OnOnlineStateChanged);

            _messenger.Deregister<DataMessageArgs<IReadOnlyList<IEngineeringComponent>>>(
                MessageTypes.ApAddressesUpdated,
                OnApAddressesUpdated);

            DeRegisterComponentGraphListeners();
            _serviceProvider = null;
            _componentDataService = null;
            _localToolProvider = null;
            _messenger = null;
        }

        #endregion

        #region Events

        /// <inheritdoc cref="IAssemblyViewDataProvider.TopologyChangeHandler" />
        public event EventHandler TopologyChangeHandler;

        #endregion
    }
}
