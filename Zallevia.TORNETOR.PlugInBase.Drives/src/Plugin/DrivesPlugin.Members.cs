// Written for this build from its callers (the drive plug-ins write to the host's output window, ask whether their GUI is
// shown before they show messages and select their output pages): the first commit holds no declaration.
using System.Windows.Forms;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    public abstract partial class DrivesPlugin
    {
        /// <summary>Writes a line of the kind to the host's output window.</summary>
        public void AddItemToOutputWindow(COutputWindowMessage.eMessageType type, string message)
        {
            OutputMessageType outputType = type == COutputWindowMessage.eMessageType.Error ? OutputMessageType.Error
                : type == COutputWindowMessage.eMessageType.Warning ? OutputMessageType.Warning : OutputMessageType.Info;
            WriteToOutputWindow(outputType, message);
        }

        /// <summary>Whether the plug-in's main control is shown (messages may ask the user).</summary>
        public bool GuiActivated
        {
            get
            {
                DrivesGuiManager gui = DrivesGuiManager;
                return gui != null && gui.MainControl != null && gui.MainControl.IsHandleCreated && gui.MainControl.Visible;
            }
        }

        /// <summary>The tab control of the plug-in's output pages.</summary>
        public TabControl OutputTab
        {
            get { return DrivesGuiManager != null && DrivesGuiManager.MainControlPanel != null ? DrivesGuiManager.MainControlPanel.OutputTabs : null; }
        }
    }
}
