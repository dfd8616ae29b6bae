/*
 * Collects a plug-in's actions and their default key bindings in memory and hands them out through
 * the action service interface. Actions go into one set and bindings into another; a binding
 * points to its action only through the action's Id. Callers fill the sets with the Add methods,
 * then read copies through the Get methods. RaiseRefresh notifies subscribers of the Refresh event
 * source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.Shortcuts.Contract;
using Zallevia.Shortcuts.Contract.ActionService;

namespace Zallevia.Shortcuts.PlugInSide.ActionService
{
    public class SimpleActionService : IActionService2
    {
        /// <summary>
        /// SimpleAction does not override equality, so two separate instances with the same Id are
        /// both kept.
        /// </summary>
        private readonly HashSet<SimpleAction> _simpleActions = new HashSet<SimpleAction>();
        private readonly HashSet<KeyDataForAction> _defaultKeyDataForActions = new HashSet<KeyDataForAction>();
        private readonly EventSource<IActionService, bool> _eventSource = new EventSource<IActionService, bool>();
        public Guid Id { get; } = Guid.NewGuid();

        public IEnumerable<IAction> GetActions()
        {
            // ToArray returns a snapshot, so later Add calls don't affect arrays already handed
            // out.
            return _simpleActions.ToArray();
        }

        public IEnumerable<KeyDataForAction> GetDefaultKeyDataForActions()
        {
            return _defaultKeyDataForActions.ToArray();
        }

        public void AddAction(SimpleAction action)
        {
            _simpleActions.Add(action);
        }
        
        public void AddKeyDataForAction(KeyData keyData, Guid actionId, bool isGlobal)
        {
            _defaultKeyDataForActions.Add(new KeyDataForAction
            {
                KeyData = keyData, ActionId = actionId, IsGlobal = isGlobal
            });
        }
        
        public void AddKeyDataForAction(KeyDataForAction keyDataForAction)
        {
            _defaultKeyDataForActions.Add(keyDataForAction);
        }
        
        public void AddActionWithKeyData(SimpleAction action, KeyData defaultKeyData, bool isGlobal)
        {
            _simpleActions.Add(action);
            // The binding copies action.Id now; changing the action's Id afterwards leaves this
            // binding pointing at the old id.
            _defaultKeyDataForActions.Add(new KeyDataForAction
            {
                KeyData = defaultKeyData, ActionId = action.Id, IsGlobal = isGlobal
            });
        }

        public void RaiseRefresh(bool arg)
        {
            _eventSource.Invoke(this, arg);
        }

        /// <summary>
        /// This is an explicit interface implementation, so Refresh is reachable only through an
        /// IActionService2 reference.
        /// </summary>
        IEventSource<IActionService, bool> IActionService2.Refresh => _eventSource;
    }
}
