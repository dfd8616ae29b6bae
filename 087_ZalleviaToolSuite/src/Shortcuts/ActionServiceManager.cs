/*
 * Maps keyboard shortcuts to actions offered by registered action services and runs them when the
 * shared key aggregator reports a matching key. RegisterActionService stores each service with a
 * source id and caches one entry per default binding, using a user-defined binding instead when
 * one has the same action id. Key events go from CompositeKeyDown or CompositeKeyUp into
 * ProcessKey, which picks the services bound to the key and passes each to ExecuteAction, which
 * queues the action on the dispatcher captured at construction. Both dictionaries are read and
 * changed only under _syncRoot.
 */
namespace Zallevia.ToolSuite.Shortcuts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.Shortcuts.Contract.ActionService;
    using System.Windows.Input;
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Hosting;
    using Zallevia.Shortcuts.Contract;
    using Zallevia.SuiteFundamentals.Presentation;
    using Zallevia.ToolManagement;
    using SDK.Threading;
    using KeyEventArgs = System.Windows.Input.KeyEventArgs;

    public class ActionServiceManager : IDisposable, IActionServiceManager
    {
        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// Keyed by service id; the value pairs the service with its source id, which ProcessKey
        /// compares with the active component's id and UnregisterActionService searches for.
        /// </summary>
        private readonly Dictionary<Guid, (IActionService, Guid)> _actionServices;
        /// <summary>
        /// Every id listed here is also a key of _actionServices, because unregistering clears a
        /// service's bindings before removing the service; the global branch of ProcessKey indexes
        /// _actionServices directly on that basis.
        /// </summary>
        private readonly Dictionary<KeyDataForAction, List<Guid>> _keyDataToIActionServices;

        private readonly object _syncRoot = new object();
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        #region Constructor        
        public ActionServiceManager(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            _actionServices = new Dictionary<Guid, (IActionService, Guid)>();
            _keyDataToIActionServices = new Dictionary<KeyDataForAction, List<Guid>>();
            // Must be set before any registration, since RegisterActionService consults it for
            // every default binding.
            UserdefinedKeyDataForAction= InitUserKeyData();
            KeyAggregator.Instance.KeyDown += CompositeKeyDown;
            KeyAggregator.Instance.KeyUp += CompositeKeyUp;
        }
        #endregion

        /// <summary>
        /// A default binding whose ActionId equals TestActionId is cached as this global Alt+Z
        /// binding instead of the service's own key.
        /// </summary>
        private List<KeyDataForAction> InitUserKeyData()
        {
            return new List<KeyDataForAction>()
                {
                    new KeyDataForAction
                    {
                        ActionId = SuiteKeyDataActions.TestActionId,
                        IsGlobal = true,
                        KeyData = new KeyData(System.Windows.Input.Key.Z, ModifierKeys.Alt)
                    }
                };
        }
        /// <summary>
        /// The modifiers must be exactly Shift, so Ctrl+Shift+Esc does not count.
        /// </summary>
        private static bool IsShiftEsc(KeyData key)
        {
            return key.Key == Key.Escape && key.ModifierKeys == ModifierKeys.Shift;
        }

        /// <summary>
        /// Every key except Shift+Esc is handled on key down; Shift+Esc is handled only on key up,
        /// so no key is processed on both events.
        /// </summary>
        private void CompositeKeyDown(object sender, KeyAggregatorEventArgs keyAggregatorEventArgs)
        {
            var keyData = new KeyData(keyAggregatorEventArgs.Key, keyAggregatorEventArgs.ModifierKeys);

            // do not process shift esc with any SuiteActionService
            if (IsShiftEsc(keyData))
            {
                return;
            }
            ProcessKey(keyData);
        }

        private void CompositeKeyUp(object sender, KeyAggregatorEventArgs keyAggregatorEventArgs)
        {
            var keyData = new KeyData(keyAggregatorEventArgs.Key, keyAggregatorEventArgs.ModifierKeys);

            if (!IsShiftEsc(keyData))
            {
                return;
            }
            ProcessKey(keyData);           
        }

        /// <summary>
        /// Matches cached bindings on KeyData alone, so one key press can fire several bindings,
        /// such as a global one and a component-bound one.
        /// </summary>
        private void ProcessKey(KeyData key)
        {
            lock (_syncRoot)
            {
                foreach (var keyDataForAction in _keyDataToIActionServices.Keys)
                {
                    if (keyDataForAction.KeyData.Equals(key))
                    {
                        var actionServiceIds = _keyDataToIActionServices[keyDataForAction];

                        // A non-global binding runs only for the service whose source id equals
                        // the active component's id; SingleOrDefault throws if more than one
                        // service bound to this key has that source id.
                        if (!keyDataForAction.IsGlobal)
                        {
                            var currentComponent = _systemInstances.SuiteContext.ActiveContext.Component;
                            if (currentComponent == null)
                            {
                                // Skips only this binding, so later global bindings for the same
                                // key still run.
                                continue;
                            }

                            var actionService = _actionServices.SingleOrDefault(pair => actionServiceIds.Contains(pair.Key) && pair.Value.Item2 == currentComponent.Id);
                            // No match gives the default pair with Guid.Empty as key, so nothing
                            // runs.
                            if (actionService.Key != Guid.Empty)
                            {
                                ExecuteAction(actionService.Value.Item1, keyDataForAction);
                            }
                        }
                        else
                        {
                            foreach (var actionServiceId in actionServiceIds)
                            {
                                ExecuteAction(_actionServices[actionServiceId].Item1, keyDataForAction);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Key actions are dropped, not queued, while the suite's own dialog service reports an
        /// open dialog; other dialog service types never block. A service that no longer offers the
        /// binding's ActionId is skipped.
        /// </summary>
        private void ExecuteAction(IActionService actionService, KeyDataForAction keyDataForAction)
        {
            if ((_systemInstances.DialogService as Zallevia.CustomWindow.ZalleviaDialogService)?.IsDialogOpen == true)
            {
                return;
            }

            var action = actionService.GetActions().FirstOrDefault(a => a.Id == keyDataForAction.ActionId);

            if (action != null)
            {
                // InvokeAsync only queues the call, so ProcessKey does not wait for DoAction.
                _uiContext.Dispatcher.InvokeAsync(() => action.DoAction(keyDataForAction.KeyData));
            }
        }

        /// <summary>
        /// Registering a known id again, as a refresh does, removes that service's bindings and
        /// re-adds its current defaults; the stored source id is kept and the sourceId argument is
        /// ignored. The Refresh handler is attached only on first registration, so it is never
        /// added twice.
        /// </summary>
        public void RegisterActionService(IActionService actionService, Guid sourceId)
        {
            lock (_syncRoot)
            {
                if (_actionServices.ContainsKey(actionService.Id))
                {
                    // ToArray copies the entries because removal can delete a dictionary entry
                    // during the loop.
                    foreach (var keyDataForAction in _keyDataToIActionServices.ToArray())
                    {
                        if (keyDataForAction.Value.Contains(actionService.Id))
                        {
                            RemoveKeyDataForActionFromCache(keyDataForAction.Key, actionService.Id);
                        }
                    }
                }
                else
                {
                    if (actionService is IActionService2 actionService2)
                    {
                        actionService2.Refresh.AddHandler(OnActionServiceRefresh);
                    }

                    _actionServices.Add(actionService.Id, (actionService, sourceId));
                }

                foreach (var keyDataForAction in actionService.GetDefaultKeyDataForActions())
                {
                    if (UserdefinedKeyDataForAction.Exists(action => action.ActionId == keyDataForAction.ActionId))
                    {
                        KeyDataForAction userKeyData = UserdefinedKeyDataForAction.Find(action => action.ActionId == keyDataForAction.ActionId);
                        AddKeyDataForActionToCache(userKeyData, actionService.Id);
                    }
                    else
                    {
                        AddKeyDataForActionToCache(keyDataForAction, actionService.Id);
                    }
                }
            }
        }

        private void AddKeyDataForActionToCache(KeyDataForAction keyDataForAction, Guid actionServiceId)
        {
            if (_keyDataToIActionServices.TryGetValue(keyDataForAction, out var actionServiceIds))
            {
                actionServiceIds.Add(actionServiceId);
            }
            else
            {
                _keyDataToIActionServices.Add(keyDataForAction, new List<Guid>() { actionServiceId });
            }
        }

        /// <summary>
        /// Removes one occurrence of the id and drops the binding once its list is empty; an
        /// unknown binding is ignored.
        /// </summary>
        private void RemoveKeyDataForActionFromCache(KeyDataForAction keyDataForAction, Guid actionServiceId)
        {
            if (_keyDataToIActionServices.TryGetValue(keyDataForAction, out var actionServiceIds))
            {
                actionServiceIds.Remove(actionServiceId);
                if (actionServiceIds.Count == 0)
                {
                   _keyDataToIActionServices.Remove(keyDataForAction);
                }
            }
        }

        /// <summary>
        /// The id is matched against the source id given at registration, not the service id, and
        /// only the first service found with it is removed.
        /// </summary>
        public void UnregisterActionService(Guid id)
        {
            lock (_syncRoot)
            {
                IActionService actionService = null;

                foreach (var pair in _actionServices)
                {
                   if (id.Equals(pair.Value.Item2))
                    {
                        actionService = pair.Value.Item1;
                        break;
                    }
                }

                if (actionService != null)
                {
                    if (actionService is IActionService2 actionService2)
                    {
                        actionService2.Refresh.RemoveHandler(OnActionServiceRefresh);
                    }

                    foreach (var keyDataForAction in _keyDataToIActionServices.ToArray())
                    {
                        if (keyDataForAction.Value.Contains(actionService.Id))
                        {
                            RemoveKeyDataForActionFromCache(keyDataForAction.Key, actionService.Id);
                        }
                    }
                    _actionServices.Remove(actionService.Id);
                }
            }
        }

        public List<KeyDataForAction> UserdefinedKeyDataForAction { get; }

        #region IDisposable Support

        public void Dispose()
         {
             Dispose(true);
             GC.SuppressFinalize(this);
         }

        /// <summary>
        /// Detaches from the shared KeyAggregator instance, which would otherwise keep calling this
        /// manager's handlers.
        /// </summary>
        protected virtual void Dispose(bool disposing)
         {
             KeyAggregator.Instance.KeyDown -= CompositeKeyDown;
             KeyAggregator.Instance.KeyUp -= CompositeKeyUp;
         }
        #endregion

        /// <summary>
        /// Rebuilds a known service's bindings from its current defaults under its stored source
        /// id; the nested lock in RegisterActionService works because Monitor locks are re-entrant.
        /// Unregistered senders are ignored.
        /// </summary>
        private void OnActionServiceRefresh(object sender, bool value)
        {
            var actionService = (IActionService)sender;
            lock (_syncRoot)
            {
                if (_actionServices.TryGetValue(actionService.Id, out var value2))
                {
                    RegisterActionService(actionService, value2.Item2);
                }
            }
        }
    }
}
