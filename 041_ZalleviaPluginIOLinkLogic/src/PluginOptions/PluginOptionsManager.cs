/*
 * Tracks the debug tool option and shares it over the messenger. Initialize fetches the tool
 * option service through the factory, subscribes to its change event and applies the current
 * options; later change events apply only the changed ones. Each application looks for a key named
 * debug and stores its value, which sends DebugModeChanged when the value differs. Other parts can
 * ask for the current state through the IsDebugModeEnabledRequest handler registered on the
 * messenger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.PluginOptions;
using Zallevia.ToolOptions.Contract.Dtos;
using Zallevia.ToolOptions.Contract.Interfaces;

namespace Zallevia.Plugin.IOLink.Logic.PluginOptions
{
    public class PluginOptionsManager : DisposableBase, IPluginOptionsManager, INeedInitialization, INeedMessenger
    {
        private bool _isDebugModeEnabled;
        private IMessenger _messenger;

        public PluginOptionsManager(Func<IToolOptionService> toolOptionService)
        {
            ToolOptionService = toolOptionService ?? throw new ArgumentNullException(nameof(toolOptionService));
        }

        private Func<IToolOptionService> ToolOptionService { get; }

        public bool IsInitialized { get; private set; }

        public IMessenger Messenger
        {
            get { return _messenger; }
            set
            {
                // Swapping messengers moves the request handler: it is removed from the old
                // messenger before being added to the new one, so only one messenger answers
                // requests.
                _messenger?.DeregisterRequest<bool>(MessageTypes.Logic.IsDebugModeEnabledRequest, HandleIsDebugModeEnabledRequest);
                _messenger = value;
                _messenger?.RegisterRequest<bool>(MessageTypes.Logic.IsDebugModeEnabledRequest, HandleIsDebugModeEnabledRequest);
            }
        }

        public bool IsDebugModeEnabled
        {
            get { return _isDebugModeEnabled; }
            private set
            {
                if (_isDebugModeEnabled == value)
                {
                    return;
                }

                _isDebugModeEnabled = value;
                // Without a messenger the value still changes, but no change message is sent.
                Messenger?.Send(MessageTypes.Logic.DebugModeChanged, this, new DataMessageArgs<bool>(_isDebugModeEnabled, LoggingLevel.Debug, nameof(IsDebugModeEnabled)));
            }
        }

        private void HandleIsDebugModeEnabledRequest(object sender, RequestMessageArgs<bool> args)
        {
            args?.AnswerMethod?.Invoke(IsDebugModeEnabled);
        }

        public void Initialize()
        {
            // Repeated calls do nothing once initialization has succeeded.
            if (IsInitialized)
            {
                return;
            }

            var toolOptionService = ToolOptionService();

            if (toolOptionService == null)
            {
                // If the factory returns null, IsInitialized stays false and a later call tries
                // again.
                return;
            }

            // Removing before adding keeps the handler from being attached twice to the same
            // service.
            toolOptionService.ToolOptionsChanged -= HandleToolOptionsChanged;
            toolOptionService.ToolOptionsChanged += HandleToolOptionsChanged;

            var toolOptions = toolOptionService.GetAllOptions();

            // ToDictionary throws if two options have exactly the same name, since matching is
            // ordinal.
            var options = toolOptions.ToDictionary(t => t.Name, t => t.Value, StringComparer.Ordinal);

            if (options.Count > 0)
            {
                ApplyToolOptions(options);
            }

            IsInitialized = true;
        }

        protected override void DisposeManaged()
        {
            // The factory is called again here, so unsubscribing only reaches the service it
            // returns at this point.
            var toolOptionService = ToolOptionService();

            if (toolOptionService == null)
            {
                return;
            }

            toolOptionService.ToolOptionsChanged -= HandleToolOptionsChanged;
        }

        private void HandleToolOptionsChanged(object sender, ToolOptionsChangedEventArgs e)
        {
            var options = e.ChangedToolOptions.ToDictionary(t => t.Name, t => t.Value, StringComparer.Ordinal);
            ApplyToolOptions(options);
        }

        private void ApplyToolOptions(Dictionary<string, object> option)
        {
            foreach (var keyValuePair in option)
            {
                // Keys are matched case-insensitively, so Debug or DEBUG also count.
                if (!string.Equals(keyValuePair.Key, "debug", StringComparison.InvariantCultureIgnoreCase))
                {
                    continue;
                }

                // The cast throws if the debug value is not a boxed bool.
                var state = (bool)keyValuePair.Value;
                IsDebugModeEnabled = state;
            }
        }
    }
}
