/*
 * Holds a debug switch that allows connecting to a device without a file system, and broadcasts
 * every change of the switch through the messenger so other parts can react. All lifecycle and
 * validity overrides are empty.
 */
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    public class DeviceWithoutFileSystemPageViewModel : ParameterisationPageViewModel
    {
        #region Member
        private bool _connectWithDeviceWithoutFileSystemEnabled;
        #endregion Member

        public DeviceWithoutFileSystemPageViewModel()
        {
            // This goes through the setter, so a change message carrying false is sent only if
            // Messenger is already set at construction; otherwise nothing is sent.
            ConnectWithDeviceWithoutFileSystemEnabled = false;
        }

        protected override void HandlePropertyChanges(string propertyName) { }

        #region  ReportParamValid
        protected override void DeviceDataModelChanged() { }

        protected override void InternalDataModelChanged() { }

        protected override void ActiveRoleChanged() { }

        protected override void ResumeAsync() { }

        protected override void SuspendAsync() { }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group) { }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName) { }
        #endregion  ReportParamValid

        
        protected override void OnlineStateChanged(bool onlineState) { }

        public bool ConnectWithDeviceWithoutFileSystemEnabled
        {
            get => _connectWithDeviceWithoutFileSystemEnabled;
            set
            {
                _connectWithDeviceWithoutFileSystemEnabled = value;
                // A message is sent on every assignment, even when the value is unchanged, and no
                // PropertyChanged is raised. The message carries the new value, Debug logging
                // level and the message type's name.
                this.Messenger?.Send(MessageTypeDefines.ConnectWithDeviceWithoutFileSystemEnabledChanged, new DataMessageArgs<bool>(value, LoggingLevel.Debug, nameof(MessageTypeDefines.ConnectWithDeviceWithoutFileSystemEnabledChanged)));
            }
        }
    }
}
