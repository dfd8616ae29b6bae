using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.Base;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx
{
    /// <summary>
    /// ViewModel which provides all operation in ParameterContext top left toolbar.
    /// </summary>
    public class ParamCtxToolbarMenuViewModel : StandardWorkspaceToolbarMenuViewModelBase
    {
        #region Fields

        /// <summary>
        /// Storage for <see cref="IsForceAllButtonEnabled"/> property.
        /// </summary>
        private bool _isForceAllButtonEnabled ;

        /// <summary>
        /// Storage for <see cref="IsUnforceAllButtonEnabled"/> property.
        /// </summary>
        private bool _isUnforceAllButtonEnabled ;

        /// <summary>
        /// Parameter storing backup logic.
        /// </summary>
        private IStoredParametersOperations _storedParametersOperations;

        #endregion Fields

        #region Commands

        /// <summary>
        /// Represents force all process data values command.
        /// </summary>
        public RelayCommand ForceAllCommand { get; }

        /// <summary>
        /// Command for unforcing all values of Diagnostics, that have been forced before.
        /// </summary>
        public RelayCommand UnforceAllCommand { get; }

        /// <summary>
        /// Command for storing non default parameters into the AP.
        /// </summary>
        public RelayCommand StoreParametersCommand { get; }

        /// <summary>
        /// Command for restore the parameters into the AP.
        /// </summary>
        public RelayCommand RestoreDefaultParametersCommand { get; }

        /// <summary>
        /// Command which deletes all backuped parameters of the AP.
        /// </summary>
        public RelayCommand DeleteStoredParametersCommand { get; }
        #endregion Commands

        /// <summary>
        /// Restore and Delete share CanStoreParameters, so all three storage buttons are enabled
        /// and disabled together.
        /// </summary>
        public ParamCtxToolbarMenuViewModel()
        {
            ForceAllCommand = new RelayCommand(ForceAll, CanForceAll);
            UnforceAllCommand = new RelayCommand(UnforceAll, CanUnforceAll);
            StoreParametersCommand = new RelayCommand(StoreParameters, CanStoreParameters);
            RestoreDefaultParametersCommand = new RelayCommand(RestoreParameters, CanStoreParameters);
            DeleteStoredParametersCommand = new RelayCommand(DeleteParameters, CanStoreParameters);
        }


        /// <inheritdoc />
        protected override void Initialize()
        {
            base.Initialize();
            // The force buttons simply follow the online state, so they start disabled when the AP
            // is offline.
            IsForceAllButtonEnabled = IsOnline;
            IsUnforceAllButtonEnabled = IsOnline;
        }

        /// <summary>
        /// Set the initialized parameter operations
        /// </summary>
        public void SetStoredParametersOperations(IStoredParametersOperations storedParametersOperations)
        {
            // A null argument is rejected so that the StateChanged subscription below always has a
            // source.
            _storedParametersOperations =
                storedParametersOperations ?? throw new System.ArgumentNullException(nameof(storedParametersOperations));
            // Calling this again would subscribe a second time without unsubscribing the earlier
            // operations object.
            _storedParametersOperations.StateChanged += StoredParametersOperationsOnStateChanged;
        }

        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Null when SetStoredParametersOperations was never called.
            if (_storedParametersOperations != null)
            {
                _storedParametersOperations.StateChanged -= StoredParametersOperationsOnStateChanged;
            }
        }

        /// <remarks>
        /// Invalidate command CanExecute() state based on <paramref name="onlineState"/>.
        /// </remarks>
        protected override void OnlineStateChanged(bool onlineState)
        {
            base.OnlineStateChanged(onlineState);

            // If AP is offline deactivate IsForceAllButtonEnabled and IsUnforceAllButtonEnabled
            IsForceAllButtonEnabled = IsOnline;
            IsUnforceAllButtonEnabled = IsOnline;

            // The enabled flags changed above, so each command's CanExecute must be queried again
            // for the buttons to update.
            ForceAllCommand.InvalidateCanExecuteAsync();
            UnforceAllCommand.InvalidateCanExecuteAsync();
            // Storage availability can depend on the online state too, so these three are
            // refreshed as well.
            StoreParametersCommand.InvalidateCanExecuteAsync();
            RestoreDefaultParametersCommand.InvalidateCanExecuteAsync();
            DeleteStoredParametersCommand.InvalidateCanExecuteAsync();
        }

        /// <summary>
        /// Can Unforcing All be done.
        /// </summary>
        /// <returns>True if values can be unforced; false otherwise.</returns>
        private bool CanUnforceAll()
        {
            return IsUnforceAllButtonEnabled;
        }

        /// <summary>
        /// Sends message <see cref="MessageTypes.UnforceAllTriggered"/> to view model
        /// which subscribe to execute functions related to unforcing values.
        /// </summary>
        /// <param name="obj">CmdParameter.</param>
        private void UnforceAll(object obj)
        {
            // Only broadcasts the request; the view models that subscribe to this message do the
            // unforcing.
            Messenger.Send<IMessageArgs>(MessageTypes.UnforceAllTriggered, this, new MessageArgs());
        }

        /// <summary>
        /// Can Forcing All be done.
        /// </summary>
        /// <returns>True if parameters can be forced; false otherwise.</returns>
        private bool CanForceAll()
        {
            return IsForceAllButtonEnabled;
        }

        /// <summary>
        /// Sends message <see cref="MessageTypes.ForceAllTriggered"/>.
        /// View models that subscribe this messsage execute functions
        /// related to forcing all values.
        /// </summary>
        /// <param name="obj">CmdParameter.</param>
        private void ForceAll(object obj)
        {
            Messenger.Send<IMessageArgs>(MessageTypes.ForceAllTriggered, this, new MessageArgs());
        }

        /// <summary>
        /// Decides if ForceAll button is enabled and updates it.
        /// </summary>
        public bool IsForceAllButtonEnabled
        {
            get { return _isForceAllButtonEnabled; }
            set
            {
                // Skips the notification when the value is unchanged, so repeated online-state
                // updates do not raise extra PropertyChanged events.
                if (value == _isForceAllButtonEnabled)
                {
                    return;
                }

                _isForceAllButtonEnabled = value;
                OnPropertyChanged(nameof(IsForceAllButtonEnabled));
            }
        }

        /// <summary>
        /// Decides if UnforceAll button can be enabled and updates it.
        /// </summary>
        public bool IsUnforceAllButtonEnabled
        {
            get { return _isUnforceAllButtonEnabled; }
            set
            {
                if (value == _isUnforceAllButtonEnabled)
                {
                    return;
                }

                _isUnforceAllButtonEnabled = value;
                OnPropertyChanged(nameof(IsUnforceAllButtonEnabled));
            }
        }

        /// <summary>
        /// Can parameters of this device be stored.
        /// </summary>
        public bool SupportsParameterStoring => _storedParametersOperations?.IsOperationsVisible() ?? false;

        /// <summary>
        /// Tooltip for parameter storing buttons.
        /// </summary>
        public string ButtonsTooltip => _storedParametersOperations?.ButtonsTooltip();

        /// <summary>
        /// Can parameters of this device be stored.
        /// </summary>
        public bool CanStoreParameters() => _storedParametersOperations?.IsOperationsEnabled() ?? false;

        /// <summary>
        /// Trigger parameters storing.
        /// </summary>
        public void StoreParameters(object obj)
        {
            // The call is not awaited, so the command returns at once and storage state changes
            // arrive later through StateChanged.
            _storedParametersOperations?.StoreParametersAsync();
        }

        /// <summary>
        /// Trigger restoring of default parameters.
        /// </summary>
        public void RestoreParameters(object obj)
        {
            _storedParametersOperations?.RestoreDefaultParametersAsync();
        }

        /// <summary>
        /// Trigger deleting of stored parameters.
        /// </summary>
        public void DeleteParameters(object obj)
        {
            _storedParametersOperations?.DeleteStoredParametersAsync();
        }

        /// <summary>
        /// Notify visibility/state changes.
        /// </summary>
        private void StoredParametersOperationsOnStateChanged(object sender, System.EventArgs e)
        {
            // The storage buttons' enabled state, visibility and tooltip all come from the
            // operations object, so all of them are refreshed when it reports a change.
            StoreParametersCommand.InvalidateCanExecuteAsync();
            RestoreDefaultParametersCommand.InvalidateCanExecuteAsync();
            DeleteStoredParametersCommand.InvalidateCanExecuteAsync();

            OnPropertyChanged(nameof(SupportsParameterStoring));
            OnPropertyChanged(nameof(ButtonsTooltip));
        }
    }
}
