/*
 * Imports an AP topology from component data into the device list. Each engineering component
 * except the master is sorted by its ApAddress and resolved, through its module code and part
 * number, to a device description and an order code. It is then created by the device factory and
 * inserted at its zero-based slot. Components with no matching order code are skipped after an
 * error dialog, and a finished message is sent once the background work ends.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.SuiteUI.Contract;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Plugin.CPX_AP.Logic
{
    using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;

    public class DataImportService : IDataImportService, INeedComponentManager, INeedDeviceFactory, INeedDeviceManager, INeedApDeviceDescriptionProxy, INeedHostDialogService, INeedMessenger
    {
        /// <summary>
        /// ImportDataAsync only processes values that match ComponentDataBase; it ignores any other
        /// type without error.
        /// </summary>
        public string[] GetSupportedDataTypes() => new[] { nameof(ComponentDataBase), nameof(ComponentData) };

        public async Task ImportDataAsync<T>(T importData)
        {
            // The loop runs on a thread-pool task. An exception thrown inside it surfaces at this
            // await, and the finished message below is then not sent.
            await Task.Run(async () =>
            {
                if (importData is ComponentDataBase componentData)
                {
                    // The master's part number identifies the component that owns the topology, so
                    // the master is not added as a device.
                    var apMasterPartNumber = ComponentManager.Value.ComponentDataService.Component.MainEngineeringComponent.Product.PartNumber;

                    // Sorting by ApAddress in ascending order means each InsertDevice call uses an
                    // index no lower than the calls before it.
                    var engineeringComponents = componentData.EngineeringComponents
                        .OrderBy(x =>
                        {
                            x.ParameterSet.TryGetValue("ApAddress", out ushort apAddress);
                            return apAddress;
                        });

                    foreach (var engineeringComponent in engineeringComponents)
                    {
                        var partNumber = engineeringComponent.Product.PartNumber;
                        if (string.Equals(apMasterPartNumber, partNumber))
                        {
                            //master itself => skip
                            continue;
                        }
                        // Both values are required. A missing one aborts the whole import,
                        // including any components not yet processed.
                        if (!engineeringComponent.ParameterSet.TryGetValue("ApAddress", out ushort slotNumber) ||
                            !engineeringComponent.ParameterSet.TryGetValue("ModuleCode", out uint moduleCode)
                            )
                        {
                            throw new Exception($"Missing information from AP topology import.");
                        }
                        var newIndex = slotNumber - 1; //Because ImportData is 1-indexed

                        // The description is looked up for the current UI culture, with fallback
                        // enabled and the part number passed as the fallback key.
                        var apDeviceDescription =
                            ApDeviceDescriptionProxy.Value.GetLatestApDeviceDescriptionForCulture(
                                moduleCode,
                                CultureInfo.CurrentUICulture,
                                fallBack: true,
                                fallBackPartNumber: partNumber
                            );
                        string orderCode = GetOrderCode(apDeviceDescription, moduleCode, partNumber);

                        // An unresolved order code skips only this component. The dialog shows the
                        // part number and the zero-based index, for example index 2 for ApAddress
                        // 3.
                        if (string.IsNullOrWhiteSpace(orderCode))
                        {
                            // When no dialog service is set, the failed component is skipped
                            // silently.
                            if (HostDialogService != null)
                            {
                                await HostDialogService.Invoke().ShowMessageDialogAsync(
                                    string.Format(
                                        LocalizedTexts.CPX_AP_FailedToImportDevice_DialogText,
                                        partNumber,
                                        newIndex
                                    ),
                                    LocalizedTexts.CPX_AP_FailedToImportDevice_DialogTitle,
                                    DialogIcon.Error,
                                    DialogButtons.Ok
                                );
                            }
                            continue;
                           
                        }
                        var newDevice = DeviceFactory.Value.CreateDevice(orderCode, apDeviceDescription, newIndex);

                        DeviceManager.Value.InsertDevice(newIndex, newDevice);
                    }
                }
            });
            
            //Notifies the PlugIn when the DataImport is done.
            Messenger.Send(MessageTypes.DataImportFinished, this, new DataMessageArgs<bool>(true));
        }

        /// <summary>
        /// Returns the order code of the first variant whose module code matches and whose main or
        /// alternative part number, written as a decimal string, equals partNumber ignoring case.
        /// Alternative part numbers and alternative order codes are paired by position, so a match
        /// at alternative index 1 returns the alternative order code at index 1. Returns null when
        /// nothing matches.
        /// </summary>
        private static string GetOrderCode(
            IApDeviceDescription apDeviceDescription,
            uint moduleCode,
            string partNumber)
        {
            var variantDefinitions = apDeviceDescription.ProductDefinition.GetVariantDefinitions();
            foreach (var variantDefinition in variantDefinitions)
            {
                if (variantDefinition.GetModuleCode() == moduleCode)
                {
                    uint mainPartNumber = variantDefinition.GetPartNumber();

                    if (string.Equals(mainPartNumber.ToString(), partNumber, StringComparison.OrdinalIgnoreCase))
                    {
                        return variantDefinition.GetOrderCode();
                    }

                    for (int i = 0; i < variantDefinition.GetAlternativePartNumbers().Count(); i++)
                    {
                        mainPartNumber = variantDefinition.GetAlternativePartNumbers().ElementAt(i);
                        if (string.Equals(mainPartNumber.ToString(), partNumber, StringComparison.OrdinalIgnoreCase))
                        {
                            return variantDefinition.GetAlternativeOrderCodes().ElementAt(i);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// These dependencies must be set before ImportDataAsync runs. Only HostDialogService is
        /// checked for null, and it is invoked again for each failure dialog.
        /// </summary>
        public ILazyRequest<IComponentManager> ComponentManager { get; set; }
        public ILazyRequest<IDeviceFactory> DeviceFactory { get; set; }
        public ILazyRequest<IDeviceManager> DeviceManager { get; set; }
        public Func<IToolHostDialogService> HostDialogService { get; set; }
        public IMessenger Messenger { get; set; }
        public ILazyRequest<IApDeviceDescriptionProxy> ApDeviceDescriptionProxy { get; set; }
    }
}
