/*
 * Sidebar host that shows the device functions for the devices the user selected and moves between
 * function view models. Init picks the content. One device gets MainDeviceFunctions and a header
 * built from that device. Several devices get MainMultiDeviceFunctions and the generic image. A
 * selection with other item types marks the host invalid. Content changes run through
 * SetContentAsync on the UI dispatcher, which records the first content as the initial function
 * and handles activation, command subscriptions and focus. GoForward is false during back and home
 * navigation. Dispose unhooks the device handler and disposes the main function view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels;
using System.Web;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Properties;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Infrastructure;
using log4net;
using ComponentFunctions = Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels;
using Zallevia.ProductImages;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost
{
    public class SidebarBaseViewModel : FunctionHostBase, IDisposable
    {
        protected static readonly ILog _log = LogManager.GetLogger(nameof(SidebarBaseViewModel));
        /// <summary>
        /// Set once in the static constructor. It serves as the fallback header image for devices
        /// without an image and for multi-device selections.
        /// </summary>
        private static readonly BitmapImage GenericDeviceImage;
        private string _title;
        private string _subtitle;
        private BitmapSource _image;

        private IFunctionViewModel _initialFunctionViewModel;
        private readonly SystemInstancesBase _systemInstancesBase;
        private readonly IDialogService _dialogService;
        private readonly IUpdateManager _updateManager;
        private readonly IProjectManager _projectManager;
        private readonly ICodesysManager _codesysManager;
        private readonly Func<IReadOnlyCollection<Device>, Task> _addDeviceToProjectAsync;
        private readonly RescanDeviceHandler _rescanHandler;

        /// <summary>
        /// The function view model created by Init. It is disposed when Init replaces it and when
        /// the host is disposed.
        /// </summary>
        private FunctionViewModelBase _mainDeviceFunctions;

        private List<ListItemViewModel> _deviceListItems;
        private bool _goForward;
        private bool _isValid;
        /// <summary>
        /// Set only for a single-device selection. Its PropertyChanged event keeps the header up to
        /// date.
        /// </summary>
        private ListItemDeviceViewModel _itemDeviceViewModel;

        static SidebarBaseViewModel()
        {
            GenericDeviceImage =
                new BitmapImage(
                    new Uri(
                        "pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/GenericDevice.png"));
        }

        /// <param name="deviceListItems">list of items which represents selection of user</param>
        public SidebarBaseViewModel(SystemInstancesBase systemInstancesBase,
            IDialogService dialogService, IUpdateManager updateManager, IProjectManager projectManager,
            ICodesysManager codesysManager, Func<IReadOnlyCollection<Device>, Task> addDeviceToProjectAsync,
            List<ListItemViewModel> deviceListItems, RescanDeviceHandler rescanHandler)
        {
            _updateManager = updateManager;
            _projectManager = projectManager;
            _systemInstancesBase = systemInstancesBase;
            _dialogService = dialogService;
            _codesysManager = codesysManager;
            // The defaults are forward navigation and valid content, until Init or a navigation
            // action changes them.
            GoForward = true;
            IsValid = true;

            // The asynchronous navigation task is passed to ApplyExceptionHandler instead of being
            // awaited inside the synchronous command action.
            NavigateToPreviousFunction =
                new RelayCommand(
                    o =>
                        NavigateToPreviousFunctionActionAsync()
                            .ApplyExceptionHandler());

            this.NavigateToInitialFunction = new RelayCommand(o => this.NavigateToInitialFunctionAction());

            BackButtonAutomationId = DeviceServiceAutomationIds.DeviceActionsBackId;
            _addDeviceToProjectAsync = addDeviceToProjectAsync;
            _rescanHandler = rescanHandler;
            CommandButtonSettings = new CommandButtonSettings();
            // Init runs last because SingleDeviceInit and MultiDeviceInit pass on the fields set
            // above.
            Init(deviceListItems);
        }

        private void Init(List<ListItemViewModel> deviceListItems)
        {
            // A null list leaves all content unset and IsValid true.
            if (deviceListItems != null)
            {
                _mainDeviceFunctions?.Dispose();
                _deviceListItems = deviceListItems;

                // Exactly one device item gives the single-device path. Several device items give
                // the multi-device path. An empty list also reaches MultiDeviceInit, because
                // TrueForAll returns true for an empty list. A list with any other item type gives
                // IsValid false.
                if (deviceListItems.Count == 1
                    && deviceListItems[0] is ListItemDeviceViewModel itemDeviceViewModel)
                {
                    _itemDeviceViewModel = itemDeviceViewModel;
                    _mainDeviceFunctions = SingleDeviceInit();
                }
                else if (deviceListItems.TrueForAll(i => i is ListItemDeviceViewModel))
                {
                    _mainDeviceFunctions = MultiDeviceInit(deviceListItems.Cast<ListItemDeviceViewModel>().ToList());
                }
                else
                {
                    IsValid = false;
                }
            }
        }

        public ICommand NavigateToInitialFunction { get; }

        private ListFunctionViewModel SingleDeviceInit()
        {
            //add function for Device data
            ItemViewModelOnPropertyChanged(_itemDeviceViewModel, new PropertyChangedEventArgs(nameof(_itemDeviceViewModel.DeviceType)));
            _itemDeviceViewModel.PropertyChanged += ItemViewModelOnPropertyChanged;

            MainDeviceFunctions deviceFunctions = new MainDeviceFunctions(this, null, _systemInstancesBase,
                _dialogService, _updateManager, _projectManager, _codesysManager, _addDeviceToProjectAsync,
                _itemDeviceViewModel, _rescanHandler);

            this.SetContent(deviceFunctions, false);
            // A function list with no items makes the whole sidebar invalid.
            if (deviceFunctions.Items.Count == 0)
            {
                this.IsValid = false;
            }
            return deviceFunctions;
        }

        private void ItemViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only DeviceType changes rebuild the header. Other property changes are ignored.
            if(e.PropertyName == nameof(ListItemDeviceViewModel.DeviceType))
            {
                if(_itemDeviceViewModel == null)
                {
                    return;
                }

                // An "ImageString" entry holds a Base64 image. When no entry matches, the default
                // pair is returned, and its empty Value sends the code to the product-image path.
                var encodedImage = _itemDeviceViewModel.Device.AdditionalInformation.FirstOrDefault(kvp => kvp.Key.Equals("ImageString")).Value;
                // For an IP device the subtitle is its IP address, or its MAC when no address is
                // set, or empty when both are missing. Every other device gets an empty subtitle.
                var deviceDescription = _itemDeviceViewModel.Device is IPDevice ipDevice ? (ipDevice.IpAddress?.ToString() ?? ipDevice.MAC ?? String.Empty) : String.Empty;

                if (!String.IsNullOrEmpty(encodedImage))
                {
                    var bytes = Convert.FromBase64String(encodedImage);

                    using (var stream = new MemoryStream(bytes))
                    {
                        var imageForDevice = new BitmapImage();
                        imageForDevice.BeginInit();
                        // OnLoad makes EndInit read all the bytes at once, so the bitmap stays
                        // usable after the using block disposes the stream.
                        imageForDevice.CacheOption = BitmapCacheOption.OnLoad;
                        imageForDevice.StreamSource = stream;
                        imageForDevice.EndInit();
                        SetValues(imageForDevice, _itemDeviceViewModel.DeviceType, deviceDescription);
                    }
                }
                else
                {
                    var deviceType = _itemDeviceViewModel.Device.DeviceType;

                    // The image lookup uses the model's DeviceType, while the title uses the view
                    // model's DeviceType. A blank type or a missing product image falls back to
                    // GenericDeviceImage.
                    var imageForDevice = !string.IsNullOrWhiteSpace(deviceType)
                        ? ProductImageRepository.GetProductImageByIdentcode(deviceType) : null;
                    imageForDevice = imageForDevice ?? GenericDeviceImage;
                    SetValues(imageForDevice, _itemDeviceViewModel.DeviceType, deviceDescription);
                }
            }
        }


        private MainMultiDeviceFunctions MultiDeviceInit(List<ListItemDeviceViewModel> listItemViewModels)
        {
            // With several devices no single image or name fits, so the header shows the generic
            // image and empty texts.
            var imageForDevice = GenericDeviceImage;
            SetValues(imageForDevice, String.Empty, String.Empty);

            var deviceFunctions = new MainMultiDeviceFunctions(this, null, _systemInstancesBase, _dialogService, _addDeviceToProjectAsync, _rescanHandler, listItemViewModels);

            // Unlike the single-device path, this content is shown with focus.
            this.SetContent(deviceFunctions, true);
            if (deviceFunctions.Items.Count == 0)
            {
                this.IsValid = false;
            }
            return deviceFunctions;
        }


        /// <summary>
        /// True if Conent from ViewModel is valid, else False
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            private set { this.SetProperty(ref _isValid, value); }
        } 

        /// <summary>
        /// True when more than one item was selected.
        /// </summary>
        public bool HasMultipleParents => _deviceListItems.Count > 1;

        /// <summary>
        /// Function to set the values from the Viewmodel
        /// </summary>
        /// <param name="image">Image of the Sidebar</param>
        /// <param name="text1">First Text</param>
        /// <param name="text2">Second Text</param>
        protected void SetValues(BitmapSource image, string text1, string text2)
        {
            Image = image;
            Title = text1;
            Subtitle = text2;
        }

        /// <summary>
        /// Title of the Sidebar
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                SetProperty(ref _title, value);
            }
        }

        /// <summary>
        /// Subtitle of the Sidebar
        /// </summary>
        public string Subtitle
        {
            get { return _subtitle; }
            set
            {
                SetProperty(ref _subtitle, value);
            }
        }

        /// <summary>
        /// Image of the Sidebar
        /// </summary>
        public BitmapSource Image
        {
            get { return _image; }
            set
            {
                SetProperty(ref _image, value);
            }
        }

        /// <summary>
        /// Only the two derived title properties are refreshed here. Both are read from
        /// CurrentFunctionViewModel.
        /// </summary>
        protected override void OnCurrentFunctionViewModelChanged(IFunctionViewModel oldVm, IFunctionViewModel newVm)
        {
            OnPropertyChanged(nameof(PreviousFunctionTitle));
            OnPropertyChanged(nameof(CurrentFunctionViewModelTitle));
        }

        public string CurrentFunctionViewModelTitle => CurrentFunctionViewModel?.Title;

        /// <summary>
        /// For example, a previous function titled "Settings" gives "&lt; Settings". With no
        /// previous function the result is empty.
        /// </summary>
        public string PreviousFunctionTitle => CurrentFunctionViewModel?.PreviousFunctionViewModel != null
            ? "< " + CurrentFunctionViewModel.PreviousFunctionViewModel.Title
            : string.Empty;

        public ICommand NavigateToPreviousFunction { get; }

        public string BackButtonAutomationId { get; }

        /// <summary>
        /// GoForward stays false while the content change is awaited and is then restored. With no
        /// previous function only the flag changes.
        /// </summary>
        private async Task NavigateToPreviousFunctionActionAsync()
        {
            GoForward = false;
            if (CurrentFunctionViewModel?.PreviousFunctionViewModel != null)
            {
                await SetContentAsync(CurrentFunctionViewModel.PreviousFunctionViewModel, true);
            }

            GoForward = true;
        }

        private void NavigateToInitialFunctionAction()
        {
            // Nothing happens when the initial function is already shown, so GoForward is not
            // toggled in that case.
            if (!ReferenceEquals(CurrentFunctionViewModel, _initialFunctionViewModel))
            {
                GoForward = false;
                GoToInitFunction();
                GoForward = true;
            }
        }

        public bool GoForward
        {
            get { return _goForward; }
            set
            {
                this.SetProperty(ref _goForward, value);
            }
        }

        /// <summary>
        /// Does nothing until a first content has been set. Otherwise the initial function is reset
        /// before it is shown again.
        /// </summary>
        protected override void InternalGoToInitFunction(bool focus = true)
        {
            if (_initialFunctionViewModel != null)
            {
                _initialFunctionViewModel.Reset();
                this.SetContentAsync(_initialFunctionViewModel, focus);
            }
        }

        /// <summary>
        /// The content switch runs on the UI dispatcher at Render priority. The first content set
        /// while nothing is current becomes the initial function, which home navigation returns to.
        /// The old content is deactivated and unsubscribed. The new content is always subscribed
        /// but becomes active only when focus is requested.
        /// </summary>
        protected override Task SetContentAsync(IFunctionViewModel newContent, bool focus = true)
        {
#pragma warning disable 4014
            // Ensure that CommandButtonSettings are set before focus is changed to show correct command buttons
            return UIContext.Dispatcher.InvokeAsync(() =>
            {
                // Returning early leaves the command buttons, subscriptions and focus as they are.
                if (CurrentFunctionViewModel != null && CurrentFunctionViewModel.Equals(newContent))
                {
                    // Same content already set
                    return;
                }

                CommandButtonSettings = newContent?.CommandButtonSettings;
                if (CurrentFunctionViewModel != null)
                {
                    CurrentFunctionViewModel.IsActive = false;
                    this.UnsubscribeFromAdditionalCommandEvents(CurrentFunctionViewModel);
                }
                else
                {
                    _initialFunctionViewModel = newContent;
                }

                CurrentFunctionViewModel = newContent;
                if (newContent != null)
                {
                    if (focus)
                    {
                        newContent.IsActive = true;
                    }
                    this.SubscribeToAdditionalCommandEvents(newContent);
                }

                if (focus)
                {
                    SetFocusAsync().ApplyExceptionHandler();
                }
            }, DispatcherPriority.Render).Task;
        }

        /// <summary>
        /// A list function gets SetFocus at Input priority, which is lower than the Render priority
        /// of the content switch, so focus follows the switch. Any other content sends focus to the
        /// back button.
        /// </summary>
        public Task SetFocusAsync()
        {
            if (CurrentFunctionViewModel is ListFunctionViewModel currentFunctionViewModel)
            {
                return UIContext.Dispatcher.InvokeAsync(currentFunctionViewModel.SetFocus, DispatcherPriority.Input).Task;
            }
            return FocusToBackButtonAsync();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removing the handler stops the device view model from holding a reference to this host.
        /// Both steps run whatever the value of disposing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_itemDeviceViewModel != null)
            {
                _itemDeviceViewModel.PropertyChanged -= ItemViewModelOnPropertyChanged;
            }
            _mainDeviceFunctions?.Dispose();
        }
    }
}
