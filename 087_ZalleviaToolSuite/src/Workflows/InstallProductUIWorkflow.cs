/*
 * Runs a product installation with a progress dialog and a cancel button. StartProgress creates
 * the dialog view model and wires progress reports into it. The later hooks, HandleMessage,
 * CloseProgress and the UpdateProgress overloads, write into that view model, so they rely on
 * StartProgress having run first. Cancelling in the dialog cancels a token source that
 * MainExecuteAsync links with the caller's token, and FinalizeAsync disposes that source.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.ViewModels.Backstage;
using Zallevia.Theme.Infrastructure;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.CoDeSys.Contract;
using Zallevia.ToolSuite.Core;
using Zallevia.ProjectModel.Core.Components;

namespace Zallevia.ToolSuite.Workflows
{
    internal class InstallProductUIWorkflow : InstallProductWorkflow
    {
        private readonly IDialogService _dialogService;
        private readonly ProductViewModel _product;
        /// <summary>
        /// Created in StartProgress and null before it.
        /// </summary>
        private ProgressDialogViewModel _progressViewModel;
        /// <summary>
        /// Cancelled by the dialog's cancel command, and disposed and set to null in FinalizeAsync.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        public InstallProductUIWorkflow(ProductViewModel product, IDialogService dialogService, IToolManager toolManager, IUpdateManager updateManager, IProductHandler productHandler, IAvailabilityHandler availabilityHandler, bool fromEthernetScan = false)
            : base(product.CatalogItem, product.RequiredTool, new Progress<int>(), toolManager, updateManager, productHandler, availabilityHandler, fromEthernetScan)
        {
            _product = product;
            _dialogService = dialogService;
            // The tool guid is kept so that PostExecuteAsync can restore it if the product's
            // RequiredTool has become empty during the install.
            _requiredTool = product.RequiredTool;
        }

        protected override async Task StartProgress()
        {
            // For the CodeSys tool guid a fixed English caption is used; other tools take the
            // resource caption.
            _progressViewModel = new ProgressDialogViewModel()
            {
                Caption = _catalogItem.ToolGuid.Equals(ToolSuiteConstants.ToolGuid.CodeSys) ? "Extension is being installed" : Core.Properties.Resources.SuiteCore_ToolInstallProgressCaption,
                Message = Resources.Suite_DownloadingUpdate,
                CancelCommand = new RelayCommand(_ =>
                {
                    _cts.Cancel();
                })
            };

            // Each report shows the bar, sets the percent and rebuilds the caption, so a report of
            // 40 gives the percent caption formatted with 40.
            _progress.ProgressChanged += (sender, i) =>
            {
                _progressViewModel.IsProgressVisible = true;
                _progressViewModel.ProgressPercent = i;
                _progressViewModel.Caption = string.Format(Resources.Suite_ToolInstallProgressCaptionPercent, i);
            };

            await _dialogService.ShowProgressDialogAsync(_progressViewModel);
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // The linked token is cancelled by either the cancel button or the caller, and the
            // using block disposes it once the base step ends.
            using (var linkedCancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token, ct))
            {
                return await base.MainExecuteAsync(linkedCancellationTokenSource.Token);
            }
        }

        protected override Task<bool> PostExecuteAsync(CancellationToken ct)
        {
            // new Guid() equals Guid.Empty, so only an emptied RequiredTool is restored.
            if (_product.RequiredTool == new Guid())
            {
                _product.RequiredTool = _requiredTool;
            }

            return base.PostExecuteAsync(ct);
        }

        protected override Task FinalizeAsync(bool result)
        {
            _cts.Dispose();
            _cts = null;
            return base.FinalizeAsync(result);
        }

        protected override Task<int> HandleMessage(string message, string caption, SeverityLevel severity)
        {
            // Success only closes the progress dialog and yields 0; fatal errors and errors show a
            // critical-error dialog and warnings an error dialog, each after closing the progress;
            // any other level goes to the base without the progress being closed here.
            switch (severity)
            {
                case SeverityLevel.Success:
                    _progressViewModel.FireCompleted();
                    return Task.FromResult(0);
                case SeverityLevel.FatalError:
                    _progressViewModel.FireCompleted();
                    return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.CriticalError, DialogButtons.Ok);
                case SeverityLevel.Error:
                    _progressViewModel.FireCompleted();
                    return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.CriticalError,
                        DialogButtons.Ok);
                case SeverityLevel.Warning:
                    _progressViewModel.FireCompleted();
                    return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Error, DialogButtons.Ok);
                default:
                    return base.HandleMessage(message, caption, severity);
            }
        }

        protected override void CloseProgress()
        {
            _progressViewModel.FireCompleted();
        }

        /// <summary>
        /// Sets visibility, caption and message together; the two overloads below change only the
        /// message or only the cancel button.
        /// </summary>
        protected override void UpdateProgress(string message, string caption, bool isCancelVisible, bool isProgressVisible)
        {
            _progressViewModel.IsProgressVisible = isProgressVisible;
            _progressViewModel.IsCancelCommandVisible = isCancelVisible;
            _progressViewModel.Caption = caption;
            _progressViewModel.Message = message;
        }
         

        protected override void UpdateProgress(string message)
        {
            _progressViewModel.Message = message;
        }

        protected override void UpdateProgress(bool isCancelVisible)
        {
            _progressViewModel.IsCancelCommandVisible = isCancelVisible;
        }
    }
}
