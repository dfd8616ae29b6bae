/*
 * A safety tab page with no controls of its own, apart from a fixed size and its help setup.
 */
using Zallevia.Common;
using Zallevia.CommunicationStruct;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Types;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.DataItems;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EditPages;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Safety
{
    /// <summary>
    /// Summary description for SafetyLogPanel.
    /// </summary>
    public class SafetyLogPanel : SafetyBasePanel
    {
        #region Construction
        public SafetyLogPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the runtime type name as the help file, so a derived panel gets its own name
        /// without overriding this.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = GetType().Name;
        }

        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // SafetyLog
            // 
            HelpInfo.Bookmark = string.Empty;
            HelpInfo.HelpFile = null;
            Name = "SafetyLogPanel";
            Size = new System.Drawing.Size(1180, 610);
            ResumeLayout(false);
        }
        #endregion

    }
}
