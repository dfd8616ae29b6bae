namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Input;

    using Cloud.Interfaces;

    using Connection.Contract.Device.DeviceFunctions;

    using CustomControls;

    using Zallevia.CoDeSys.Contract;
    using Zallevia.Common.Contract.WPF.Infrastructure;
    using Zallevia.MyProjects.Facade.Interfaces;
    using Zallevia.Suite.Design.ComponentDetails.ViewModels;
    using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
    using Zallevia.Theme.Infrastructure;
    using Zallevia.ToolSuite.Core;
    using Zallevia.ToolSuite.Core.Workflows;
    using Zallevia.ToolSuite.SDK;
    using Zallevia.ToolSuite.SDK.Threading;

    using log4net;

    using Model;
    using DeviceServices.View.Properties;
    using ToolSuite.AutomationIds;

    using WPF.CustomControls;
    using ILicenseHandler = Zallevia.MyProjects.Facade.Interfaces.ILicenseHandler;

    /// <summary>
    /// ViewModel for the general device info and function view. The device info part is not bindable if function view
    /// content item is selected.
    /// </summary>
    public class SidebarLicenseListViewModel : ListFunctionViewModel
    {
        /// <summary>
        /// Logging support.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger("SidebarLicenseListViewModel");

        /// <summary>
        /// UIContext
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        /// <summary>
        /// Object used to lock during the loading of the list
        /// </summary>
        private readonly object _loadListLock = new object();

        private readonly ILicenseHandler _licenseHandler;
        private readonly Device _device;
        private bool _isSearching;
        private bool _noLicensesAvailable;

        /// <summary>
        /// Initializes a new instance of the <see cref="SidebarLicenseListViewModel"/> class.
        /// </summary>
        /// <param name="functionHost">
        /// The function Host reference of this component.
        /// </param>
        /// <param name="previousFunctionViewModel">
        /// The function ViewModel reference, to navigate back to.
        /// </param>
        /// <param name="systemInstances">
        /// SystemInstances needed to not directly reference classes from the toolsuite core dll 
        /// </param>
        /// <param name="device">
        /// The device the license is loaded for
        /// </param>
        public SidebarLicenseListViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, SystemInstancesBase systemInstances, Device device)
            : base(functionHost, previousFunctionViewModel, Resources.Suite_DeviceServicesView_Licenses, DeviceServiceAutomationIds.DeviceActionsLicensingId)
        {
            if (_log.IsDebugEnabled)
            {
                _log.Debug("SidebarLicenseListViewModel - Entered constructor.");
            }

            if (functionHost == null)
            {
                // Invalid 'functionHost' argument
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("SidebarLicenseListViewModel - Parameter missing: functionHost.");
                }

                throw new ArgumentNullException("functionHost");
            }

            if (systemInstances == null)
            {
                // Invalid 'systemInstances' argument
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("SidebarLicenseListViewModel- Parameter missing: systemInstances.");
                }
                throw new ArgumentNullException("systemInstances");
            }

            if (device == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("SidebarLicenseListViewModel - Parameter missing: device.");
                }

                throw new ArgumentNullException("device");
            }

            _licenseHandler = systemInstances.Create<ILicenseHandler>();
            _device = device;
            InitialSelection = true;
        }

        /// <summary>
        /// Get or sets the search status
        /// </summary>
        public bool IsSearching
        {
            get
            {
                return _isSearching;
            }

            set
            {
                if (value == _isSearching)
                {
                    return;
                }

                _isSearching = value;
                OnPropertyChanged("IsSearching");
            }
        }

        /// <summary>
        /// Gets the text that's shown if now licenses where found
        /// </summary>
        public string NoLicensesAvailableText => Resources.Suite_DeviceServicesView_NoLicensesFound;

        /// <summary>
        /// Gets if the message should be shown that no licenses where found
        /// </summary>
        public bool NoLicensesAvailable
        {
            get
            {
                return _noLicensesAvailable;
            }

            set
            {
                if (value == _noLicensesAvailable)
                {
                    return;
                }

                _noLicensesAvailable = value;
                OnPropertyChanged("NoLicensesAvailable");
            }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <returns>Task for synchronizing inner steps</returns>
        public async Task Initialize()
        {
            // Return immediately if more than one call is in progress
            lock (_loadListLock)
            {
                if (IsSearching)
                {
                    return;
                }

                // set flags
                IsSearching = true;
            }

            if (Zallevia.DeviceServices.Model.ExtensionMethods.TryGetProductKey(_device.AdditionalInformation, out string productKey))
            {
                try
                {
                    var result = await _licenseHandler.GetWibuTicketsAsync(productKey);
                    // Continuations after the await may run off the UI thread; CompletedHandler
                    // marshals itself back to the dispatcher.
                    CompletedHandler(this, result);
                }
                catch (Exception)
                {
                    // On any failure the search flag is cleared so the list can be loaded again;
                    // items from an earlier load stay in the list.
                    IsSearching = false;
                    if (Items.Count == 0)
                    {
                        NoLicensesAvailable = true;

                        // Focus moves to the back button because there is no list item to focus.
                        _functionHost.FocusToBackButton();
                    }
                }
            }
            else
            {
                // Thrown after IsSearching was set, so a device without a product key leaves
                // IsSearching true and every later call returns without loading.
                throw new NotSupportedException("A device without ProductKey is not supported");
            }
        }

        private void CompletedHandler(object sender, ServiceResult<System.Collections.Generic.IList<Ticket>> result)
        {
            // Items are bound to the UI, so the handler re-enters itself synchronously on the
            // dispatcher thread and the off-thread call does nothing more.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(
                    () =>
                    {
                        CompletedHandler(sender, result);
                    });
                return;
            }

            // The list is rebuilt from scratch on every load, so repeated activations never
            // duplicate entries.
            ClearItems();

            // no result => no licenses were found
            // or connection to cloud/backend is bad
            foreach (var license in result.Data[0].Licenses)
            {
                // Only the first ticket's licences are listed; each item starts with isActivated
                // false and then checks its real state itself.
                AddItem(new SidebarLicenseViewModel(_functionHost, this, _device, result.Data[0].Id, license, _licenseHandler, false));
            }
            // Cleared only after the items are added, so a concurrent Initialize cannot start a
            // second load part-way through.
            IsSearching = false;

            if (Items.Count == 0)
            {
                NoLicensesAvailable = true;
                _functionHost.FocusToBackButton();
            }
            else
            {
                SetInitialSelection();
                SetFocus();
            }
            // The result is disposed only on this path; if reading it throws, it is not disposed
            // here.
            result.Dispose();
        }

        /// <summary>
        /// Invoked execution method for the activate command
        /// </summary>
        /// <param name="o">The parameter that has been given to the ICommand.Execute method</param>
        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            ActivateActionAsync().ApplyExceptionHandler();
        }

        /// <summary>
        /// Invoked execution method for the activate command
        /// </summary>        
        private async Task ActivateActionAsync()
        {
            // Loading is started before the content switch so the view shows the searching state
            // while the tickets are fetched, and focus is set only once the items exist.
            var initializeTask = Initialize();
            _functionHost.SetContent(this, true);
            await initializeTask;
            SetFocus();
        }
    }
}
