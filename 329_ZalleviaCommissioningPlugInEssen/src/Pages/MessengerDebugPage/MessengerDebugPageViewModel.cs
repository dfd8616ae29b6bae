/*
 * Shows a debug snapshot of the messenger's registered callbacks and request callbacks, grouped by
 * message type. The lists are read on resume and whenever the update command runs, and they are
 * not refreshed in between.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.MessengerDebugPage
{
    [ExcludeFromCodeCoverage]
    public class MessengerDebugPageViewModel : PageViewModelBase
    {
        private IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> _requestCallbacks;
        private IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> _callbacks;
        private RelayCommand _updateRelayCommand;
        public MessengerDebugPageViewModel()
        {
            UpdateRelayCommand = new RelayCommand(o => UpdateLists());
        }
        public IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> RequestCallbacks
        {
            get => _requestCallbacks;
            private set
            {
                _requestCallbacks = value;
                OnPropertyChanged(nameof(RequestCallbacks));
            }
        }
        public IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> Callbacks
        {
            get => _callbacks;
            private set
            {
                _callbacks = value;
                OnPropertyChanged(nameof(Callbacks));
            }
        }
        public RelayCommand UpdateRelayCommand
        {
            get => _updateRelayCommand;
            private set
            {
                _updateRelayCommand = value;
                OnPropertyChanged(nameof(UpdateRelayCommand));
            }
        }
        /// <summary>
        /// Reloads both lists each time the page is resumed.
        /// </summary>
        protected override void Resume() => UpdateLists();
        private void UpdateLists()
        {
            // Without a messenger, both lists become null. Each assignment raises its own change
            // notification even when the same collection is returned, so bound views re-read it.
            Callbacks = Messenger?.ReadOnlyCallbacks;
            RequestCallbacks = Messenger?.ReadOnlyRequestCallbacks;
        }
    }
}
