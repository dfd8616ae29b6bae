/*
 * Shows the logic layer's connection quality as one of three display texts: "Ok", "Bad" or
 * "Offline". Each LogicConnectionQualityChanged message, and each resume, triggers a fresh read of
 * the quality from the logic object returned by LogicRequestDelegate; the message payload itself
 * is not used. Ok maps to "Ok" and Offline maps to "Offline". Every other value, including a
 * missing logic object or a missing value, maps to "Bad". The handler is registered together with
 * the base registrations and removed before them.
 */
using Zallevia.Tool.Drives.Interfaces.Logging;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    public class ConnectionQualityPageViewModel : ParameterisationPageViewModel
    {
        #region member
        private string _connectionQuality;

        private const string QualityOk = "Ok";
        private const string QualityNotOk = "Bad";
        private const string QualityOffline = "Offline";
        #endregion member

        public ConnectionQualityPageViewModel()
        {
            // The page starts in the FatalError display state and shows "Offline" until the first
            // quality read replaces it.
            PageStateDisplay = PageState.FatalError;
            ConnectionQuality = QualityOffline; 
        }

        public string ConnectionQuality
        {
            get => _connectionQuality;
            set
            {
                _connectionQuality = value;
                OnPropertyChanged(nameof(ConnectionQuality));
            }
        }

        protected override void HandlePropertyChanges(string propertyName) { }

        #region Register/Deregister
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();

            // The same message type and handler method must be passed to Deregister later, or the
            // handler stays subscribed.
            Messenger?.Register<DataMessageArgs<LogicConnectionQuality>>(MessageTypeDefines.LogicConnectionQualityChanged, LogicConnectionQualityChangedMethod);
        }

        /// <summary>
        /// The argument is ignored, which is why ResumeAsync can pass null; the value always comes
        /// from the current logic object.
        /// </summary>
        private void LogicConnectionQualityChangedMethod(DataMessageArgs<LogicConnectionQuality> obj)
        {
            var quality = this.LogicRequestDelegate?.Invoke()?.LogicConnectionQuality;
            // The value is null when the delegate, the logic object it returns or its quality is
            // null; that case is shown as "Bad".
            if(quality.HasValue)
            {
                switch (quality.Value)
                {
                    case LogicConnectionQuality.Ok:
                        ConnectionQuality = QualityOk;
                        break;
                    // NormallyNotOk and NotOk both display as "Bad"; only the logic layer
                    // distinguishes them.
                    case LogicConnectionQuality.NormallyNotOk:
                        ConnectionQuality = QualityNotOk;
                        break;
                    case LogicConnectionQuality.NotOk:
                        ConnectionQuality = QualityNotOk;
                        break;
                    case LogicConnectionQuality.Offline:
                        ConnectionQuality = QualityOffline;
                        break;
                // Any enum value not listed above is shown as "Bad" rather than leaving the
                // previous text in place.
                default:
                    ConnectionQuality = QualityNotOk;
                    break;
                }
            }
            else
            {
                ConnectionQuality = QualityNotOk;
            }
        }

        protected override void DeregisterMessenger()
        {

            // This handler is removed before the base deregistration runs, the reverse of the
            // order used in RegisterMessenger.
            Messenger?.Deregister<DataMessageArgs<LogicConnectionQuality>>(MessageTypeDefines.LogicConnectionQualityChanged, LogicConnectionQualityChangedMethod);
            
            base.DeregisterMessenger();
        }
        #endregion Register/Deregister


        #region  ReportParamValid
        protected override void DeviceDataModelChanged() { }

        protected override void InternalDataModelChanged() { }

        protected override void ActiveRoleChanged() { }

        protected override void ResumeAsync()
        {
            // Reads the current quality right away, so the page does not show a value that went
            // stale while it was suspended.
            LogicConnectionQualityChangedMethod(null);
        }

        protected override void SuspendAsync() { }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {

        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {

        }
        #endregion  ReportParamValid






        protected override void OnlineStateChanged(bool onlineState)
        {

        }
    }
}
