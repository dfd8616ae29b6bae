/*
 * Backs a page for APDD files side-loaded into a local folder whose path comes from
 * ApddFileConfiguration. One command opens that folder in Explorer, and another empties it behind
 * a progress dialog. After emptying, the result appears as an error or success message dialog. On
 * success the log is dropped and bound views are refreshed.
 */
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Plugin.CPX_AP.Common.Apdds;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows.Input;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx
{
    class DebugSideLoadingViewModel : PageViewModelBase, INeedApDeviceDescriptionProxy, INeedHostDialogService
    {
        protected override void Initialize()
        {
            base.Initialize();
            // Starts with an empty collection. LocalFolder wraps the path in parentheses, so a
            // path X is shown as (X).
            SideLoadedApdds = new ObservableCollection<string>();
            LocalFolder = $"({ApddFileConfiguration.SideLoadingPath})";
        }

        public ILazyRequest<IApDeviceDescriptionProxy> ApDeviceDescriptionProxy { get; set; }
        public Func<IToolHostDialogService> HostDialogService { get; set; }
        public ObservableCollection<string> SideLoadedApdds { get; set; }

        /// <summary>
        /// Entries describing generated files, which are set to null when the folder is cleared.
        /// </summary>
        public List<GenerationLog> Log { get; set; }

        public string LocalFolder { get; set; }
        public string SuccessMessage { get; set; }
        public bool ApddsFound { get; set; }

        /// <summary>
        /// Each read of this property returns a new RelayCommand that starts the clearing.
        /// </summary>
        public ICommand ClearLocalAPDDsCommand => new RelayCommand(o =>
        {
            ClearLocalAPDDs();
        });

        private async void ClearLocalAPDDs()
        {
            var progressDialog = new ProgressDialog
            {
                Caption = LocalizedTexts.CPX_AP_SideLoadingClearingProgress
            };

            await HostDialogService?.Invoke()?.ShowProgressDialogAsync(progressDialog);
            // Holds the message of a caught IO or access error, and stays null on success or when
            // the folder is not ready.
            string failure = null;

            // Deletes only when the side-loading folder is ready. The completion message below is
            // shown unless the deletion fails.
            if (ApddFileConfiguration.IsReadyForSideLoading)
            {
                var di = new System.IO.DirectoryInfo(ApddFileConfiguration.SideLoadingPath);
                // Subdirectories are removed recursively, and files one by one. Only the folder's
                // contents are deleted, and the folder itself stays. An IO failure here stops
                // the deletion and is shown instead of the success message.
                try
                {
                    foreach (var fsInfo in di.GetFileSystemInfos())
                    {
                        if (fsInfo is System.IO.DirectoryInfo)
                        {
                            ((System.IO.DirectoryInfo)fsInfo).Delete(true);
                        }
                        else
                        {
                            fsInfo.Delete();
                        }
                    }
                }
                catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException)
                {
                    Debug.WriteLine(ex.Message);
                    failure = ex.Message;
                }

            }

            // The progress dialog is marked done and completed before either result dialog is
            // shown.
            progressDialog.HasCompleted = true;
            await progressDialog.FireCompletedAsync();

            if (failure != null)
            {
                // The message dialog is not awaited, and returning here leaves SuccessMessage and
                // Log unchanged.
                HostDialogService?.Invoke()?.ShowMessageDialogAsync(failure,
                    LocalizedTexts.CPX_AP_Sideloading, DialogIcon.Error, DialogButtons.Ok);
                return;
            }

            HostDialogService?.Invoke()?.ShowMessageDialogAsync(LocalizedTexts.CPX_AP_SideLoadingCleared,
                LocalizedTexts.CPX_AP_Sideloading, DialogIcon.Success, DialogButtons.Ok);
            // SuccessMessage and Log have plain setters, so the PropertyChanged notifications
            // below must be raised by hand.
            SuccessMessage = LocalizedTexts.CPX_AP_SideLoadingCleared;
            // Log is cleared and bound views are notified.
            Log = null;
            OnPropertyChanged(nameof(Log));
            OnPropertyChanged(nameof(SuccessMessage));
        }

        public ICommand OpenLocalFolder => new RelayCommand(o =>
        {
            // Starts Windows Explorer with the side-loading path as its argument.
            Process.Start("explorer.exe", ApddFileConfiguration.SideLoadingPath);
        });
    }
}
