// Written for this build from their callers (the drive plug-ins open these dialogs): the first commit holds no
// declaration.
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs
{
    /// <summary>Asks what to do when the device's data and the plug-in's data differ before a synchronisation.</summary>
    public class DeviceDataSyncDialog : Zallevia.TORNETOR.PlugInBase.Drives.Dialog.BaseDialog
    {
        /// <summary>What the user chose.</summary>
        public enum DialogAction
        {
            OK,
            Cancel,
            DoNothing,
            Upload,
            Download,
            Sync
        }
    }
}
