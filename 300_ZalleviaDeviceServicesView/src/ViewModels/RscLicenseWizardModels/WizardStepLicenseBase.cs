/*
 * Serves as the shared base for license wizard steps, holding the wizard context, the license
 * service wrapper, one cancellation source and the bindable state that views observe. That state
 * is the instruction text plus the connecting, downloading and error flags. Connection checks and
 * logins go through Context.LicenseHandlingFunction, and their results are written back on the UI
 * dispatcher. There, UpdatePrimaryButtonStatus switches between a login presentation and the texts
 * supplied by the derived UpdateControlTextsBasedOnStatus. Device calls share the one token, which
 * Dispose cancels before disposing the context.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System;
using Zallevia.CustomWindow.Dialogs;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.Views.RscLicenseWizardViews;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using SuiteCoreResources = Zallevia.ToolSuite.Core.Properties.Resources;

namespace Zallevia.DeviceServices.View.ViewModels.RscLicenseWizardModels
{
    public abstract class WizardStepLicenseBase : WizardStepBase
    {
        private static readonly ILog Log = LogManager.GetLogger(nameof(WizardStepLicenseBase));
        protected readonly ILicenseServiceWrapper _licenseServiceWrapper;
        /// <summary>
        /// Captured from the thread that constructs the step; every state change that drives the
        /// view is posted through its Dispatcher.
        /// </summary>
        protected readonly UIContext _uiContext = UIContext.FromCurrentThread();
        /// <summary>
        /// One source for all device and service calls of the step, cancelled and released in
        /// Dispose.
        /// </summary>
        protected CancellationTokenSource _cancellationTokenSource;
        protected readonly IDialogService _dialogService;
        /// <summary>
        /// Kept so derived steps can restore the button text after the login presentation replaces
        /// it.
        /// </summary>
        protected string _primaryButtonText;
        private string _instructionText;
        private bool _errorOccurred;
        private bool _isConnecting;
        private bool _isDownloading;
        /// <summary>
        /// Restored as Title whenever the connection is present again.
        /// </summary>
        private string _title;

        /// <summary>
        /// Derived steps set their connected-state button and instruction texts here. The base
        /// calls it from UpdatePrimaryButtonStatus, on the dispatcher.
        /// </summary>
        protected abstract void UpdateControlTextsBasedOnStatus();

        /// <summary>
        /// Dialog service, context and license wrapper are required; each throws
        /// ArgumentNullException when null. The starting instruction asks for a ticket id.
        /// </summary>
        protected WizardStepLicenseBase(FrameworkElement view, WizardContext context, IDialogService dialogService, ILicenseServiceWrapper licenseServiceWrapper, string title, string primaryButtonText, DialogIcon icon = DialogIcon.Ticket) : base(view, title, primaryButtonText, icon)
        {
            this._dialogService = dialogService ?? throw new ArgumentNullException(nameof(dialogService));
            this._primaryButtonText = primaryButtonText;
            this.Context = context ?? throw new ArgumentNullException(nameof(context));
            this._licenseServiceWrapper = licenseServiceWrapper ?? throw new ArgumentNullException(nameof(licenseServiceWrapper));
            this._cancellationTokenSource = new CancellationTokenSource();
            InstructionText = Resources.Suite_DeviceServicesView_EnterTicketIdPrompt;
            _title = title;
        }

        public WizardContext Context { get; }

        /// <summary>
        /// This and the bindable properties below raise PropertyChanged only when the value
        /// actually changes.
        /// </summary>
        public string InstructionText
        {
            get => _instructionText;
            set
            {
                if (_instructionText != value)
                {
                    _instructionText = value;
                    OnPropertyChanged(nameof(InstructionText));
                }
            }
        }

        public bool IsConnecting
        {
            get => _isConnecting;
            set
            {
                if (_isConnecting != value)
                {
                    _isConnecting = value;
                    OnPropertyChanged(nameof(IsConnecting));
                }
            }
        }

        public bool IsDownloading
        {
            get => _isDownloading;
            set
            {
                if (_isDownloading != value)
                {
                    _isDownloading = value;
                    OnPropertyChanged(nameof(IsDownloading));
                }
            }
        }

        public bool ErrorOccurred
        {
            get => _errorOccurred;
            set
            {
                if (_errorOccurred != value)
                {
                    _errorOccurred = value;
                    OnPropertyChanged(nameof(ErrorOccurred));
                }
            }
        }

        protected async Task<bool> CheckIsConnectedAsync()
        {
            // The device answer is stored in Context.IsConnected and drives the presentation
            // refresh, so callers get both the value and updated texts.
            var isConnected = await Context.LicenseHandlingFunction.IsConnectedAsync(_cancellationTokenSource.Token);
            await _uiContext.Dispatcher.InvokeAsync(() =>
            {
                Context.IsConnected = isConnected;
                UpdatePrimaryButtonStatus();
            });
            
            return isConnected;
        }

        protected void UpdatePrimaryButtonStatus()
        {
            // Disconnected, the step shows the login title and button whatever step it is.
            if (!Context.IsConnected)
            {
                this.Title = Resources.Suite_DeviceServicesView_Licensing_LoginTitle;
                PrimaryButtonText = Resources.Suite_DeviceServicesView_Licensing_Login;
                // An existing error keeps its message visible instead of being overwritten by the
                // login prompt.
                if (!ErrorOccurred)
                {
                    // A missing or blank device type or name is shown as "-".
                    InstructionText = string.Format(SuiteCoreResources.SuiteCore_LicensingWizardLoginQueryText,
                        string.IsNullOrWhiteSpace(Context.Device?.Type) ? "-" : Context.Device?.Type,
                        string.IsNullOrWhiteSpace(Context.Device?.Name) ? "-" : Context.Device?.Name);
                }
            }
            else
            {
                this.Title = _title;
                UpdateControlTextsBasedOnStatus();
            }
        }

        protected async Task<bool> ConnectAsync()
        {
            // Missing credentials return false at once, without toggling IsConnecting or touching
            // the error state.
            if (string.IsNullOrEmpty(Context.UserName)
                || string.IsNullOrEmpty(Context.Password))
            {
                return false;
            }

            await _uiContext.Dispatcher.InvokeAsync(() => IsConnecting = true);

            try
            {
                await Context.LicenseHandlingFunction.ConnectAsync(Context.UserName, Context.Password, _cancellationTokenSource.Token);
                await _uiContext.Dispatcher.InvokeAsync(() =>
                {
                    ErrorOccurred = false;
                    Context.IsConnected = true;
                    UpdatePrimaryButtonStatus();
                });
                return true;
            }
            catch (Exception ex)
            {
                await _uiContext.Dispatcher.InvokeAsync(() =>
                {
                    ErrorOccurred = true;
                    Context.IsConnected = false;
                    UpdatePrimaryButtonStatus();
                    // Messages containing "passwor" or "session", in any case, are shown verbatim.
                    // They also clear the user name and the view's password box so new credentials
                    // must be entered; all other errors are logged and replaced by a generic text.
                    if ((ex.Message?.ToLower().Contains("passwor") ?? false) || (ex.Message?.ToLower().Contains("session") ?? false))
                    {
                        InstructionText = ex.Message;
                        Context.UserName = string.Empty;
                        var view = this.View as WizardViewLicenseInfo;
                        if (view != null && view.PasswordBox.Password != String.Empty)
                        {
                            view.PasswordBox.Password = string.Empty;
                        }
                    }
                    else
                    {
                        Log.Error("Error while connecting to device", ex);
                        InstructionText = Resources.Suite_DeviceServicesView_LicenseErrorOccurred;
                    }
                });
            }
            finally
            {
                // Runs on success and failure alike, so the connecting flag that blocks
                // CanLeaveForward is always released.
                await _uiContext.Dispatcher.InvokeAsync(() => IsConnecting = false);
            }
            // Reached only after the catch block, meaning the login failed.
            return false;
        }

        public override void Dispose()
        {
            base.Dispose();

            Context?.Dispose();
            // Cancels pending operations before the source is disposed and cleared.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
        }
    }
}
