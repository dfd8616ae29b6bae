// Written for this build from their callers (the drive plug-ins of tornetor_a/b/c use these in the signatures they
// override and in their messages): the first commit holds no declaration. DeviceError lists the errors the plug-ins map
// their device error codes to (the names they use).
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>Whether a synchronisation may go on.</summary>
    public enum SyncAccessResult
    {
        Unrestricted,
        Cancel
    }

}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Manager
{
    /// <summary>State of a failed communication call.</summary>
    public enum CommStatus
    {
        Error,
        TimeOut,
        CommunicationError,
        CommunicationTimeout
    }

    /// <summary>A communication call failed; its error description.</summary>
    public class CallErrorEventArgs : EventArgs
    {
        public CallErrorEventArgs(Zallevia.TORNETOR.PlugInBase.Communication.ErrorDescription error)
        {
            Error = error;
        }

        public Zallevia.TORNETOR.PlugInBase.Communication.ErrorDescription Error { get; private set; }
    }

    /// <summary>An error or warning of a drive, named by the translation key of its text (the plug-ins declare theirs).</summary>
    public class DeviceError
    {
        public DeviceError(string translationKey)
        {
            TranslationKey = translationKey;
        }

        public string TranslationKey { get; private set; }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Communication
{
    /// <summary>The interface (port) reported an error.</summary>
    public class InterfaceErrorEventArgs : EventArgs
    {
        public InterfaceErrorEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>The formatted history of communication calls.</summary>
    public class HistoryLogList : System.Collections.Generic.List<string>
    {
    }

}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Password
{
    /// <summary>The password algorithm of a device (its implementers: the plug-ins' password algorithms).</summary>
    public interface IPassword
    {
        bool IsPasswordProtected();

        bool VerifyPassword(string passwordToCheck);

        bool ApplyNewPassword(string newPassword);

        bool ChangePassword(string oldPassword, string newPassword);
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls
{
    /// <summary>The Ethernet interface settings of the communication settings dialog.</summary>
    public class EthernetInterfaceSettingsControl : UserControl
    {
        /// <summary>The user asked to scan the network for devices.</summary>
        public class ScanEthernetEventArgs : EventArgs
        {
            public string SelectedAddress { get; set; }
        }
    }
}
