/*
 * Turns a CODESYS scan stored as the current component's import data into groups of modules ready
 * for import. GetImportComponents checks that the import data comes from a CODESYS scan and holds
 * exactly one EtherCAT slave. It converts each of that slave's child modules into an ImportItem by
 * reading the module code from its CODESYS device identification and looking up engineering
 * product data. GroupComponents then splits the item sequence into ImportComponents. A group keeps
 * growing while all its items and the next one are CPX-AP terminal modules whose connectors are
 * compatible with the group's last item. Unexpected input shapes surface as ImportException.
 */
using Zallevia.ToolSuite.Importer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Zallevia.ComponentData.Contract;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.Plugin.CPX_AP.Codesys;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Logic.Helper;

namespace Zallevia.Plugin.CPX_AP.Logic.EtherCat
{
    public class ImportAnalyzer
    {
        private readonly IComponentManager _componentManager;
        private readonly IApDeviceDescriptionProxy _deviceDescriptionProxy;
        private readonly IEngineeringProductDataProvider _engineeringProductDataProvider;
        private readonly IExternalLogger _logger;

        public ImportAnalyzer(IComponentManager componentManager, IApDeviceDescriptionProxy apDeviceDescriptionProxy, IEngineeringProductDataProvider engineeringProductDataProvider, IExternalLogger logger)
        {
            _componentManager = componentManager;
            _deviceDescriptionProxy = apDeviceDescriptionProxy;
            _engineeringProductDataProvider = engineeringProductDataProvider;
            _logger = logger;
        }

        private IComponent CurrentComponent => _componentManager.ComponentDataService.Component;

        /// <summary>
        /// Returns an empty list when nothing is to be imported or the source is not a CODESYS
        /// scan, but null when the single slave has one child module or none. Callers must handle
        /// both results.
        /// </summary>
        public IReadOnlyList<ImportComponent> GetImportComponents(CancellationToken ct = default)
        {
            var components = CurrentComponent.ImportComponents?.Items?.ToList();
            if (components == null || components.Count == 0 || !components.Any())
            {
                _logger.Info($"No components to import specified on component: {CurrentComponent.Name} (Id: {CurrentComponent.Id})");
                return new List<ImportComponent>();
            }

            // Only the first component's Source parameter is checked, and the check comes before
            // the count check. Several components from another source therefore yield an empty
            // list rather than an exception.
            if (components[0].ParameterSet.GetValue<string>("Source") != "CODESYSScan")
            {
                return new List<ImportComponent>();
            }


            if (components.Count > 1)
            {
                throw new ImportException($"Expected exactly one component, representing CPX-AP EtherCAT slave device");
            }

            var apModules = components[0].Children.Items?.ToList();
            if (apModules == null || apModules.Count <= 1)
            {
                return null;
            }
            // Cancellation is observed here, before item conversion. Select is lazy, so the
            // conversion actually runs inside GroupComponents' loop.
            ct.ThrowIfCancellationRequested();

            return GroupComponents(apModules.Select(CreateImportItem(_deviceDescriptionProxy, _engineeringProductDataProvider)));
        }

        private static Func<IEngineeringComponent, ImportItem> CreateImportItem(IApDeviceDescriptionProxy deviceDescriptionProxy, IEngineeringProductDataProvider engineeringProductDataProvider)
        {
            return ecModule => ImportItem.CreateImportItem(ecModule, deviceDescriptionProxy, engineeringProductDataProvider);
        }

        /// <summary>
        /// Example: A and B are compatible terminal modules, C is not a terminal module, and D is a
        /// terminal module. A opens a group and B joins it. C closes that group and opens its own.
        /// D closes C's group, because a group holding a non-terminal item never accepts more. The
        /// result is [A,B], [C], [D].
        /// </summary>
        private static IReadOnlyList<ImportComponent> GroupComponents(IEnumerable<ImportItem> importItems)
        {
            var result = new List<ImportComponent>();
            ImportComponent currentComponent = null;
            foreach (var importItem in importItems)
            {
                if (currentComponent != null && !currentComponent.IsImportItemTerminalModule(importItem))
                {
                    result.Add(currentComponent);
                    currentComponent = null;
                }

                if (currentComponent == null)
                {
                    currentComponent = new ImportComponent();
                }

                currentComponent.AddItem(importItem);
            }

            // The last open group is never closed inside the loop, so it is added here. An empty
            // input leaves it null and yields an empty list.
            if (currentComponent != null)
            {
                result.Add(currentComponent);
            }

            return result;
        }
    }

