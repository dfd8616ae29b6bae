/*
 * Links an app download to one device row of the scan list. The helper is built from an app model
 * and a row view model and follows the row when the row swaps its device. It mirrors progress,
 * action text, errors and success back onto that row. The event-args class carries a helper
 * together with the change action. Dispose removes the row subscription and has to be called when
 * the helper is dropped.
 */
using System;
using System.ComponentModel;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.Cloud.Interfaces;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.Model.BackendFunctions;
using Zallevia.DeviceServices.Model.HistoryManagement;
using Zallevia.DeviceServices.Model.Utilities;
using Zallevia.DeviceServices.View.ProductManagement;
using Zallevia.DeviceServices.View.ProductManagement.CloudHandling;
using Zallevia.DeviceServices.View.SubViewModels.DeviceStateDetail;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.Views.DataGridScan;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps
{
    public class AppDownloadHelperChangedEventArgs : EventArgs
    {
        public AppDownloadHelperChangedEventArgs(AppDownloadHelper helper, AppDownloadHelperChangedAction action)
        {
            AppDownloadHelper = helper;
            Action = action;
        }

        public AppDownloadHelper AppDownloadHelper { get; }
        public AppDownloadHelperChangedAction Action { get; }
    }

    public class AppDownloadHelper : AppDownloadHelperBase, IDisposable
    {
        private readonly ListItemDeviceViewModel _itemViewModel;

        public AppDownloadHelper(AppModel appModel, ListItemDeviceViewModel deviceViewModel)
            : base(appModel, deviceViewModel.Device)
        {
            _itemViewModel = deviceViewModel;
            // The top-level row above this device row, resolved once at construction.
            RootDeviceViewModel = deviceViewModel.GetRoot<ListItemDeviceViewModel>();
            deviceViewModel.PropertyChanged += DeviceViewModel_PropertyChanged;
        }

        /// <summary>
        /// Keeps the base class's Device equal to the row's device when the row replaces it.
        /// </summary>
        void DeviceViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ListItemDeviceViewModel.Device))
            {
                Device = _itemViewModel.Device;
            }
        }

        public ListItemDeviceViewModel RootDeviceViewModel { get; }

        /// <summary>
        /// With delayedConclusion the download status is kept, and a waiting or error text is shown
        /// instead of a blank. Example: not cancelled, delayed and no error gives the waiting text
        /// and ShowSuccess true. Not delayed with error "x" gives a blank action text, ErrorText
        /// "x" and ShowError.
        /// </summary>
        public override void ConcludeDownload(string errorText, bool canceled, bool delayedConclusion = false)
        {
            if (!delayedConclusion)
                AppDownloadStatus = AppDownloadStatus.None;
            // Backing fields are set directly, and the change notifications are raised afterwards.
            _progressValue = $" ";
            _actionText = canceled || !delayedConclusion ? " " : !string.IsNullOrWhiteSpace(errorText) ? errorText : Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_WaitingForChangesToBeApplied;
            OnPropertyChanged(nameof(ActionText));
            OnPropertyChanged(nameof(ProgressValue));

            if (_itemViewModel != null)
            {
                // The row keeps its progress bar only for a transfer that is still running and not
                // concluded with a delay.
                _itemViewModel.ShowProgress = IsDownloadingOrTransferring && !delayedConclusion;
                _itemViewModel.ActionText = ActionText;
                _itemViewModel.ProgressValue = ProgressValue;

                if (!string.IsNullOrWhiteSpace(errorText))
                {
                    _itemViewModel.ErrorText = errorText;
                    _itemViewModel.ShowError = true;
                }
                else
                {
                    _itemViewModel.ShowSuccess = !canceled;
                }
            }
            IsCancelable = false;
            CanExecuteCancel = true;
        }

        protected override void PropagateToScanListEntry()
        {
            if(_itemViewModel is null)
            {
                return;
            }

            _itemViewModel.ShowProgress = IsDownloadingOrTransferring;
            _itemViewModel.ActionText = ActionText;
            _itemViewModel.ProgressValue = ProgressValue;
        }

        /// <summary>
        /// Without this, the row's PropertyChanged event keeps a reference to the helper.
        /// </summary>
        public void Dispose()
        {
            _itemViewModel.PropertyChanged -= DeviceViewModel_PropertyChanged;
        }
    }
}
