/*
 * Lazily builds a side bar view of type TType with a TTypeViewModel data context, and exposes it
 * under a GUID that stays fixed for the wrapper's lifetime. The logic delegate and messenger are
 * copied into the view model at creation, so they must be set before Control, Initialise or
 * Dispose is first used.
 */
using System;
using System.Windows.Controls;
using Zallevia.SuiteUI.Contract;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.SideBarContentEntries.ViewModels;
using Zallevia.Tool.Drives.UIBase.SideBarContentEntries.Views;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.ViewLazyLoadingWrappers
{
    public class GenericSideBarContentEntryLazyLoadingWrapper<TType, TTypeViewModel> : ISideBarContentEntryLazyLoadingWrapper
        where TType : SideBarContentBaseView, new()
        where TTypeViewModel : SideBarContentBaseViewModel, new()
    {
        private UserControl _control;
        private ViewReference? _content;

        public Type InstanceType => typeof(TType);

        public string Name { get; }

        public string HelpPageKey { get; }

        public string ContextKey { get; set; }

        public ViewReference Content
        {
            // The GUID is created on first read and cached, so every later read returns the same
            // view reference.
            get => this._content ?? (this._content = new ViewReference(Guid.NewGuid())).Value;
            // Assignments are ignored so that the GUID cannot change.
            set { }
        }

        /// <summary>
        /// Reading Control here creates the view if it does not exist yet.
        /// </summary>
        public void Initialise()
        {
            (this.Control as SideBarContentBaseView)?.Initialise();
        }

        /// <summary>
        /// Like Initialise, this creates the view first if it was never built.
        /// </summary>
        public void Dispose()
        {
            (this.Control as SideBarContentBaseView)?.Dispose();
        }

        public IMessenger Messenger { get; set; }

        public LogicRequestDelegate LogicRequestDelegate { get; set; }

        public IHostServicesProvider HostServicesProvider { get; set; }

        public ITranslationContainer TranslationContainer { get; set; }

        public UserControl Control
        {
            get
            {
                if (this._control == null)
                {
                    // The cast to SideBarContentBaseView in Initialise and Dispose always
                    // succeeds, because TType is constrained to that type.
                    this._control = new TType();

                    this._control.DataContext = new TTypeViewModel();

                    // Only view models that implement INeedLogic or INeedMessenger receive the
                    // delegate or the messenger; values set after this point are not passed on.
                    if (this._control.DataContext is INeedLogic needLogicViewModel)
                    {
                        needLogicViewModel.LogicRequestDelegate = this.LogicRequestDelegate;
                    }

                    if (this._control.DataContext is INeedMessenger needMessengerViewModel)
                    {
                        needMessengerViewModel.Messenger = this.Messenger;
                    }
                }

                return this._control;
            }
        }
    }
}
