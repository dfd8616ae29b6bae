using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Logger;
using Zallevia.Common.IO;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels;

using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.BasePanels
{
    /// <summary>
    /// Summary description for FtlSystemTablePanel.
    /// </summary>
    public partial class FtlSystemsTablePanel : CmxrMainPage
    {
        public FtlSystemsTablePanel()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Lets derived pages rename the system column header.
        /// </summary>
        protected string SystemHeaderName
        {
            get { return columnSystemName.Caption; }
            set { columnSystemName.Caption = value; }
        }

        /// <summary>
        /// Called while service provider is in progess to initialize plug-in specific settings.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Binds the read-only interface field to the controller interface parameter; label and
            // help bookmark share one translation ID.
            this.valuePanelInterfaceType.ValueVar = Params.Cmxr.Configuration.ControllerInterface.FullName;
            this.valuePanelInterfaceType.LabelTranslationKey = this.Translations.ConfigurationControlInterface.ID;
            this.valuePanelInterfaceType.HelpInfo.Bookmark = this.Translations.ConfigurationControlInterface.ID;
            // The table's help bookmark is its control name.
            this.ftlSystemTable.HelpInfo.Bookmark = this.ftlSystemTable.Name; 
        }

        protected override void OnResize(EventArgs e)
        {
            // OnResize can run before InitializeComponent has created the table, so the null check
            // keeps an early resize from throwing.
            if (this.ftlSystemTable != null)
                this.ftlSystemTable.OnUpdateSize();

            // The table adjusts its size before the base resize runs.
            base.OnResize(e);
        }

        /// <summary>
        /// This function is called, when this page gets selected and is overwriten by classes derived
        /// from this class to get notified.
        /// </summary>
        public override void OnSelection()
        {
            // call base class function
            base.OnSelection();

            // Asks for a refresh of the configured systems each time the page is selected, after
            // the base handling, so the table reflects the current configuration when it is shown.
            this.ServiceProvider.SendCommand("UpdateFtlSystems", CommandEventArgs.Empty); 
        }

        /// <summary>
        /// This page offers nothing to copy, so it returns null and the paste below does nothing.
        /// </summary>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            return null;
        }

        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
        }
    }
}
