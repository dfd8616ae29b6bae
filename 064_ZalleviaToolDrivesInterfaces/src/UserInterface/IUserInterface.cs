/*
 * Declares the user interface service. It holds lists of page, context menu, dialog, one-time
 * dialog and side bar wrappers, a few named pages and the password dialog, the overlay page, and
 * the parameter page state with its change event. It also forwards keyboard input and device data
 * model changes, and as an IService it takes host services and translations and has Initialise.
 */
using Zallevia.Plugin.Contract.Annotations;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    [Service]
    public interface IUserInterface : IService
    {
        List<IPageLazyLoadingWrapper> PageList { get; }
        List<IToolContextMenuLazyLoadingWrapper> MenuList { get; }
        List<IDialogLazyLoadingWrapper> DialogList { get; }
        List<IDialogLazyLoadingWrapper> OneTimeDialogList { get; }
        List<ISideBarContentEntryLazyLoadingWrapper> SideBarContentEntryList { get; }

        IPageLazyLoadingWrapper ParameterisationAutotuningWizardPageLazyLoadingWrapper { get; }
        IPageLazyLoadingWrapper FirstSetupPageLazyLoadingWrapper { get; }
        IDialogLazyLoadingWrapper PasswordDialogPageLazyLoadingWrapper { get; }
        bool IsDebugModeEnabled { get; }
        IPageLazyLoadingWrapper IssueCorrectionAssistantLazyLoadingWrapper { get; }
        IPageLazyLoadingWrapper CurrentOverlayPage { get; }
        bool IsDisposed { get; }
        IPageLazyLoadingWrapper MethodsListPageLazyLoadingWrapper { get; }
        PageState ParameterPageState { get; set; }

        event EventHandler<ObjectEventArgs<PageState>> ParameterPageStateChanged;

        void DeviceDataModelChanged();
        void CleanUp();
        void HandleKeyboardAction(int modifierKeys, int dataKey);
        void ApplyCurrentPageKey(string navigationUrl);
        void SetOverlayPage(IPageLazyLoadingWrapper pageWrapper);
        void RemoveOverlayPage();
    }

    /// <summary>
    /// DirectAddresses is 0 and AddressProperties 1, so None is 2 and
    /// default(RequiresMethodsAttributeType) is DirectAddresses. The rest count up by one to
    /// NetworkAccessQueue at 16.
    /// </summary>
    public enum RequiresMethodsAttributeType
    {
        DirectAddresses,
        AddressProperties,
        // The kinds the drives UI (067, 055) names: how a page's RequiresMethods and RepresentsParameter attributes are
        // read (by name, by address, its values) and what a missing method means for the element.
        None,
        All,
        Any,
        AllMethods,
        Attribute,
        ByAddress,
        ByName,
        StringAddresses,
        GetObjectValue,
        WriteValuePayload,
        EnabledVisible,
        DisabledControlsPermited,
        EssentialForPage,
        EssentialForPageByPropertyValue,
        NetworkAccessQueue
    }

    /// <summary>
    /// List is 0, so default(PageState) is List rather than Normal. The names count up by one from
    /// there to FatalError at 20.
    /// </summary>
    public enum PageState
    {
        List,
        Diagram,
        Page,
        // The display and access states the drives UI's pages (067, 055, 063) set.
        PageDisplayed,
        DiagramAndDataStringsDisplayed,
        Normal,
        Enabled,
        Disabled,
        Display,
        visible,
        ReadOnly,
        Unlocked,
        Unrestricted,
        FullAccess,
        ExtendMode,
        Parametrisation,
        Offline,
        NotApplicable,
        FollowingError,
        Error,
        FatalError
    }
}
