/*
 * Wraps a page for lazy loading and serves as the handle for one page. Dependencies such as the
 * messenger, request delegates, host services, translations and user interface are set on it, and
 * the page and its menu are read back. Suspend, Resume and data model and role changes are passed
 * through. It also carries the page's status, message, issue and warning counts, and error and
 * warning keys.
 */
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface IPageLazyLoadingWrapper : ILazyLoadingWrapper, IPage, INotifyPropertyChanged, IDisposable, IPage2, IPage3
    {
        // The page's name; both ILazyLoadingWrapper and IPage name it (declared here once for the callers).
        new string Name { get; }

        string PageKey { get; }
        string FullQualifiedHelpPageName { get; }
        IMessenger Messenger { get; set; }
        LogicRequestDelegate LogicRequestDelegate { get; set; }
        ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
        IBasePage Page { get; }
        IBaseMenu PageMenu { get; }
        IHostServicesProvider HostServicesProvider { get; set; }
        ITranslationContainer TranslationContainer { get; set; }
        IHostDialogService HostDialogService { get; }
        INavigationService NavigationService { get; }
        IUserInterface UserInterface { get; set; }
        void Suspend();
        void Resume();
        void DeviceDataModelChanged();
        void InternalDataModelChanged();
        void ActiveRoleChanged();
        void SetIssueCount(int issueCount);
        void SetWarningCount(int issueCount);
        void SetStatus(PageStatus status);
        void SetStatusMessage(string statusMessage);
        void SetWarningKeys(IEnumerable<string> warningKeys);
        void SetErrorKeys(IEnumerable<string> errorKeys);
        IEnumerable<string> ErrorKeys { get; }
        IEnumerable<string> WarningKeys { get; }
        bool ForceResume { get; }
        /// <summary>
        /// Takes modifier keys and key as two ints, the same shape as
        /// IUserInterface.HandleKeyboardAction.
        /// </summary>
        void PublishAction(int keyDataModifierKeys, int keyDataKey);
        /// <summary>
        /// Pairs each string key with a RequiresMethodsAttributeType value, the enum declared
        /// beside IUserInterface.
        /// </summary>
        IEnumerable<KeyValuePair<string, RequiresMethodsAttributeType>> GetParameterAddresses();
        void SetForceResumeIfNeeded();
    }
}
