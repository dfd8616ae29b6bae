/*
 * Exports the drive's PCK data as a TIA Portal source data block. The data block is text with a
 * header, followed by one assignment line per byte. The export command takes the PCK bytes from
 * the electric drive logic. It derives a device name, a device type and a fieldbus code from the
 * wrappers and drive components that derived classes supply. It then asks the user for a save path
 * through the host dialog service and writes the lines there. A failed write shows an error
 * dialog. Derived classes must provide NocCodeWrapper and DeviceNameWrapper.
 */
using Zallevia.Tool.CommonUIComponents.Contract;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Models;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    public abstract class TiaPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Used for the dialog's default extension, its filter and the suggested file name.
        /// </summary>
        private readonly string _tiaDbExtension = ".db";

        public TiaPageViewModel()
        {
            ExportToTiaPortalCommand = new RelayCommand(ExportToTiaPortalCommandMethod);
        }

        public abstract ToolParameterWrapper NocCodeWrapper { get; set; }
        public abstract ToolParameterWrapper DeviceNameWrapper { get; set; }

        private void ExportToTiaPortalCommandMethod(object obj)
        {
            // Stops silently when no logic object is available or when it is not an
            // IElectricDriveLogic.
            if (!(this.LogicRequestDelegate?.Invoke() is Zallevia.Tool.Drives.Interfaces.Logic.IElectricDriveLogic logic)) return;

            // The first argument is passed as null and the out value is discarded; a null result
            // ends the export before any dialog opens.
            var pck = logic?.GetPckExport(null, out _);
            if (pck == null) return;

            var deviceName = GetDeviceName();
            var deviceType = GetDeviceType();
            var fieldBus = GetFieldBusString(logic);
            var pluginVersion = VersionInfo.ToString();
            var lines= CreateTiaDbLines(deviceName, deviceType, fieldBus, pluginVersion, pck);

            // The suggested file name is the device name plus ".db"; for example, a name of
            // "Axis1" suggests "Axis1.db".
            var fileDialog = new LocalFileDialog
            {
                Multiselect = false,
                CheckPathExists = true,
                DefaultExt = _tiaDbExtension,
                InitialDirectory = "%HOMEPATH%",
                Filter = $"{Translation.ControlModulePckFilesText} (*{_tiaDbExtension})|*{_tiaDbExtension}",
                FileName = $"{deviceName}{_tiaDbExtension}"
            };

            var dialogTask = HostDialogService.ShowSaveFileDialogAsync(fileDialog);
            // Wait blocks the calling thread until the user closes the dialog, so the code below
            // sees the final result and file name.
            dialogTask.Wait();

            // Writes only when the user confirmed and the chosen name is not blank; a cancel ends
            // the export without a message.
            if (dialogTask.Result == SuiteUI.Contract.Dialog.DialogResult.Ok && !string.IsNullOrWhiteSpace(fileDialog.FileName))
            {
                string path = fileDialog.FileName;
                try
                {
                    // WriteAllLines creates the file or overwrites an existing one.
                    File.WriteAllLines(path, lines);
                }
                catch (Exception)
                {
                    // Any exception from the write shows the permission error. The dialog task is
                    // not awaited, so the command returns without waiting for the dialog to close.
                    HostDialogService?.ShowMessageDialogAsync(Translation.ControlModuleWritePermissionErrorText,
                        Translation.ControlModulePermissionErrorHeader, SuiteUI.Contract.Dialog.DialogIcon.Error);

                }

            }
        }

        /// <summary>
        /// Takes the first two dash-separated parts of the code; for example, "AB-12-X3" gives
        /// "AB-12". A null code or a code without a dash returns a fixed fallback text.
        /// </summary>
        private string GetDeviceType()
        {
            var noCode = NocCodeWrapper?.GetAs<string>();
            if (noCode == null) return "Uknown Device";
            var splitterdNoc = noCode.Split('-');
            if (splitterdNoc.Length >= 2) return splitterdNoc[0] + "-" + splitterdNoc[1];
            else return "Unknown Device";
        }

        private string GetDeviceName()
        {
            // A null name falls back to "Cmmt"; an empty string is returned as it is.
            var deviceName = DeviceNameWrapper?.GetAs<string>();
            if (deviceName == null)
                return "Cmmt";
            return deviceName;

        }

        /// <summary>
        /// Maps the fieldbus to a two-letter code for the generated comment line. It returns a
        /// fallback text when the drive components are not IElectricDriveComponents, when no
        /// fieldbus is reported, or when the fieldbus is another type.
        /// </summary>
        private string GetFieldBusString(Zallevia.Tool.Drives.Interfaces.Logic.IElectricDriveLogic logic)
        {
            var fieldBus = (logic.DriveComponents as IElectricDriveComponents)?.GetFieldBus();
            if (!fieldBus.HasValue) return "Uknown Fieldbus";
            switch (fieldBus)
            {
                case Zallevia.Tool.Drives.Interfaces.Logic.FieldBus.EtherCat:
                    return "EC";
                case Zallevia.Tool.Drives.Interfaces.Logic.FieldBus.Ethernet_POWERLINK:
                    return "EP";
                case Zallevia.Tool.Drives.Interfaces.Logic.FieldBus.ProfinetIo:
                    return "PN";
                default:
                    return "Unknown Fieldbus";
            }
        }

        /// <summary>
        /// Builds the data block source: a fixed header, an array declaration sized to the byte
        /// count, then one line per byte. For example, bytes 0x0A and 0xFF give "Array[0..1] of
        /// Byte;", "THIS[0] := 16#0A;" and "THIS[1] := 16#FF;". The caller guarantees that
        /// contentBytes is not null.
        /// </summary>
        private List<string> CreateTiaDbLines(string deviceName, string deviceType, string fieldBus, string plugInVersion, byte[] contentBytes)
        {
            var tiaLines = new List<string>();
            tiaLines.Add($"DATA_BLOCK \"{deviceName}\"");
            tiaLines.Add("TITLE = Parameter file for Zallevia servo drive");
            tiaLines.Add("{ S7_Optimized_Access := 'TRUE' } ");
            tiaLines.Add("AUTHOR : Zallevia");
            tiaLines.Add("FAMILY : 'E-Drives'");
            tiaLines.Add("VERSION : 1.0");
            tiaLines.Add("NON_RETAIN");
            tiaLines.Add($"//Generated by {deviceType}-{fieldBus} Plug-in {plugInVersion}");
            tiaLines.Add($"Array[0..{contentBytes.Length-1}] of Byte;");
            tiaLines.Add("BEGIN");
            var index = 0;
            foreach (var singleByte in contentBytes)
            {
                // X2 always writes two uppercase hex digits, so a byte value of 5 appears as
                // 16#05.
                tiaLines.Add($"    THIS[{index}] := 16#{singleByte.ToString("X2")};");
                ++index;
            }
            tiaLines.Add("END_DATA_BLOCK");

            return tiaLines;
        }

        public RelayCommand ExportToTiaPortalCommand { get; }

        protected override void HandlePropertyChanges(string propertyName) { }

        #region  ReportParamValid
        protected override void DeviceDataModelChanged() { }

        protected override void InternalDataModelChanged() { }

        protected override void ActiveRoleChanged() { }

        protected override void ResumeAsync() { }

        protected override void SuspendAsync() { }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {

        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {

        }
        #endregion  ReportParamValid






        protected override void OnlineStateChanged(bool onlineState)
        {

        }
    }
}
