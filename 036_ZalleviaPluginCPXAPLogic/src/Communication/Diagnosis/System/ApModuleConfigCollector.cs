/*
 * Builds one configuration record per engineering component reachable from the AP master over AP
 * connections. Each record holds the component's AP address and its firmware version, hardware
 * version, LibAp version and product key. ListEngineeringComponents walks the component graph.
 * CollectConfigurationInt then reads each component's AP address and calls
 * CollectGenericParameters, which opens the online ENGP device and multi-reads only the four
 * version and key parameters from the device description. All device reads share the cancellation
 * token given to the constructor and block up to the device communication timeout.
 */
using EngineeringComponent = Zallevia.ComponentData.EngineeringComponent;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System
{
    public class ApModuleConfigCollector
    {
        private readonly IApMasterComponentManager _apMasterComponentManager;
        /// <summary>
        /// This token is passed to every online device lookup and parameter read made by the
        /// collector.
        /// </summary>
        private readonly CancellationToken _cancellationToken;
        private readonly IComponentManager _componentManager;
        private readonly IApDeviceDescriptionProxy _apDeviceDescriptionProxy;
        private readonly IOnlineDeviceManager _onlineDeviceManager;
        private readonly IDeviceParameterReaderFactory _parameterReaderFactory;
        public ApModuleConfigCollector(IApMasterComponentManager apMasterComponentManager, IComponentManager	 componentManager, IDeviceParameterReaderFactory parameterReaderFactory, IOnlineDeviceManager onlineDeviceManager, IApDeviceDescriptionProxy apDeviceDescriptionProxy, CancellationToken ct)
        {
            this._apMasterComponentManager = apMasterComponentManager;
            this._componentManager = componentManager;
            this._onlineDeviceManager = onlineDeviceManager;
            this._parameterReaderFactory = parameterReaderFactory;
            this._apDeviceDescriptionProxy = apDeviceDescriptionProxy;
            this._cancellationToken = ct;
        }
        /// <summary>
        /// ToList forces the lazy graph query and every device read to run right away. A component
        /// without an AP address adds a null entry rather than being skipped.
        /// </summary>
        public IEnumerable<ApModuleConfigurationData> CollectConfiguration()
        {
            return (from component in ListEngineeringComponents()
                    select CollectConfigurationInt(component)).ToList();
        }

        private ApModuleConfigurationData CollectConfigurationInt(IEngineeringComponent component)
        {
            ushort? value;
            // A missing AP address, or one that is present but null, ends the work early, before
            // any device communication.
            if (!component.ExportData().TryGetApAddress(out value) || !value.HasValue)
            {
                return null;
            }
            var genericParameters = CollectGenericParameters(component);
            // These defaults remain whenever a parameter was not read successfully: hardware
            // version 0 and empty strings for the rest.
            uint hardwareVersion = 0;
            string firmwareVersion = "";
            string libApVersion = "";
            string productKey = "";

            foreach (var key in genericParameters.Keys)
            {
                if (key.IsFirmwareVersionParameter())
                {
                    // Trailing zero padding is stripped before UTF-8 decoding. For example, the
                    // bytes 0x41 0x42 0x00 0x00 decode as "AB" with no embedded NUL characters.
                    firmwareVersion = Encoding.UTF8.GetString(Trim(genericParameters[key]));
                }
                else if (key.IsHardwareVersionParameter())
                {
                    // Only the first byte is used, so the later cast to byte never loses
                    // information.
                    hardwareVersion = genericParameters[key][0];
                }
                else if (key.IsLibApVersionParameter())
                {
                    libApVersion = Encoding.UTF8.GetString(Trim(genericParameters[key]));
                }
                else if (key.IsProductKeyParameter())
                {
                    productKey = Encoding.UTF8.GetString(Trim(genericParameters[key]));
                }
            }
            return new ApModuleConfigurationData
            {
                KokaID = value.Value,
                FirmwareVersion = firmwareVersion,
                HardwareVersion = new byte?((byte)hardwareVersion),
                LibApVersion = libApVersion,
                ProductKey = productKey
            };
        }
        /// <summary>
        /// Returns a map from parameter definition to raw value. The map is empty if no ENGP device
        /// is available, if no device description exists for the order code, or if the read task
        /// faults. Reads that were not successful are simply left out.
        /// </summary>
        private Dictionary<IParameterDefinition, byte[]> CollectGenericParameters(IEngineeringComponent component)
        {
            var result = _onlineDeviceManager.GetEngpDeviceAsync(component, _cancellationToken).ResultEx(Zallevia.Plugin.CPX_AP.Logic.Communication.OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            if (result == null || result.Data == null)
            {
                return new Dictionary<IParameterDefinition, byte[]>();
            }

            // Takes the first description for the order code; if none is found, no parameters
            // are read.
            var apDeviceDescription = _apDeviceDescriptionProxy.GetApDeviceDescriptionsByOrderCode(component.Product.OrderCode).FirstOrDefault<IApDeviceDescription>();
            if (apDeviceDescription == null)
            {
                return new Dictionary<IParameterDefinition, byte[]>();
            }
            // The selected definitions are keyed by address so that read results, which come back
            // keyed by address, can be mapped back to their definitions. Two definitions with the
            // same address would make ToDictionary throw.
            var parameterDefinitions = (from p in apDeviceDescription.ProductDefinition.GetParameters(null)
                                        where p.IsFirmwareVersionParameter() || p.IsHardwareVersionParameter() || p.IsLibApVersionParameter() || p.IsProductKeyParameter()
                                        select p).ToDictionary(p => p.Address, p => p);
            var loadParametersTask = _parameterReaderFactory.CreateDeviceParameterReader(result.Data).MultiReadDeviceParameterValuesAsync(parameterDefinitions.Keys.ToList(), _cancellationToken);
            // A task that has already faulted, or faults while .Result blocks, yields an empty set.
            if (loadParametersTask.Status == global::System.Threading.Tasks.TaskStatus.Faulted)
            {
                return new Dictionary<IParameterDefinition, byte[]>();
            }
            try
            {
                return loadParametersTask.Result.Where((r) => r.Successful)
                    .ToDictionary(r => parameterDefinitions[r.Data.Item1], r => r.Data.Item2);
            }
            catch (global::System.AggregateException) when (loadParametersTask.IsFaulted)
            {
                return new Dictionary<IParameterDefinition, byte[]>();
            }
        }

        /// <summary>
        /// Removes only trailing zero bytes; leading and inner zeros stay. For example, 41 00 42 00
        /// 00 becomes 41 00 42, and an all-zero array becomes empty. A null or empty array is
        /// returned unchanged.
        /// </summary>
        private static byte[] Trim(byte[] arr)
        {
            if (arr == null || arr.Length == 0)
            {
                return arr;
            }
            return arr.Reverse().SkipWhile((x) => x == 0).Reverse().ToArray();
        }

        /// <summary>
        /// The graph is filtered to AP connections from the master, then exported and wrapped. Both
        /// ends of every connection are taken and expanded into their components' engineering
        /// components. Distinct, using the default equality comparer, removes the repeats that
        /// arise when a component sits on several connections. The query is lazy.
        /// </summary>
        private IEnumerable<IEngineeringComponent> ListEngineeringComponents()
        {
            var apMasterId = this._apMasterComponentManager.ApMasterEngineeringComponent.Component.Id;
            return new SimpleComponentGraph(this._componentManager.ComponentDataService.ComponentGraph.GetFilteredGraph(apMasterId, ConnectionTypes.ApConnectionTypeId)
                .ExportData())
                .Connections
                .SelectMany(c => new[] { c.SourceEngineeringComponent, c.TargetEngineeringComponent })
                .SelectMany((EngineeringComponent c) => c.Component.EngineeringComponents)
                .Distinct<EngineeringComponent>();
        }
    }
}
