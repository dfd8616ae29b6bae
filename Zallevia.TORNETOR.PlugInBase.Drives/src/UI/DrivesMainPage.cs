// Written for this build from their callers (the drive plug-ins' parameter pages derive from these; the GUI manager
// shows them for its tree nodes): the first commit holds no declaration.
using System;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>A parameter page of a drive plug-in: an editor user control shown for a node of the device tree.</summary>
    public class DrivesMainPage : Zallevia.EditorSDK.Forms.UserControl
    {
        /// <summary>What the page uploads and downloads (its methods and synchronisation units); null if nothing.</summary>
        public virtual CommunicationAdapter CommunicationAdapter
        {
            get { return null; }
        }

        /// <summary>Whether the page's values are valid.</summary>
        public virtual bool IsValid()
        {
            return true;
        }

        /// <summary>The page is shown.</summary>
        public virtual void OnSelection()
        {
        }

        /// <summary>The page is left.</summary>
        public virtual void OnDeselection()
        {
        }

        /// <summary>The page's variables for copying; null if the page copies nothing.</summary>
        public virtual CopyPasteVariable[] GetCopyVariables()
        {
            return null;
        }

        /// <summary>Takes copied variables into the page's variables.</summary>
        public virtual void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
        }
    }

    /// <summary>A parameter page whose contents are on tab pages.</summary>
    public class TabableDrivesMainPage : DrivesMainPage
    {
    }
}
