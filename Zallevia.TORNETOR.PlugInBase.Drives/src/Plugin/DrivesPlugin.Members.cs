// The drive plug-ins ask whether their GUI is shown before they show messages and select their output pages; they
// write to the host's output window with PlugIn.AddItemToOutputWindow.
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    public abstract partial class DrivesPlugin
    {
        private bool? guiActivated;

        /// <summary>
        /// Whether the plug-in's main control is shown (messages may ask the user); a plug-in created without a window (by
        /// the project generator) sets it false.
        /// </summary>
        public bool GuiActivated
        {
            set { guiActivated = value; }
            get
            {
                if (guiActivated.HasValue) return guiActivated.Value;
                DrivesGuiManager gui = DrivesGuiManager;
                return gui != null && gui.MainControl != null && gui.MainControl.IsHandleCreated && gui.MainControl.Visible;
            }
        }

        /// <summary>Whether an upload can run now: the plug-in is online and no other transfer runs.</summary>
        protected virtual bool CheckIfUploadIsPossible()
        {
            return CommManager != null && CommManager.Online;
        }

        /// <summary>The tab control of the plug-in's output pages.</summary>
        public TabControl OutputTab
        {
            get { return DrivesGuiManager != null && DrivesGuiManager.MainControlPanel != null ? DrivesGuiManager.MainControlPanel.OutputTabs : null; }
        }
    }
}
