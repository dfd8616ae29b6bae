/*
 * Shows the messenger's registered callbacks and request callbacks, grouped by message type, on a
 * debug page. The two lists are snapshots that are refreshed only on resume or when the update
 * command runs, not whenever registrations change. Assigning either list raises a property change,
 * so the view rebinds to the new collection. All other BasePageViewModel hooks are empty.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.UIBase.Services;
using Zallevia.Tool.Drives.UIBase.Views.Dialogs;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using JetBrains.Annotations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    [UsedImplicitly]
    public class MessengerDebugPageViewModel : BasePageViewModel
    {
        public MessengerDebugPageViewModel()
        {
            // The command is built in the constructor so the view can refresh the lists on demand.
            // It has no can-execute condition.
            UpdateRelayCommand = new RelayCommand(o => { UpdateLists(); });
        }

        private IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> _requestCallbacks;
        /// <summary>
        /// Each entry pairs a message type with the request callbacks registered for it. The
        /// collection is whatever the messenger exposes at refresh time.
        /// </summary>
        public IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> RequestCallbacks
        {
            get => _requestCallbacks;
            set
            {
                _requestCallbacks = value;
                OnPropertyChanged(nameof(RequestCallbacks));
            }
        }

        private IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> _callbacks;
        /// <summary>
        /// Follows the same shape as RequestCallbacks but holds the ordinary callbacks.
        /// </summary>
        public IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> Callbacks
        {
            get => _callbacks;
            set
            {
                _callbacks = value;
                OnPropertyChanged(nameof(Callbacks));
            }
        }

        private RelayCommand _updateRelayCommand;
        /// <summary>
        /// Has a public setter, so replacing the command raises a change notification and the view
        /// picks up the new instance.
        /// </summary>
        public RelayCommand UpdateRelayCommand
        {
            get => _updateRelayCommand;
            set
            {
                _updateRelayCommand = value;
                OnPropertyChanged(nameof(UpdateRelayCommand));
            }
        }

        #region Overrides of ViewModelBase

        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }

        #endregion

        #region Overrides of BasePageViewModel

        protected override void InternalDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }

        protected override void SuspendAsync()
        {
        }

        protected override void ResumeAsync()
        {
            // Resuming the page refreshes both snapshots, so reopening the page shows the current
            // registrations.
            UpdateLists();
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }
        #endregion

        private void UpdateLists()
        {
            // With no messenger, both lists become null rather than empty. Each assignment raises
            // its property change, even when the same collection instance is returned.
            Callbacks = Messenger?.ReadOnlyCallbacks;
            RequestCallbacks = Messenger?.ReadOnlyRequestCallbacks;
        }

        protected override void ConfigurationIsValidChanged()
        {
        }
    }
}
