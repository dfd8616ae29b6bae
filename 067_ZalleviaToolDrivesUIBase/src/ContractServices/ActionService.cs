/*
 * Defines an abstract keyboard-shortcut service that creates a single action and twelve default
 * key bindings, all pointing at that action. When any bound key is pressed, the action's handler
 * fetches the current user interface through the delegate and passes it the pressed key and
 * modifiers as integers. The host reads the action and bindings through GetActions and
 * GetDefaultKeyDataForActions. Key presses have no effect until UserInterfaceRequestDelegate is
 * set to a delegate that returns a user interface. The public getters catch exceptions, log them
 * through the messenger's logger when one is present, and rethrow.
 */
using Zallevia.Tool.Common;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Zallevia.Shortcuts.Contract;
using Zallevia.Shortcuts.Contract.ActionService;
using Zallevia.Shortcuts.PlugInSide.ActionService;
using Zallevia.Tool.Drives.CommonLibBase.Exceptions;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using IMessenger = Zallevia.Tool.Sdk.Messenger.Interfaces.IMessenger;

namespace Zallevia.Tool.Drives.UIBase.ContractServices
{
    public abstract class ActionService : IActionService, INeedUserInterface, IService, Zallevia.Tool.Sdk.Messenger.Interfaces.INeedMessenger, INeedInitialise
    {
        /// <summary>
        /// Backing field for UserInterfaceRequestDelegate; assigning through the property also runs
        /// UpdateActions.
        /// </summary>
        private UserInterfaceRequestDelegate _userInterfaceRequestDelegate;

        #region ActionService

        /// <summary>
        /// The only action this service exposes; every binding below uses its Id, so every shortcut
        /// reaches PageActionHandler, which tells the shortcuts apart only by the KeyData it
        /// receives.
        /// </summary>
        private readonly SimpleAction _pageAction;
        private readonly KeyDataForAction _controlLKeyDataForAction;
        private readonly KeyDataForAction _controlF6KeyDataForAction;
        private readonly KeyDataForAction _controlF5KeyDataForAction;
        private readonly KeyDataForAction _controlF4KeyDataForAction;
        private readonly KeyDataForAction _f1KeyDataForAction;
        private readonly KeyDataForAction _controlMinusDataKeyForAction;
        private readonly KeyDataForAction _controlPlusDataKeyForAction;
        private readonly KeyDataForAction _controlFKeyDataForAction;
        private readonly KeyDataForAction _controlF7KeyDataForAction;
        private readonly KeyDataForAction _controlShiftF7KeyDataForAction;
        private readonly KeyDataForAction _returnDataKeyForAction;
        private readonly KeyDataForAction _f2DataKeyForAction;
        #endregion ActionService

        /// <summary>
        /// Generated once per instance, so Id stays fixed for the instance's lifetime but differs
        /// between instances.
        /// </summary>
        private readonly Guid _guid = Guid.NewGuid();

