/*
 * Writes a CODESYS device identification onto the incoming AP connector of an AP device's
 * engineering component, after the messenger reports that the device's data model has loaded.
 * Assigning Messenger registers the handler, so DeviceComponentConfigurationManager and
 * ApMasterComponentManager must be set before the first message arrives. The AP master and
 * components without an incoming AP connector are skipped. The factory builds the identification
 * from a module code, which GetModuleCode takes from a matching non-OE variant when one exists.
 * Write failures are shown as a warning dialog without blocking the handler.
 */
using DisposableBase = Zallevia.Plugin.CPX_AP.Common.DisposableBase;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.CoDeSys.Contract;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ComponentData.Contract;
using Zallevia.Engt.LibEngtWrapper;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using System;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;

namespace Zallevia.Plugin.CPX_AP.Logic.Codesys
{
    /// <summary>
    /// Observer, that manages the identification of Codesys Ethercat slave devices
    /// </summary>
    internal class DeviceIdentificationObserver : DisposableBase, INeedMessenger, INeedDeviceComponentConfigurationManager,
        INeedApMasterComponentManager, INeedComponentManager, INeedEcMasterManager
    {
        /// <summary>
        /// Supplies both the product code and device type for a module code, and formats them into
        /// the identification stored in the parameter set.
        /// </summary>
        private readonly ILazyRequest<ICodesysDeviceIdentificationFactory> _codesysDeviceIdentificationFactory;
        private readonly ILazyRequest<IHostDialogService> _hostDialogService;
        private IMessenger _messenger;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceIdentificationObserver"/> class.
        /// </summary>
        /// <param name="codesysDeviceIdentificationFactory">Factory for codesys device identification</param>
        /// <param name="hostDialogService">Host dialog service</param>
        public DeviceIdentificationObserver(
            ILazyRequest<ICodesysDeviceIdentificationFactory> codesysDeviceIdentificationFactory,
            ILazyRequest<IHostDialogService> hostDialogService)
        {
            _codesysDeviceIdentificationFactory = codesysDeviceIdentificationFactory;
            _hostDialogService = hostDialogService;
        }

        public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }

        public ILazyRequest<IComponentManager> ComponentManager { get; set; }

        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }

        public ILazyRequest<IEcMasterManager> EcMasterManager { get; set; }

        public IMessenger Messenger
        {
            get
            {
                return _messenger;
            }
            set
            {
                // Register is called on the assigned value, so setting null throws. Each new
                // messenger gets its own registration.
                _messenger = value;
                _messenger.Register<IMessageArgs>(MessageTypes.ApDeviceDataModelLoaded, OnApDeviceDataModelLoaded);
            }
        }

        private void OnApDeviceDataModelLoaded(object sender, IMessageArgs args)
        {
            // The sender of this message must be the loaded IApDevice; the cast throws otherwise.
            var device = (IApDevice)sender;

            //Set codesys device identification
            SetCodesysDeviceIdentification(device);
        }

        private void SetCodesysDeviceIdentification(IApDevice device)
        {
            var engineeringComponent = DeviceComponentConfigurationManager.Value.GetEngineeringComponent(device);
            // Changes are made on this exported copy and only reach the component through
            // ImportData below.
            var engineeringComponentData = engineeringComponent.ExportData();

            // The AP master component keeps its identification untouched.
            if (ApMasterComponentManager.Value.ApMasterEngineeringComponent != null &&
                ApMasterComponentManager.Value.ApMasterEngineeringComponent.Id == engineeringComponentData.Id)
            {
                return;
            }
            // Takes the first incoming AP connector; backplane connectors are not excluded here.
            var connectorData = engineeringComponentData.Connectors.FirstOrDefault(x => x.Role == ConnectorRole.In && x.ConnectionType == ConnectionTypes.ApConnectionTypeId);
            if (connectorData == null)
            {
                return;
            }

            _codesysDeviceIdentificationFactory.Value.CreateApEtherCatModuleDeviceIdentification(GetModuleCode(device), out var productCode, out var deviceType);
            // The device type gets a caret in front and is handed to the factory as the module
            // identification mask.
            var apModuleIdentificationMask = "^" + deviceType;
            var deviceIdentification =
                _codesysDeviceIdentificationFactory.Value.GetParameterSetFormattedCodesysDeviceIdentification(productCode, apModuleIdentificationMask);
            try
            {
                // Sets the parameter, or adds it if missing, then imports the whole modified data
                // back into the component.
                connectorData.ParameterSet.SetOrAddValue(Connector.ParameterName.CoDeSys.DeviceIdentification, deviceIdentification);
                engineeringComponent.ImportData(engineeringComponentData);
            }
            catch (Exception ex)
            {
                // The dialog runs on the thread pool and is not awaited, so the handler returns at
                // once. The exception message is used for both the title and the text.
                Task.Run(async () => await _hostDialogService.Value.ShowMessageDialogAsync(ex.Message, ex.Message, DialogIcon.Warning, DialogButtons.Ok));
            }
        }

        private uint GetModuleCode(IApDevice device)
        {
            // For an OE variant (name ending in "OE"), the code of the
            // matching converted variant is used; otherwise, or when no such variant exists, the
            // device's own module code is used.
            if (device.CurrentDeviceVariant != null)
            {
                // When IsOEVariant returns true, its out value is the non-OE name. That name must
                // match a variant name exactly, or the device's own module code is used.
                if (Zallevia.Plugin.CPX_AP.Interfaces.VariantDefinitionExtensions.IsOEVariant(device.CurrentDeviceVariant.Name.Value, out var nonOeVariant))
                {
                    var matchingVariant = device.Variants.FirstOrDefault(x => x.Name.Value == nonOeVariant);
                    if (matchingVariant != null)
                    {
                        return matchingVariant.GetModuleCode();
                    }
                }
            }
            return device.ModuleCode;
        }
    }
}
