/*
 * Adds two local key bindings, Escape and Ctrl+Shift+Alt+D, to the shortcut list that this plugin
 * action service reports. Both bindings are built once in the constructor and point to the same
 * action id, taken from the base class's ViewModelAction. They are appended after whatever list
 * the base class supplies.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services;
using Zallevia.Shortcuts.Contract;
using Zallevia.Shortcuts.Contract.ActionService;
using System.Collections.Generic;
using System.Windows.Input;

namespace Zallevia.Plugin.CPX_AP.UI
{
    /// <summary>
    /// implements the <see cref="PluginActionService"/>
    /// </summary>
    /// <seealso cref="Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services.PluginActionService" />
    public class ActionService : PluginActionService
    {
        #region Action Services

        public ActionService()
        {
            // Both bindings share one action id, so either key combination triggers the same
            // action.
            this.EscapeAction = new KeyDataForAction
            {
                ActionId = this.ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.Escape, ModifierKeys.None)
            };
            this.ControlShiftAltDAction = new KeyDataForAction
            {
                ActionId = this.ViewModelAction.Id,
                IsGlobal = false,
                KeyData = new KeyData(Key.D, ModifierKeys.Control | ModifierKeys.Shift | ModifierKeys.Alt)
            };
        }
        public KeyDataForAction EscapeAction { get; }
        public KeyDataForAction ControlShiftAltDAction { get; }

        protected override IEnumerable<KeyDataForAction> GetCustomKeyDataForActions()
        {
            var keyAction = new List<KeyDataForAction>();
            // A null base list is treated as empty, and the base entries come first. The result
            // therefore always holds at least these two bindings.
            var internalActions = base.GetCustomKeyDataForActions();
            if (internalActions != null)
                keyAction.AddRange(internalActions);

            keyAction.Add(this.EscapeAction);
            keyAction.Add(this.ControlShiftAltDAction);

            return keyAction;
        }
        #endregion Action Services
    }
}
