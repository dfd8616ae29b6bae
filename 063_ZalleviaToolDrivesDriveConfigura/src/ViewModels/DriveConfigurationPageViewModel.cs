/*
 * Abstract base for the drive configuration page's view model. It decides whether to show an
 * overlay that asks the user to choose a setup path, and it owns a drive configurator child view
 * model that lives from ResumeAsync until SuspendAsync. ResumeAsync builds the configurator
 * through the subclass factory, and the DriveConfigurator setter connects it to this page's
 * Messenger and HostDialogService before it is reloaded with IsOnline. Messenger events and
 * PageStateDisplay changes feed UpdateSideBarVisibility, which shows or hides the item-detail
 * sidebar. Online-state, wizard and logic-state events re-raise ShowOverlayPage. A separate path
 * formats the configured components as a markdown-style list for the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Zallevia.Drives.Configuration.Interfaces;
using Zallevia.SuiteUI.PlugInSide.Annotations;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    [NeedsWorkingLogicModules(LogicModule.Service)]
    public abstract class DriveConfigurationPageViewModel : ParameterisationPageViewModel
    {
        #region variables

        /// <summary>
        /// Set to true once the user picks either overlay option, and while it is true
        /// ShowOverlayPage is false whatever the configuration; only the constructor sets it to
        /// false.
        /// </summary>
        private bool _passedByUser;
        private bool _isDeveloperModeActive;
        /// <summary>
        /// Child view model that ResumeAsync creates anew each time and SuspendAsync drops; it is
        /// null before the first resume and while the page is suspended.
        /// </summary>
        private ElectricDrives.IDriveConfiguratorViewModel _driveConfigurator;

        #endregion

        /// <summary>
        /// Supplied by subclasses; when it is false, UpdateSideBarVisibility sends no sidebar
        /// message at all.
        /// </summary>
        public abstract bool ShowDetails { get; }

        /// <summary>
        /// Called on every resume; the result goes through the DriveConfigurator setter, so it
        /// receives this page's Messenger and HostDialogService.
        /// </summary>
        protected abstract IElectricDriveConfiguratorViewModel CreateNewDriveConfigurationHandler();

        /// <summary>
        /// First condition of ShowOverlayPage: the overlay can appear only while this returns true.
        /// </summary>
        protected abstract bool NoDriveComponentConfigured();

        public ElectricDrives.IDriveConfiguratorViewModel DriveConfigurator
        {
            get => _driveConfigurator;
            // Detaches the previous configurator from the messenger and dialog service before
            // replacing it, so a discarded instance keeps no reference to them. Assigning null, as
            // SuspendAsync does, only detaches.
            set
            {
                if (_driveConfigurator != null)
                {
                    _driveConfigurator.HostDialogService = null;
                    _driveConfigurator.Messenger = null;
                }
                _driveConfigurator = value;
                if (_driveConfigurator != null)
                {
                    _driveConfigurator.Messenger = Messenger;
                    _driveConfigurator.HostDialogService = HostDialogService;
                }
                OnPropertyChanged(nameof(DriveConfigurator));
            }
        }

        public ICommand CopyDriveConfigurationToClipBoard { get; set; }

        protected DriveConfigurationPageViewModel()
        {
            // Starts unrestricted, which is the only state in which UpdateSideBarVisibility shows
            // the detail sidebar.
            PageStateDisplay = PageState.Unrestricted;

            PassedByUser = false;
            // Both choices set PassedByUser, which hides the overlay; the first one also opens the
            // first-setup page.
            OverlayOptions = new List<DriveConfiguratorPageOverlayItem>
            {
                new DriveConfiguratorPageOverlayItem()
                {
                    Image =  "FirstSetupWizard",
                    Title = Translation.DriveConfigurationOverlayOptionTitleFirstSetup,
                    Description = Translation.DriveConfigurationOverlayOptionDescriptionFirstSetup,
                    ClickCommand = new RelayCommand(o =>
                    {
                        // The overlay show is not awaited, so the wrapper's Resume and the flag
                        // run straight after the call starts.
                        HostDialogService.ShowOverlayPageAsync(UserInterface.FirstSetupPageLazyLoadingWrapper.Content);
                        UserInterface?.FirstSetupPageLazyLoadingWrapper?.Resume();
                        PassedByUser = true;
            }),
                },
                new DriveConfiguratorPageOverlayItem()
                {
                    Image = "ManualSetup",
                    Title = Translation.DriveConfigurationOverlayOptionTitleManualSetup,
                    Description = Translation.DriveConfigurationOverlayOptionDescriptionManualSetup,
                    ClickCommand = new RelayCommand(o =>
                    {
                        PassedByUser = true;
                    }),
                }
            };
        }

        /// <summary>
        /// Returns without touching the clipboard when the logic delegate, its result or its
        /// components are missing or are not electric drive components; each absent device prints
        /// "Not configured".
        /// </summary>
        private void CopyDriveConfigurationToClipBoardMethod()
        {
            var logicDevices = LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents;

            if (logicDevices == null)
                return;

            Clipboard.SetText("__Drive Configuration:__\n\n"
                              + "* Controller: " + (FormatDevice(logicDevices.ServoDriveConfigurationContainer?.ServoDrive) ?? "Not configured") + "\n"
                              + "* Motor:  " + (FormatDevice(logicDevices?.MotorConfigurationContainer?.Motor) ?? "Not configured") + "\n"
                              + "* Axis:  " + (FormatDevice(logicDevices?.AxisConfigurationContainer?.Axis) ?? "Not configured") + "\n"
                              + "* Mountingkit:  " + (FormatDevice(logicDevices?.MountingKitConfigurationContainer?.MountingKit) ?? "Not configured") + "\n"
                              + "* Gear 1:  " + (FormatDevice(logicDevices?.Gear1ConfigurationContainer?.Gear) ?? "Not configured") + "\n"
                              + "* Gear 2:  " + (FormatDevice(logicDevices?.Gear2ConfigurationContainer?.Gear) ?? "Not configured") + "\n"
                              + "* Gear 3:  " + (FormatDevice(logicDevices?.Gear3ConfigurationContainer?.Gear) ?? "Not configured") + "\n");
        }

        #region properties

        /// <summary>
        /// True only when nothing is configured, the user hasn't picked an option and the
        /// configurator isn't online; a null configurator counts as offline, so unconfigured, not
        /// passed and no configurator gives true.
        /// </summary>
        public bool ShowOverlayPage => NoDriveComponentConfigured() && !PassedByUser && !(DriveConfigurator?.OnlineState ?? false);

        public bool ShowCopyDriveConfigurationToClipBoardButton => false ;

        public bool IsDeveloperModeActive
        {
            get { return _isDeveloperModeActive; }
            set
            {
                if (_isDeveloperModeActive == value)
                { return; }
                _isDeveloperModeActive = value;
                OnPropertyChanged(nameof(IsDeveloperModeActive));
            }
        }

        /// <summary>
        /// Has no equality check, so every assignment raises both notifications; ShowOverlayPage is
        /// raised too because it depends on this flag.
        /// </summary>
        public bool PassedByUser
        {
            get { return _passedByUser; }
            set
            {
                _passedByUser = value;
                OnPropertyChanged(nameof(PassedByUser));
                OnPropertyChanged(nameof(ShowOverlayPage));
            }
        }

        public List<DriveConfiguratorPageOverlayItem> OverlayOptions { get; }

        #endregion

        #region parent overrides

        /// <summary>
        /// Reloads with IsOnline rather than the onlineState argument, and always re-raises
        /// ShowOverlayPage because it reads the configurator's OnlineState.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState)
        {
            if (DriveConfigurator != null)
            {
                DriveConfigurator.Reload(IsOnline);
            }
            OnPropertyChanged(nameof(ShowOverlayPage));
        }

        /// <summary>
        /// Dereferences DriveConfigurator without a null check, so it expects a resumed page;
        /// raising DriveConfigurator makes bindings to it refresh after the reload.
        /// </summary>
        protected override void DeviceDataModelChanged()
        {
            DriveConfigurator.Reload(IsOnline);
            OnPropertyChanged(nameof(DriveConfigurator));
        }

        protected override void InternalDataModelChanged()
        {
        }

        /// <summary>
        /// Each registration here has a matching deregistration in DeregisterMessenger, and a new
        /// handler needs both.
        /// </summary>
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            Messenger?.Register<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);
            Messenger?.Register<ChangedDataMessageArgs<LogicOnlineState>>(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChanged);
            Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.FirstSetupWizardClosed, FirstSetupWizardClosedMethod);
            Messenger?.Register<DataMessageArgs<string>>(MessageTypeDefines.DriveConfigurationVisualSelectionChanged, DriveConfigurationVisualSelectionChangedMethod);
            Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.DeveloperModeChanged, DeveloperModeChanged);
            Messenger?.Register<DataMessageArgs<string>>(MessageTypeDefines.ContextChanged, ContextChangedMethod);
        }

        /// <summary>
        /// Null or empty context is ignored. A context containing PARAMETERISATION broadcasts an
        /// empty visual selection, a message this page also listens for, and that re-runs the
        /// sidebar rule.
        /// </summary>
        private void ContextChangedMethod(DataMessageArgs<string> obj)
        {
            string data = obj?.Data;
            if (string.IsNullOrEmpty(data))
            {
                return;
            }

            if (data.Contains("PARAMETERISATION"))
            {
                Messenger?.Send(MessageTypeDefines.DriveConfigurationVisualSelectionChanged, new DataMessageArgs<string>(string.Empty, default(LoggingLevel), string.Empty));
            }
        }

        private void DriveConfigurationChangedMethod(MessageArgs obj)
        {
            UpdateSideBarVisibility();
        }

        private void DriveConfigurationVisualSelectionChangedMethod(DataMessageArgs<string> obj)
        {
            UpdateSideBarVisibility();
        }

        /// <summary>
        /// Does nothing when the page isn't displayed or ShowDetails is false; otherwise it hides
        /// the sidebar for any PageStateDisplay other than Unrestricted and shows it for
        /// Unrestricted.
        /// </summary>
        private void UpdateSideBarVisibility()
        {
            if (IsDisplayed == false)
            {
                return;
            }

            if (ShowDetails == true)
            {
                if (PageStateDisplay != PageState.Unrestricted)
                {
                    Messenger?.Send(MessageTypeDefines.HideItemDetailSidebarParameterisation, new MessageArgs(default(LoggingLevel), "HideItemDetailSidebar"));
                }
                else
                {
                    Messenger?.Send(MessageTypeDefines.ShowItemDetailSidebarParameterisation, new MessageArgs(default(LoggingLevel), "ShowItemDetailSidebar"));
                }
            }
        }

        /// <summary>
        /// Only the Duplicate state re-raises ShowOverlayPage; every other state is ignored.
        /// </summary>
        private void LogicConnectionStateChanged(DataMessageArgs<LogicOnlineState> obj)
        {
            if (obj.Data == LogicOnlineState.Duplicate)
            {
                OnPropertyChanged(nameof(ShowOverlayPage));
            }
        }

        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();
            Messenger?.Deregister<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);
            Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.FirstSetupWizardClosed, FirstSetupWizardClosedMethod);
            Messenger?.Deregister<ChangedDataMessageArgs<LogicOnlineState>>(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChanged);
            Messenger?.Deregister<DataMessageArgs<string>>(MessageTypeDefines.DriveConfigurationVisualSelectionChanged, DriveConfigurationVisualSelectionChangedMethod);
            Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.DeveloperModeChanged, DeveloperModeChanged);
            Messenger?.Deregister<DataMessageArgs<string>>(MessageTypeDefines.ContextChanged, ContextChangedMethod);
        }

        /// <summary>
        /// Null message args leave the current mode unchanged.
        /// </summary>
        private void DeveloperModeChanged(BoolMessageArgs obj)
        {
            if (obj != null)
            {
                IsDeveloperModeActive = obj.Value;
            }
        }

        /// <summary>
        /// Only a true value re-raises ShowOverlayPage; a false value leaves the overlay as it is.
        /// </summary>
        private void FirstSetupWizardClosedMethod(BoolMessageArgs obj)
        {
            if (obj.Value)
            {
                OnPropertyChanged(nameof(ShowOverlayPage));
            }
        }

        protected override void ActiveRoleChanged()
        {
            DriveConfigurator.Reload(IsOnline);
            OnPropertyChanged(nameof(DriveConfigurator));
        }

        /// <summary>
        /// Order matters: the configurator must be assigned before Reload and before
        /// ShowOverlayPage reads its OnlineState. The final request sets IsDeveloperModeActive from
        /// whatever value the responder passes to the callback.
        /// </summary>
        protected override void ResumeAsync()
        {
            DriveConfigurator = CreateNewDriveConfigurationHandler();
            DriveConfigurator.Reload(IsOnline);
            OnPropertyChanged(nameof(ShowOverlayPage));
            UpdateSideBarVisibility();

            Messenger?.SendRequest(MessageTypeDefines.IsDeveloperModeChangedRequest,
                new RequestMessageArgs<bool>(b => IsDeveloperModeActive = b, default(LoggingLevel), "IsDeveloperModeChangedRequest"));
        }

        /// <summary>
        /// Hides the sidebar first, then drops the configurator; the null assignment detaches it
        /// through the setter.
        /// </summary>
        protected override void SuspendAsync()
        {
            Messenger?.Send(MessageTypeDefines.HideItemDetailSidebarParameterisation, new MessageArgs(default(LoggingLevel), "HideItemDetailSidebar"));
            DriveConfigurator = null;
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }
        #endregion

        /// <summary>
        /// A PageStateDisplay change re-runs the sidebar rule, because that state chooses between
        /// show and hide.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
            if (propertyName == nameof(PageStateDisplay))
            {
                UpdateSideBarVisibility();
            }
        }

        private string FormatDevice(IDevice device)
        {
            if (device == null)
            {
                return null;
            }

            return FormatDeviceBase(device);
        }

        /// <summary>
        /// A null gear or one with Id 6 yields null, shown in the clipboard text as "Not
        /// configured"; an integrated gear prints a fixed label instead of its ident code.
        /// </summary>
        private string FormatDevice(IGear gear)
        {
            if (gear == null || gear.Id == 6)
            {
                return null;
            }

            if (gear.Integrated)
            {
                return "__Integriertes Getriebe__";
            }

            return FormatDeviceBase(gear);
        }

        /// <summary>
        /// Wraps IdentCode in double underscores and appends the part number in parentheses when
        /// there is one: IdentCode "A1" with PartNumber "42" gives "__A1__ (42)", and an empty part
        /// number gives "__A1__".
        /// </summary>
        private string FormatDeviceBase([NotNull] IDevice device)
        {
            if (string.IsNullOrEmpty(device.PartNumber))
            {
                return "__" + device.IdentCode + "__";
            }

            return "__" + device.IdentCode + "__" + " (" + device.PartNumber + ")";
        }
    }
}
