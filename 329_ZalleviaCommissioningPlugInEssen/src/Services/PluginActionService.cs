/*
 * Binds a fixed set of keyboard shortcuts, plus any a subclass adds, to one action. When that
 * action fires, it offers the key to the first of the current dialog, overlay page or active page
 * that accepts it. The constructor creates a single SimpleAction with a fresh id and points
 * fourteen non-global KeyDataForAction entries at that id. GetActions exposes only that action,
 * and GetDefaultKeyDataForActions returns the fourteen bindings followed by whatever
 * GetCustomKeyDataForActions supplies. The dialog manager, overlay page manager and tool view
 * service are optional providers set after construction and invoked only when a key arrives, so an
 * unset provider just skips that target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Shortcuts.Contract;
using Zallevia.Shortcuts.Contract.ActionService;
using Zallevia.Shortcuts.PlugInSide.ActionService;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services
{
    /// <summary>
    /// Action service which forwards keyboard shortcuts to the current dialog, overlay page or active page.
    /// </summary>
    public abstract class PluginActionService : IActionService, INeedToolViewService, INeedDialogManager, INeedOverlayPageManager, INeedMessenger
    {
        /// <summary>
        /// Every binding field holds the same ActionId, so each shortcut ends in ActionHandler; a
        /// field only decides which key combination triggers it.
        /// </summary>
        private readonly KeyDataForAction _controlF4KeyDataForAction;
        private readonly KeyDataForAction _controlF5KeyDataForAction;
        private readonly KeyDataForAction _controlF6KeyDataForAction;
        private readonly KeyDataForAction _controlF7KeyDataForAction;
        private readonly KeyDataForAction _controlFKeyDataForAction;
        private readonly KeyDataForAction _controlLKeyDataForAction;
        private readonly KeyDataForAction _controlMinusDataKeyForAction;
        private readonly KeyDataForAction _controlPlusDataKeyForAction;
        /// <summary>
        /// Service identity, generated once per instance and separate from ViewModelAction's id,
        /// which comes from its own NewGuid call.
        /// </summary>
        private readonly Guid _guid = Guid.NewGuid();
        private readonly KeyDataForAction _controlShiftF7KeyDataForAction;
        private readonly KeyDataForAction _f1KeyDataForAction;
        private readonly KeyDataForAction _f2DataKeyForAction;
        private readonly KeyDataForAction _controlShiftCKeyDataForAction;
        private readonly KeyDataForAction _controlShiftVKeyDataForAction;
        private readonly KeyDataForAction _returnDataKeyForAction;

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginActionService"/> class.
        /// </summary>
        protected PluginActionService()
        {
            // Must run before the bindings below, because each initializer reads
            // ViewModelAction.Id; reading it while the property is still null would throw a
            // NullReferenceException.
            ViewModelAction = new SimpleAction(Guid.NewGuid(), "Action", ActionHandler);

            // CtrlL
            _controlLKeyDataForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.L, System.Windows.Input.ModifierKeys.Control)
            };
            // Ctrl+F6, Ctrl+F5 and Ctrl+F4 are distinct bindings because KeyData pairs one key
            // with an exact modifier set.
            _controlF6KeyDataForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.F6, System.Windows.Input.ModifierKeys.Control)
            };
            _controlF5KeyDataForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.F5, System.Windows.Input.ModifierKeys.Control)
            };
            
            _controlF4KeyDataForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.F4, System.Windows.Input.ModifierKeys.Control)
            };

            // ModifierKeys.None makes F1 fire on the bare key, as Return and F2 do further down.
            _f1KeyDataForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.F1, System.Windows.Input.ModifierKeys.None)
            };

            // OemMinus and OemPlus are the main-keyboard keys, so the numeric keypad minus and
            // plus are not bound here.
            _controlMinusDataKeyForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.OemMinus, System.Windows.Input.ModifierKeys.Control)
            };

            _controlPlusDataKeyForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.OemPlus, System.Windows.Input.ModifierKeys.Control)
            };
            
            _controlFKeyDataForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.F, System.Windows.Input.ModifierKeys.Control)
            };
            
            _controlF7KeyDataForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.F7, System.Windows.Input.ModifierKeys.Control)
            };
            
            // Same key as the Ctrl+F7 binding but with the combined Control and Shift flags, so
            // the host treats the two as separate shortcuts.
            _controlShiftF7KeyDataForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.F7, System.Windows.Input.ModifierKeys.Control | System.Windows.Input.ModifierKeys.Shift)
            };
            
            _returnDataKeyForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.Return, System.Windows.Input.ModifierKeys.None)
            };
            
            _f2DataKeyForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.F2, System.Windows.Input.ModifierKeys.None)
            };
            
            // Ctrl+Shift+C and Ctrl+Shift+V carry both modifier flags, so plain Ctrl+C and Ctrl+V
            // are not bound by this service.
            _controlShiftCKeyDataForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.C, System.Windows.Input.ModifierKeys.Control | System.Windows.Input.ModifierKeys.Shift)
            };
            
            _controlShiftVKeyDataForAction = new KeyDataForAction
            {
                ActionId = ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(System.Windows.Input.Key.V, System.Windows.Input.ModifierKeys.Control | System.Windows.Input.ModifierKeys.Shift)
            };
        }

        /// <summary>
        /// Gets the view model action.
        /// </summary>
        /// <value>
        /// The view model action.
        /// </value>
        public SimpleAction ViewModelAction { get; }

        /// <summary>
        /// Gets the service id.
        /// </summary>
        /// <value>The ID.</value>
        public Guid Id => _guid;

        /// <summary>
        /// Gets the actions.
        /// </summary>
        /// <returns>
        /// The actions.
        /// </returns>
        public IEnumerable<IAction> GetActions()
        {
            // Only one action is published; because every default binding refers to its id, the
            // host routes all these shortcuts to this service.
            return new[]
            {
                ViewModelAction
            };
        }

        /// <summary>
        /// Gets the default key data for actions.
        /// </summary>
        /// <returns>
        /// The default key data for actions.
        /// </returns>
        public IEnumerable<KeyDataForAction> GetDefaultKeyDataForActions()
        {
            // Any failure while building the list, including one from a subclass override, is
            // logged before it reaches the caller.
            try
            {
                // The fourteen fixed bindings come first; custom entries are appended after them
                // and never replace them.
                var keyDataForActions = new List<KeyDataForAction>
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
                    _f2DataKeyForAction,
                    _controlShiftCKeyDataForAction,
                    _controlShiftVKeyDataForAction
                };

                // Subclass hook; the base returns null, which adds nothing.
                var customDefaultKeyDataForActions = GetCustomKeyDataForActions();
                
                // Both null and an empty sequence leave the list at its fourteen defaults; a
                // non-empty sequence of, say, two entries gives sixteen.
                if (customDefaultKeyDataForActions != null)
                {
                    keyDataForActions.AddRange(customDefaultKeyDataForActions);
                }
                
                return keyDataForActions;
            }
            catch (Exception exception)
            {
                // The Messenger is optional, so without one the error is rethrown without being
                // logged.
                Messenger?.Logger?.Error(exception.GetExceptionPlot());
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Gets the custom key data for actions.
        /// </summary>
        /// <returns>The custom key data for actions.</returns>
        protected virtual IEnumerable<KeyDataForAction> GetCustomKeyDataForActions()
        {
            // Null means no additional bindings; overrides may return null or a sequence.
            return null;
        }

        /// <summary>
        /// Gets or sets the optional messenger, which logs all errors, info, etc.
        /// </summary>
        public IMessenger Messenger { get; set; }

        /// <summary>
        /// Forwards the key data to the current dialog, overlay page or active page.
        /// </summary>
        private void ActionHandler(KeyData keyData)
        {
            // Only the first dialog in the list is asked. Modifiers and key are passed as ints,
            // and a false return lets the key fall through to the next target. Example: with
            // Ctrl+F, a dialog returning false and an overlay page returning true, the overlay
            // page handles it and the active page is never asked.
            var currentCustomDialog = DialogManager?.Invoke()?.DialogList?.FirstOrDefault();
            
            // to CustomDialog of current page
            if (currentCustomDialog != null 
                && currentCustomDialog.ProcessKeyboardAction((int) keyData.ModifierKeys, (int) keyData.Key))
            {
                return;
            }

            // Reached only when there is no dialog, or the first dialog declined the key.
            var overlayPage = OverlayPageManager?.Invoke()?.CurrentOverlayPage;
            
            // to CurrentOverlayPage
            if (overlayPage != null && overlayPage.ProcessKeyboardAction((int) keyData.ModifierKeys, (int) keyData.Key))
            {
                return;
            }

            // Last target, asked only when neither a dialog nor an overlay page took the key.
            var activePage = ToolViewService?.Invoke()?.CurrentActivePage;
            
            // to Active Page 
            if (activePage != null)
            {
                // The return value is ignored here because no later target exists; when no active
                // page is available, the key is simply dropped.
                activePage.ProcessKeyboardAction((int)keyData.ModifierKeys, (int)keyData.Key);
                return;
            }
        }

        /// <summary>
        /// Gets or sets the optional ToolViewService
        /// </summary>
        public Func<IPluginToolViewService> ToolViewService { get; set; }

        /// <summary>
        /// Gets or sets the optional DialogManager
        /// </summary>
        public Func<IDialogManager> DialogManager { get; set; }

        /// <summary>
        /// Gets or sets the optional OverlayPageManager
        /// </summary>
        public Func<IOverlayPageManager> OverlayPageManager { get; set; }
    }
}
