/*
 * Tracks two tool option flags, debug mode and expert diagnosis, by reading them from a lazily
 * requested tool option service and keeping them current. Initialize reads all options once and
 * subscribes to the service's change event. Both paths turn the options into a name-to-value
 * dictionary and pass it to ApplyToolOptions. A debug change is broadcast as a DebugModeChanged
 * message through the messenger, while an expert diagnosis change raises PropertyChanged. Setting
 * Messenger moves the IsDebugModeEnabledRequest answer handler from the old messenger to the new
 * one, and disposal removes that registration and the event subscription.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.ToolOptions.Contract.Dtos;
using Zallevia.ToolOptions.Contract.Interfaces;

namespace Zallevia.Plugin.CPX_AP.Logic.ToolOptionsHandler
{
    public class ToolOptionsManager : DisposableBase, IToolOptionsManager
    {
        #region Fields

        /// <summary>
        /// Changed only through the IsDebugModeEnabled setter, so every real change is broadcast.
        /// </summary>
        private bool _isDebugModeEnabled;
        private bool _isExpertDiagnosisEnabled;
        private IMessenger? _messenger;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="toolOptionService"></param>
        public ToolOptionsManager(ILazyRequest<IToolOptionService?> toolOptionService)
        {
            // The service is resolved only when Value is read, in Initialize and in
            // DisposeManaged.
            ToolOptionService = toolOptionService;
        }

        #endregion

        #region Properties

        private ILazyRequest<IToolOptionService?> ToolOptionService { get; }

        /// <summary>
        /// Gets or sets the messenger instance.
        /// </summary>
        /// <value>
        /// The <see cref="IMessenger"/> instance of this plug-in, combining loggers and other data transmitting components.
        /// </value>
        public IMessenger? Messenger
        {
            get => _messenger;
            set
            {
                // Deregistering from the previous messenger first keeps the handler registered on
                // at most one messenger. Assigning the same messenger again deregisters it and
                // then registers it again.
                _messenger?.DeregisterRequest<bool>(
                    MessageTypes.IsDebugModeEnabledRequest,
                    IsDebugModeEnabledRequestMethod);

                _messenger = value;

                _messenger?.RegisterRequest<bool>(
                    MessageTypes.IsDebugModeEnabledRequest,
                    IsDebugModeEnabledRequestMethod);
            }
        }

        /// <summary>
        /// This method answers the Request "IsDebugModeEnabledRequest" from any Plugin.
        /// </summary>
        /// <param name="sender">Object of the sender Plugin</param>
        /// <param name="args">Request Message Args, see <see cref="RequestMessageArgs"/>.</param>
        private void IsDebugModeEnabledRequestMethod(object sender, RequestMessageArgs<bool> args)
        {
            // Answers with the current flag. Null args or a null answer method leave the request
            // unanswered.
            args?.AnswerMethod?.Invoke(IsDebugModeEnabled);
        }

        #endregion

        #region IToolOptionsManager members

        /// <summary>
        /// Initializes the <see cref="IToolOptionsManager"/> instance.
        /// </summary>
        /// <remarks>
        /// During this method the tool options manager can read and handle initial values,
        /// which are read from the active <see cref="IToolOptionService"/> instance.
        /// </remarks>
        public void Initialize()
        {
            var toolOptionService = ToolOptionService?.Value;
            if (toolOptionService == null)
            {
                Messenger?.Logger?.Warn("ToolOptionsManager: ToolOptionService is null");
                return;
            }

            Messenger?.Logger?.Info("ToolOptionsManager: Tool options changed");
            // The subscription is made before the initial read, and only once the service is known
            // to be non-null.
            toolOptionService.ToolOptionsChanged += ToolOptionServiceOnToolOptionsChanged;

            // Keys are ordinal, so ToDictionary throws on two options with exactly the same name.
            // "Debug" and "debug" both pass and are both applied.
            var currentOptions = toolOptionService
                .GetAllOptions()
                .ToDictionary(
                    t => t.Name,
                    t => (object)t.Value,
                    StringComparer.Ordinal);

            // With no options, both flags keep their default of false.
            if (currentOptions.Count == 0)
            {
                return;
            }

            ApplyToolOptions(currentOptions);
        }

        #endregion

        #region Members

        #region DisposableBase

        protected override void DisposeManaged()
        {
            _messenger?.DeregisterRequest<bool>(
                MessageTypes.IsDebugModeEnabledRequest,
                IsDebugModeEnabledRequestMethod);

            // If Initialize never ran, reading Value here may resolve the service for the first
            // time.
            var toolOptionService = ToolOptionService?.Value;
            if (toolOptionService == null)
            {
                return;
            }

            toolOptionService.ToolOptionsChanged -= ToolOptionServiceOnToolOptionsChanged;
        }

        #endregion

        private void ToolOptionServiceOnToolOptionsChanged(object sender, ToolOptionsChangedEventArgs e)
        {
            // Only the options named in the event are applied, so a flag not mentioned keeps its
            // value.
            var option = e.ChangedToolOptions.ToDictionary(
                t => t.Name,
                t => (object)t.Value,
                StringComparer.Ordinal);
            ApplyToolOptions(option);
            Messenger?.Logger?.Info("ToolOptionsManager: Tool options changed");
        }

        private void ApplyToolOptions(Dictionary<string, object> option)
        {
            foreach (var pair in option)
            {
                // Logs every option, including ones that match neither flag.
                Messenger?.Logger?.Info($"ToolOptionsManager: Tool option: \"{pair.Key}\" set to {pair.Value}");

                // The name matches case-insensitively, so "DEBUG" also counts. The value must be a
                // boxed bool, or the cast throws InvalidCastException and the remaining options
                // are not applied.
                if (string.Equals(pair.Key, "debug", StringComparison.InvariantCultureIgnoreCase))
                {
                    var isEnabled = (bool)pair.Value;
                    IsDebugModeEnabled = isEnabled;
                }

                if (string.Equals(pair.Key, "ExpertDiagnosis", StringComparison.InvariantCultureIgnoreCase))
                {
                    IsExpertDiagnosisEnabled = (bool)pair.Value;
                }
            }
        }

        public bool IsDebugModeEnabled
        {
            get => _isDebugModeEnabled;
            set
            {
                // An equal value returns early, so repeating the same setting sends no
                // DebugModeChanged message.
                if (_isDebugModeEnabled == value)
                {
                    return;
                }

                _isDebugModeEnabled = value;
                // Subscribers get the new value in DataMessageArgs. Without a messenger, the flag
                // still changes but nothing is sent.
                Messenger?.Send(
                    MessageTypes.DebugModeChanged,
                    this,
                    new DataMessageArgs<bool>(_isDebugModeEnabled));
            }
        }

        public bool IsExpertDiagnosisEnabled
        {
            get => _isExpertDiagnosisEnabled;
            set
            {
                if (_isExpertDiagnosisEnabled == value)
                {
                    return;
                }

                _isExpertDiagnosisEnabled = value;
                // CallerMemberName supplies "IsExpertDiagnosisEnabled" as the property name.
                OnPropertyChanged();
            }
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can add handling when a property change is announced.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
