/*
 * Abstract page view model that decides whether to show a first-run overlay offering a setup
 * wizard or manual setup, and keeps a drive configuration handler in step with online state, role
 * and data model changes. Subclasses supply six tool parameter wrappers holding component ids and
 * a factory for the handler. The overlay shows only while every id reads 0, the user has not
 * picked an overlay option and the handler is not online. Each resume suspends any previous
 * handler and creates a fresh one, so members that use the handler without a null check rely on a
 * resume having run first. Messenger subscriptions re-evaluate the overlay and switch the item
 * detail sidebar between the list and non-list views.
 */
using System.Collections.Generic;
using Zallevia.Drives.Configuration.Domain;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Edcom;
using Zallevia.Tool.Drives.Interfaces.ErrorReporting;
using Zallevia.Tool.Drives.Interfaces.Events;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DeviceProfile;
using Zallevia.Tool.Drives.Interfaces.Logic.ErrorReporting;
using Zallevia.Tool.Drives.Interfaces.Logic.ToolParameters;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Logic;
using Zallevia.Tool.Drives.UIBase.ViewModels;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using RelayCommand = Zallevia.Tool.Drives.UIBase.Helpers.RelayCommand;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.Parameterisation
{
    [NeedsWorkingLogicModules(LogicModule.EdcomLite)]
    public abstract class DriveConfigurationPageViewModel : ParameterisationPageViewModel
    {
        #region Properties

        /// <summary>
        /// The six wrappers are read as int ids by the emptiness checks below, and a null wrapper
        /// counts as id 0, meaning not configured.
        /// </summary>
        public abstract ToolParameterWrapper MotorIdToolParameterWrapper { get; set; }
        public abstract ToolParameterWrapper AxisIdToolParameterWrapper { get; set; }
        public abstract ToolParameterWrapper Gear1IdToolParameterWrapper { get; set; }
        public abstract ToolParameterWrapper Gear2IdToolParameterWrapper { get; set; }
        public abstract ToolParameterWrapper Gear3IdToolParameterWrapper { get; set; }
        public abstract ToolParameterWrapper MountingKitIdToolParameterWrapper { get; set; }

        /// <summary>
        /// Null until the first ResumeAsync; DeviceDataModelChanged, ActiveRoleChanged and
        /// SuspendAsync dereference it directly, so they expect a resume to have happened before
        /// them.
        /// </summary>
        private DriveConfigurationHandler DriveConfigurationHandler { get; set; }

        public IDriveConfiguratorViewModel DriveConfigurator
        {
            // Yields null while no handler exists, so bindings get nothing before the first
            // resume.
            get => DriveConfigurationHandler?.DriveConfigurator;
        }

        /// <summary>
        /// Built once in the constructor; both items set PassedByUser, which is what dismisses the
        /// overlay.
        /// </summary>
        public List<DriveConfiguratorPageOverlayItem> OverlayOptions { get; }

        private bool _passedByUser;

        protected DriveConfigurationPageViewModel() : base()
        {
            // Starting outside the list view means UpdateSideBarVisibility will show the item
            // detail sidebar once the page is displayed.
            ShowListView = false;
            // Assigned through the setter so the PassedByUser and ShowOverlayPage notifications
            // fire from the start.
            PassedByUser = false;
            OverlayOptions = new List<DriveConfiguratorPageOverlayItem>()
            {
                new DriveConfiguratorPageOverlayItem()
                {
                    Image = "FirstSetupWizard",
                    Title = Translation.DriveConfigurationOverlayOptionTitleFirstSetup,
                    Description = Translation.DriveConfigurationOverlayOptionDescriptionFirstSetup,
                    ClickCommand = new RelayCommand((o) =>
                    {
                        // The returned task is not awaited, so the resume and PassedByUser below
                        // run right after the overlay is requested, not after it closes.
                        HostDialogService.ShowOverlayPageAsync(UserInterface.FirstSetupPageLazyLoadingWrapper.Content);
                        // Resumes the lazily loaded first setup page so its content is active
                        // while shown as the overlay.
                        UserInterface?.FirstSetupPageLazyLoadingWrapper?.Resume();
                        PassedByUser = true;
                    })
                },
                new DriveConfiguratorPageOverlayItem()
                {
                    Image = "ManualSetup",
                    Title = Translation.DriveConfigurationOverlayOptionTitleManualSetup,
                    Description = Translation.DriveConfigurationOverlayOptionDescriptionManualSetup,
                    ClickCommand = new RelayCommand((o) =>
                    {
                        // Manual setup only dismisses the overlay; no page is opened and nothing
                        // else changes.
                        PassedByUser = true;
                    })
                }
            };
        }

        /// <summary>
        /// Computed with no backing field, so every input change must raise its own notification.
        /// Example: all six ids 0, no option picked and handler offline or missing gives true; a
        /// motor id of 5 alone gives false. The ?? false makes a missing handler count as offline.
        /// </summary>
        public bool ShowOverlayPage => NoDriveComponentConfigured() &&
                                       !PassedByUser &&
                                       !(DriveConfigurationHandler?.OnlineState ?? false);

        public bool PassedByUser
        {
            get => _passedByUser;
            set
            {
                // Raises both notifications even when the value is unchanged, since
                // ShowOverlayPage depends on this flag.
                _passedByUser = value;
                OnPropertyChanged(nameof(PassedByUser));
                OnPropertyChanged(nameof(ShowOverlayPage));
            }
        }

        #endregion

        #region Methods

        protected abstract DriveConfigurationHandler CreateNewDriveConfigurationHandler();

        protected override void OnlineStateChanged(bool onlineState)
        {
            // Without a handler only the overlay is re-evaluated; the handler created on the next
            // resume reads IsOnline then.
            if (DriveConfigurationHandler != null)
            {
                // Set before Reload so the reload runs with the current online state.
                DriveConfigurationHandler.OnlineState = IsOnline;
                DriveConfigurationHandler.Reload();
            }

            OnPropertyChanged(nameof(ShowOverlayPage));
        }

        protected override void DeviceDataModelChanged()
        {
            // Same order as OnlineStateChanged: online state first, then Reload, then tell
            // bindings DriveConfigurator may show different data.
            DriveConfigurationHandler.OnlineState = IsOnline;
            DriveConfigurationHandler.Reload();
            OnPropertyChanged(nameof(DriveConfigurator));
        }

        // Currently only needed for tests of this parent DriveConfigurationPageViewModel.
        protected override void InternalDataModelChanged()
        {
        }

        protected override void RegisterMessenger()
        {
            // Base subscriptions first, then four page-specific ones; DeregisterMessenger must
            // remove these same four method groups or the page keeps receiving messages.
            base.RegisterMessenger();

            // _messenger.Register?? might be null in case one perhaps forgot to 'Resume()' a page
            // prior showing its content!
            Messenger?.Register(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);
            // Handled only for OnlineNotWorking, per the comment on LogicConnectionStateChanged.
            Messenger?.Register(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChanged);
            Messenger?.Register(MessageTypeDefines.FirstSetupWizardClosed, FirstSetupWizardClosedMethod);
            Messenger?.Register(MessageTypeDefines.DriveConfigurationVisualSelectionChanged, DriveConfigurationVisualSelectionChangedMethod);
        }

        private void DriveConfigurationChangedMethod(MessageArgs obj)
        {
            UpdateSideBarVisibility();
        }

        private void DriveConfigurationVisualSelectionChangedMethod(DataMessageArgs<Interfaces.Logic.DriveComponents.Component> obj)
        {
            UpdateSideBarVisibility();
        }

        private void UpdateSideBarVisibility()
        {
            // Does nothing while the page is not displayed; otherwise the list view hides the
            // sidebar and the non-list view shows it.
            if (IsDisplayed)
            {
                if (ShowListView)
                {
                    Messenger?.Send(MessageTypeDefines.HideItemDetailSidebar, new MessageArgs(Sdk.Messenger.Interfaces.LoggingLevel.Informational, "HideItemDetailSidebar"));
                }
                else
                {
                    Messenger?.Send(MessageTypeDefines.ShowItemDetailSidebar, new MessageArgs(Sdk.Messenger.Interfaces.LoggingLevel.Informational, "ShowItemDetailSidebar"));
                }
            }
        }

        // When starting the hardware being offline (since no connection has been established yet) and
        // later on the connection to the hardware becomes available.
        private void LogicConnectionStateChanged(DataMessageArgs<ToolLogicOnlineState> obj)
        {
            // Any other connection state leaves the overlay as it is.
            if (obj.Data == ToolLogicOnlineState.OnlineNotWorking)
            {
                OnPropertyChanged(nameof(ShowOverlayPage));
            }
        }

        protected override void DeregisterMessenger()
        {
            // Mirrors RegisterMessenger, removing the same handlers that were added there.
            base.DeregisterMessenger();
            // _messenger.Deregister?? might be null in case one perhaps forgot to 'Resume()' a page
            // prior showing its content!
            Messenger?.Deregister(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);
            Messenger?.Deregister(MessageTypeDefines.FirstSetupWizardClosed, FirstSetupWizardClosedMethod);
            Messenger?.Deregister(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChanged);
            Messenger?.Deregister(MessageTypeDefines.DriveConfigurationVisualSelectionChanged, DriveConfigurationVisualSelectionChangedMethod);
        }

        private void FirstSetupWizardClosedMethod(BoolMessageArgs obj)
        {
            // obj.Value == true indicates the finalized state of the wizard!
            if (obj.Value)
            {
                OnPropertyChanged(nameof(ShowOverlayPage));
            }
        }

        /// <summary>
        /// Same reload sequence as DeviceDataModelChanged, so a role change reloads the handler
        /// under the current online state.
        /// </summary>
        protected override void ActiveRoleChanged()
        {
            DriveConfigurationHandler.OnlineState = IsOnline;
            DriveConfigurationHandler.Reload();
            OnPropertyChanged(nameof(DriveConfigurator));
        }

        protected override void ResumeAsync()
        {
            // The old handler is suspended before it is replaced, so it is stopped before its
            // reference is dropped.
            if (DriveConfigurationHandler != null)
            {
                DriveConfigurationHandler.Suspend();
            }

            DriveConfigurationHandler = CreateNewDriveConfigurationHandler();
            // Online state is set before Resume so the new handler starts in the right mode.
            DriveConfigurationHandler.OnlineState = IsOnline;
            DriveConfigurationHandler.Resume();
            // Both properties depend on the new handler, so bindings are refreshed before the
            // sidebar is set for the current view.
            OnPropertyChanged(nameof(DriveConfigurator));
            OnPropertyChanged(nameof(ShowOverlayPage));
            UpdateSideBarVisibility();
        }

        protected override void SuspendAsync()
        {
            // Hides the sidebar whatever IsDisplayed or ShowListView are, then suspends the
            // handler but keeps its reference, so the next ResumeAsync will find it non-null.
            Messenger?.Send(MessageTypeDefines.HideItemDetailSidebar, new MessageArgs(Sdk.Messenger.Interfaces.LoggingLevel.Informational, "HideItemDetailSidebar"));
            DriveConfigurationHandler.Suspend();
            OnPropertyChanged(nameof(DriveConfigurator));
        }

        /// <summary>
        /// Group validity reports are ignored by this page.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Single property validity reports are ignored by this page.
        /// </summary>
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
            // This should not be done since with Resume() and Suspend() it maybe wont work and all needed MessageTypes are registered all the time :(
            if (propertyName == nameof(ShowListView))
            {
                UpdateSideBarVisibility();
            }
        }

        #endregion

        #region Private Methods

        private bool NoDriveComponentConfigured()
        {
            // True only when all six ids are 0; && stops at the first configured component, e.g. a
            // non-zero axis id skips the remaining five checks.
            return NoAxisConfigured() && NoMotorConfigured() && NoGear1Configured() && NoGear2Configured() && NoGear3Configured() && NoMountingKitConfigured();
        }

        private bool NoAxisConfigured()
        {
            return DriveComponentIsEmpty(AxisIdToolParameterWrapper?.GetAs<int>() ?? 0);
        }

        private bool NoMotorConfigured()
        {
            return DriveComponentIsEmpty(MotorIdToolParameterWrapper?.GetAs<int>() ?? 0);
        }

        private bool NoGear1Configured()
        {
            return DriveComponentIsEmpty(Gear1IdToolParameterWrapper?.GetAs<int>() ?? 0);
        }

        private bool NoGear2Configured()
        {
            return DriveComponentIsEmpty(Gear2IdToolParameterWrapper?.GetAs<int>() ?? 0);
        }

        private bool NoGear3Configured()
        {
            return DriveComponentIsEmpty(Gear3IdToolParameterWrapper?.GetAs<int>() ?? 0);
        }

        private bool NoMountingKitConfigured()
        {
            return DriveComponentIsEmpty(MountingKitIdToolParameterWrapper?.GetAs<int>() ?? 0);
        }

        /// <summary>
        /// An id of 0 means no component selected, and it is also what a null wrapper turns into.
        /// </summary>
        private bool DriveComponentIsEmpty(int id)
        {
            return id == 0;
        }

        #endregion
    }

    /// <summary>
    /// Holder for one overlay choice: the constructor fills Image with a name string, Title and
    /// Description with translated text, and ClickCommand with the action run when the choice is
    /// picked.
    /// </summary>
    public class DriveConfiguratorPageOverlayItem
    {
        public string Image { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public RelayCommand ClickCommand { get; set; }
    }
}
