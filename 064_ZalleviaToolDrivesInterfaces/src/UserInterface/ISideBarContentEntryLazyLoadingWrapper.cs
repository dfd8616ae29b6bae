/*
 * Wraps a side bar entry for lazy loading. The messenger, logic request delegate, host services
 * and translations are set on it, and the WPF UserControl it shows is read through Control.
 */
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.Tool.Drives.Interfaces.Logic;
using System.Windows.Controls;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;

namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface ISideBarContentEntryLazyLoadingWrapper : ILazyLoadingWrapper, ISideBarContentEntry
    {
        UserControl Control { get; }
        void Initialise();
        /// <summary>
        /// IDisposable already comes through ISideBarContentEntry, so one public Dispose in a class
        /// fills both.
        /// </summary>
        void Dispose();
        IMessenger Messenger { get; set; }
        LogicRequestDelegate LogicRequestDelegate { get; set; }
        IHostServicesProvider HostServicesProvider { get; set; }
        ITranslationContainer TranslationContainer { get; set; }
    }
}
