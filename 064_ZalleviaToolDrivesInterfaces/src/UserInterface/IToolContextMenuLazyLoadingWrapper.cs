/*
 * Wraps a tool context menu for lazy loading. It takes the messenger, request delegates, host
 * services, translations and user interface, exposes the menu and a content guid, and passes on
 * data model and role changes.
 */
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;

namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface IToolContextMenuLazyLoadingWrapper : ILazyLoadingWrapper
    {
        /// <summary>
        /// new hides the ILazyLoadingWrapper member of the same name, and one public property in an
        /// implementing class serves both.
        /// </summary>
        new string HelpPageKey { get; }
        new string ContextKey { get; set; }
        string FullQualifiedHelpPageName { get; }
        IMessenger Messenger { get; set; }
        LogicRequestDelegate LogicRequestDelegate { get; set; }
        ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
        Guid ContentGuid { get; }
        IBaseContextMenu Menu { get; }
        IHostServicesProvider HostServicesProvider { get; set; }
        ITranslationContainer TranslationContainer { get; set; }
        IUserInterface UserInterface { get; set; }
        IHostDialogService HostDialogService { get; }
        INavigationService NavigationService { get; }
        void DeviceDataModelChanged();
        void InternalDataModelChanged();
        void ActiveRoleChanged();
    }
}
