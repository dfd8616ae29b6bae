using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Base of the dockable panels of the download, backup and restore dialogs (hidden, not destroyed, when closed).
    /// </summary>
    public class BasePanel : DockContent
    {
        public BasePanel()
        {
            HideOnClose = true;
            DockAreas = DockAreas.Document | DockAreas.DockBottom | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.Float;
        }

        /// <summary>
        /// Translation and services of the dialog; DockPanelBase hands its provider to every docked panel.
        /// </summary>
        public virtual Zallevia.EditorSDK.IEditorServiceProvider ServiceProvider { get; set; }
    }
}
