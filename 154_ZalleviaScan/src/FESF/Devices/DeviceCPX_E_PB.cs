using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zallevia.EditorSDK;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Firmware;
using FirmwareHandler = Zallevia.Scan.FESF.Firmware.FirmwareHandler;

namespace Zallevia.Scan.FESF
{
    /// <summary>
    /// CPX-E-PB (PROFIBUS bus module of CPX-E): not found by a scan; its firmware goes over the module's USB (virtual
    /// COM) port with the FESF firmware handler. HardwareTypeId "1" is the device-family its firmware files name
    /// (Zallevia.Firmware.Adapter.Ffwu maps family "1" to CPX-E-PB 4080496), which the handler compares.
    /// </summary>
    public class DeviceCPX_E_PB : DeviceType
    {
        /// <summary>
        /// Type GUID (not given by the code).
        /// </summary>
        public const string ID = "93ed32d3-c251-4aee-8560-0b16f961a8b7";

        public DeviceCPX_E_PB(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "1", new Guid(ID), "CPX-E-PB", true, scanHandler, new List<ProductInfo>
            {
                new ProductInfo(new Guid(ID), 1, "4080496", "CPX-E-PB", "CPX", "Bus module PROFIBUS DP for CPX-E")
            })
        {
            HardwareFamilyName = "CPX";
            IsScanable = false;
        }

        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsVisibleInFwWizard(ScanInformationVar device)
        {
            return true;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "ffwu" };
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            return "4080496";
        }

        public override string GetDescription(ScanInformationVar device)
        {
            return "Bus module PROFIBUS DP for CPX-E";
        }

        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            var handler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(handler, serviceProvider, lateBindingPath, device);
            return handler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            var handler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(handler, device);
            return handler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            var handler = new FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(handler, null);
            return handler;
        }

        /// <summary>
        /// Firmware is written over the USB port only; the port dialog offers its COM ports.
        /// </summary>
        protected override IList<InterfaceType> GetFirmwareDownloadInterfaceTypes()
        {
            return new ReadOnlyCollection<InterfaceType>(new List<InterfaceType> { USBSerialInterfaceType.Instance });
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.CPX);
            catList.Add(DeviceCategory.Fieldbus);
        }
    }
}