    public sealed class ImportComponent
    {
        public bool IsCpxApTerminal => Items.All(item => item.IsCpxApTerminalModule);

        public ImportItem FindApMaster() => Items.FirstOrDefault(item => item.IsApMaster);

        /// <summary>
        /// Prefers the AP master item and otherwise falls back to the first item. This needs at
        /// least one item, which every group built by GroupComponents has.
        /// </summary>
        public ImportItem MainItem => FindApMaster() ?? Items[0];

        public IList<ImportItem> Items { get; } = new List<ImportItem>();

        public bool IsImportItemTerminalModule(ImportItem importItem)
        {
            // A group containing any non-terminal item accepts nothing further. Compatibility is
            // checked only against the group's last item, not against every member.
            if (!IsCpxApTerminal || !importItem.IsCpxApTerminalModule)
            {
                return false;
            }
            return DeviceCompatibilityHelper.AreDevicesCompatible(Items[Items.Count - 1].EngineeringProductData.Connectors, importItem.EngineeringProductData.Connectors);
        }

        public void AddItem(ImportItem importItem)
        {
            Items.Add(importItem);
        }
    }

    public sealed class ImportItem
    {
        /// <summary>
        /// Captures the eight alphanumeric characters that follow the leading 1D_ and precede an
        /// underscore. GetModuleCode reads them as hexadecimal.
        /// </summary>
        private static readonly Regex ModuleCodeRegex = new Regex("^1D_([a-zA-Z0-9]{8})_.*", RegexOptions.Compiled);

        public static ImportItem CreateImportItem(IEngineeringComponent ecModule, IApDeviceDescriptionProxy deviceDescriptionProxy, IEngineeringProductDataProvider engineeringProductDataProvider)
        {
            var codesysDeviceIdentification = GetCodesysDeviceIdentification(ecModule);
            var moduleCode = GetModuleCode(codesysDeviceIdentification);
            // Any of the three steps can end in ImportException, so one unknown or malformed
            // module aborts the whole GetImportComponents call.
            var engineeringProductData = engineeringProductDataProvider.GetEngineeringProductData(moduleCode);

            if (engineeringProductData == null)
            {
                throw new ImportException($"Failed to get engineering product for: {codesysDeviceIdentification}");
            }

            return new ImportItem(ecModule, moduleCode, engineeringProductData);
        }

        private static string GetCodesysDeviceIdentification(IEngineeringComponent ecModule)
        {
            if (!ecModule.Product.ParameterSet.TryGetValue(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceIdentification, out string codesysDeviceIdentification))
            {
                throw new ImportException($"Missing CODESYS device identification for EtherCAT module: {ecModule.Name}");
            }
            return codesysDeviceIdentification;
        }

        private static uint GetModuleCode(string codesysDeviceIdentification)
        {
            // Only the module-code part of the parsed identification is used; the other two
            // outputs are discarded.
            if (!CodesysHelper.TryParseCodesysDeviceIdentification(codesysDeviceIdentification, out _, out var moduleCode, out _))
            {
                throw new ImportException($"Provided CODESYS device identification is invalid: {codesysDeviceIdentification}");
            }

            var match = ModuleCodeRegex.Match(moduleCode);
            if (!match.Success || match.Groups.Count != 2)
            {
                throw new ImportException($"Failed to parse module code from CODESYS device identification: {codesysDeviceIdentification}");
            }

            moduleCode = match.Groups[1].Value;
            // Example: a module-code part "1D_0000ABCD_rev" captures "0000ABCD", which parses to
            // 43981.
            return Convert.ToUInt32(moduleCode, 16);
        }

        public ImportItem(IEngineeringComponent originalImportData, uint moduleCode, EngineeringProductData engineeringProductData)
        {
            OriginalImportData = originalImportData;
            ModuleCode = moduleCode;
            EngineeringProductData = engineeringProductData;
        }

        public IEngineeringComponent OriginalImportData { get; }

        public EngineeringProductData EngineeringProductData { get; }

        public uint ModuleCode { get; }

        public bool IsCpxApTerminalModule => EngineeringProductData.HasAnyBackplaneConnectors();

        public bool IsApMaster => EngineeringProductData.IsApMasterComponent();
    }
}
