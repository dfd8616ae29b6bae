// Written for this build from their callers (the drive plug-ins' dialogs and wizards derive from these): the first commit
// holds no declaration.
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Dialog
{
    /// <summary>A dialog of a drive plug-in: a form that gets the plug-in's service provider and hands it to its controls.</summary>
    public class BaseDialog : Form
    {
        protected virtual void InitSP()
        {
        }

        protected virtual void CleanupSP()
        {
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard
{
    /// <summary>A wizard: a dialog that shows its pages one after the other.</summary>
    public class WizardSheet : Zallevia.TORNETOR.PlugInBase.Drives.Dialog.BaseDialog
    {
    }

    /// <summary>A page of a wizard.</summary>
    public class WizardPage : Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.BaseUserControl
    {
    }

    /// <summary>A page of the firmware download wizard.</summary>
    public class FirmwareDownloadWizardPage : WizardPage
    {
    }

    /// <summary>A message with an icon on a firmware download wizard page.</summary>
    public class FirmwareDownloadWizardMessageControl : Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.BaseUserControl
    {
    }

    /// <summary>The wizard moves from a page; the page may cancel it or name the next page.</summary>
    public class WizardPageEventArgs : EventArgs
    {
    }
}
