/*
 * Gives a tool context menu two commands: one reads data from the device and one writes data to
 * it, each through the logic object that LogicRequestDelegate returns. Both commands can execute
 * only while IsOnline is true. Their enabled state is re-evaluated when the online state changes.
 * Subclasses name the method addresses that the RequiresMethods attributes tie each command to.
 */
using System.Threading.Tasks;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.AmplifierLogic;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    public abstract class DebugToolContextMenuViewModel : BaseToolContextMenuViewModel
    {
        /// <summary>
        /// Backing fields for the command properties. Their setters are private, so the commands
        /// are assigned only in the constructor.
        /// </summary>
        private RelayCommand _loadFromDeviceCommand;
        private RelayCommand _transferToDeviceCommand;



        /// <summary>
        /// The RequiresMethods attributes below refer to these properties by name, so renaming one
        /// means updating its nameof reference too.
        /// </summary>
        protected abstract MethodAddress[] LoadFromDeviceCommandMethodAddresses { get; }
        protected abstract MethodAddress[] TransferToDeviceCommandMethodAddresses { get; }

        public DebugToolContextMenuViewModel()
        {
            LoadFromDeviceCommand = new RelayCommand(o =>
            {
                // The read runs on a thread-pool thread. The continuation fires only when that
                // task faults and passes it to TaskExceptionHandler.
                Task.Run(LoadFromDeviceTask)
                    .ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            }, () => IsOnline);
            TransferToDeviceCommand = new RelayCommand(o =>
            {
                Task.Run(TransferToDevice)
                    .ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            }, () => IsOnline);
        }
        private void TransferToDevice()
        {
            // The returned async operation is not awaited, so the task ends as soon as the write
            // has been started. A null delegate or logic object makes the task a no-op.
            LogicRequestDelegate?.Invoke()?.WriteToDeviceAsync();
        }

        private void LoadFromDeviceTask()
        {
            LogicRequestDelegate?.Invoke()?.ReadFromDeviceAsync();
        }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(LoadFromDeviceCommandMethodAddresses))]
        public RelayCommand LoadFromDeviceCommand
        {
            get => _loadFromDeviceCommand;
            private set
            {
                _loadFromDeviceCommand = value;
                OnPropertyChanged(nameof(LoadFromDeviceCommand));
            }
        }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(TransferToDeviceCommandMethodAddresses))]
        public RelayCommand TransferToDeviceCommand
        {
            get => _transferToDeviceCommand;
            private set
            {
                _transferToDeviceCommand = value;
                OnPropertyChanged(nameof(TransferToDeviceCommand));
            }
        }

        #region Overrides of BaseToolContextMenuViewModel
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
            // The base handler runs first, so IsOnline should already reflect the new state when
            // the commands re-query their can-execute condition.
            base.OnlineStateChanged(onlineState);

            // Without these calls the buttons would keep the enabled state computed before the
            // online change.
            LoadFromDeviceCommand.InvalidateCanExecute();
            TransferToDeviceCommand.InvalidateCanExecute();
        }

        protected override System.Collections.Generic.IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        protected override System.Collections.Generic.IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
        #endregion
    }
}
