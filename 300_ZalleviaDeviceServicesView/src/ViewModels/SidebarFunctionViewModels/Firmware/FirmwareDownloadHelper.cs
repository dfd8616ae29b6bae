/*
 * Keeps a scan-list device entry and the firmware download state in step, in both directions. The
 * constructor subscribes to the entry's property changes, so a replaced Device on the entry is
 * copied onto the helper. In the other direction, progress, action text and outcome flags are
 * written from the helper onto the entry. PropagateToScanListEntry mirrors progress while a
 * download runs, and ConcludeDownload writes the final text and the success or error flags once it
 * ends. Dispose must be called to release the subscription taken in the constructor.
 */
using System;
using System.ComponentModel;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    /// <summary>
    /// Class componensating the different models <see cref="Zallevia.MyProjects.Facade.FirmwareModel"/> and <see cref="ListItemDeviceViewModel"/> in both ways
    /// </summary>
    public class FirmwareDownloadHelper : FirmwareDownloadHelperBase, IDisposable
    {
        public FirmwareDownloadHelper(FirmwareModel firmwareModel, ListItemDeviceViewModel deviceViewModel)
            : base(firmwareModel, deviceViewModel.Device)
        {
            _itemViewModel = deviceViewModel;
            // The root entry is looked up once here; the sidebar page uses it to disable and
            // re-enable the device's whole branch around a transfer.
            RootDeviceViewModel = deviceViewModel.GetRoot<ListItemDeviceViewModel>();
            deviceViewModel.PropertyChanged += DeviceViewModel_PropertyChanged;
        }

        private void DeviceViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of the entry's Device is mirrored; every other property change is
            // ignored.
            if (e.PropertyName == nameof(Device))
            {
                Device = _itemViewModel.Device;
            }
        }

        public ListItemDeviceViewModel RootDeviceViewModel { get; }

        /// <summary>
        /// A delayed conclusion keeps the current download status and shows an error or a waiting
        /// message. For example, with canceled false, delayedConclusion true and no error text, the
        /// action text becomes the waiting-for-changes resource and ShowProgress becomes false. A
        /// normal conclusion resets the status to None and blanks the text.
        /// </summary>
        public override void ConcludeDownload(string errorText, bool canceled, bool delayedConclusion = false)
        {
            if (delayedConclusion == false)
            {
                FirmwareDownloadStatus = ToolSuite.Core.FirmwareDownloadStatus.None;
            }
            // The backing fields are assigned directly, so both change notifications are raised
            // explicitly right after.
            _progressValue = " ";
            _actionText = canceled || delayedConclusion == false ? " " :
                string.IsNullOrWhiteSpace(errorText) == false ? errorText : ToolSuite.Core.Properties.Resources.SuiteCore_WaitingForChangesToBeApplied;
            OnPropertyChanged(nameof(ActionText));
            OnPropertyChanged(nameof(ProgressValue));
            if (_itemViewModel != null)
            {
                _itemViewModel.ShowProgress = IsDownloadingOrTransferring && delayedConclusion == false;
                _itemViewModel.ActionText = ActionText;
                _itemViewModel.ProgressValue = ProgressValue;
                // An error takes precedence and leaves ShowSuccess untouched; without one, success
                // is shown unless the download was canceled.
                if (string.IsNullOrWhiteSpace(errorText) == false)
                {
                    _itemViewModel.ErrorText = errorText;
                    _itemViewModel.ShowError = true;
                }
                else
                {
                    _itemViewModel.ShowSuccess = !canceled;
                }
            }
            // Clearing IsCancelable makes the sidebar page switch its hero button back from cancel
            // to transfer.
            IsCancelable = false;
            CanExecuteCancel = true;
        }

        protected override void PropagateToScanListEntry()
        {
            if (_itemViewModel == null)
            {
                return;
            }
            _itemViewModel.ShowProgress = IsDownloadingOrTransferring;
            _itemViewModel.ActionText = ActionText;
            _itemViewModel.ProgressValue = ProgressValue;
        }

        private readonly ListItemDeviceViewModel _itemViewModel;

        public void Dispose()
        {
            _itemViewModel.PropertyChanged -= DeviceViewModel_PropertyChanged;
        }
    }
}