        public ActionService()
        {
            // The action must be created before the bindings, because each binding copies
            // _pageAction.Id, which is also a fresh Guid for each instance.
            _pageAction = new SimpleAction(Guid.NewGuid(), "Action", PageActionHandler);
            // Every binding sets IsGlobal to false and differs only in key and modifiers; for
            // example, this one is Control+L.
            _controlLKeyDataForAction = new KeyDataForAction()
            {
                ActionId = _pageAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.L, ModifierKeys.Control)
            };
            _controlF6KeyDataForAction = new KeyDataForAction()
            {
                ActionId = _pageAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.F6, ModifierKeys.Control)
            };
            _controlF5KeyDataForAction = new KeyDataForAction()
            {
                ActionId = _pageAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.F5, ModifierKeys.Control)
            };
            _controlF4KeyDataForAction = new KeyDataForAction()
            {
                ActionId = _pageAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.F4, ModifierKeys.Control)
            };
            _f1KeyDataForAction = new KeyDataForAction()
            {
                ActionId = _pageAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.F1, ModifierKeys.None)
            };
            _controlMinusDataKeyForAction = new KeyDataForAction()
            {
                ActionId = _pageAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.OemMinus, ModifierKeys.Control)
            };
            _controlPlusDataKeyForAction = new KeyDataForAction()
            {
                ActionId = _pageAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.OemPlus, ModifierKeys.Control)
            };
            _controlFKeyDataForAction = new KeyDataForAction()
            {
                ActionId = _pageAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.F, ModifierKeys.Control)
            };
            _controlF7KeyDataForAction = new KeyDataForAction()
            {
                ActionId = _pageAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.F7, ModifierKeys.Control)
            };
            // The modifiers are combined with a bitwise OR, so this binding is separate from
            // Control+F7, and the handler receives the combined flag value as one integer.
            _controlShiftF7KeyDataForAction = new KeyDataForAction()
            {
                ActionId = _pageAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.F7, ModifierKeys.Control | ModifierKeys.Shift)
            };
            _returnDataKeyForAction = new KeyDataForAction()
            {
                ActionId = _pageAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.Return, ModifierKeys.None)
            };
            _f2DataKeyForAction = new KeyDataForAction()
            {
                ActionId = _pageAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.F2, ModifierKeys.None)
            };
        }

        public Guid Id
        {
            get
            {
                // Logs the exception details only when both Messenger and its Logger are non-null,
                // then uses a bare throw to rethrow the same exception with its original stack
                // trace; GetActions and GetDefaultKeyDataForActions follow the same pattern.
                try
                {
                    return _guid;
                }
                catch (Exception e)
                {
                    Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(e));
                    throw;
                }
            }
        }

        public IEnumerable<IAction> GetActions()
        {
            try
            {
                // Builds a new one-element array on each call around the same action instance.
                return new[]
                {
                    _pageAction
                };
            }
            catch (Exception e)
            {
                Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(e));
                throw;
            }
        }
        /// <summary>
        /// Fetches the user interface on every key press rather than caching it; if the delegate is
        /// unset or returns null, the null-conditional operators drop the press. For Control+F7,
        /// the handler passes (int)ModifierKeys.Control and (int)Key.F7.
        /// </summary>
        private void PageActionHandler(KeyData keyData)
        {
            UserInterfaceRequestDelegate?.Invoke()?.HandleKeyboardAction((int)keyData.ModifierKeys, (int)keyData.Key);
        }

        public IEnumerable<KeyDataForAction> GetDefaultKeyDataForActions()
        {
            try
            {
                // Returns a new array on each call, holding the same twelve binding instances in a
                // fixed order.
                return new[]
                {
                    _controlLKeyDataForAction,
                    _controlF6KeyDataForAction,
                    _controlF5KeyDataForAction,
                    _controlF4KeyDataForAction,
                    _f1KeyDataForAction,
                    _controlMinusDataKeyForAction,
                    _controlPlusDataKeyForAction,
                    _controlFKeyDataForAction,
                    _controlF7KeyDataForAction,
                    _controlShiftF7KeyDataForAction,
                    _returnDataKeyForAction,
                    _f2DataKeyForAction
                };
            }
            catch (Exception e)
            {
                Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(e));
                throw;
            }
        }

        public UserInterfaceRequestDelegate UserInterfaceRequestDelegate
        {
            get { return _userInterfaceRequestDelegate; }
            // Stores the new delegate first, so that UpdateActions sees the new value when it
            // invokes the delegate.
            set
            {
                _userInterfaceRequestDelegate = value;
                UpdateActions();
            }
        }
        private void UpdateActions()
        {
            var userInterface = UserInterfaceRequestDelegate?.Invoke();
        }

        /// <summary>
        /// Used only for error logging in the catch blocks, and it may be null.
        /// </summary>
        public IMessenger Messenger
        { get; set; }

        public void Initialise()
        {
        }

        public IHostServicesProvider HostServicesProvider
        {
            get; set;
        }

        public Localisation.ITranslationContainer TranslationContainer { get; set; }
    }
}
