/*
 * Shows the fieldbus factor group through one embedded FactorGroupControl and describes how its
 * data is transferred. The page's validity follows the fieldbus factors variable. Each read of
 * CommunicationAdapter builds a fresh adapter holding one factor-group synchronisation unit bound
 * to the page's data manager.
 */
using System.Collections;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface
{
    public class FieldbusFactorGroupPanel : CmmpAsMainPage
    {
        private System.ComponentModel.IContainer components = null;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.FactorGroupControl factorGroupControl;

        #region Constructor
        public FieldbusFactorGroupPanel()
        {            
            InitializeComponent();
            // The help file is named after the runtime type, and the embedded control uses the
            // same file.
            HelpInfo.HelpFile = GetType().Name;
            factorGroupControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.factorGroupControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.FactorGroupControl();
            this.SuspendLayout();
            // 
            // factorGroupControl
            // 
            this.factorGroupControl.Command = null;
            this.factorGroupControl.LinkedVar = null;
            this.factorGroupControl.Location = new System.Drawing.Point(8, 8);
            this.factorGroupControl.Name = "factorGroupControl";
            this.factorGroupControl.Size = new System.Drawing.Size(560, 224);
            this.factorGroupControl.TabIndex = 0;
            // 
            // FieldbusFactorGroupPanel
            // 
            this.Controls.Add(this.factorGroupControl);
            this.Name = "FieldbusFactorGroupPanel";
            this.Size = new System.Drawing.Size(1248, 875);
            this.ResumeLayout(false);
        }
        #endregion
        
        #region Casting of common properties

        /// <summary>
        /// See <see cref="Page.IsValid"/>.
        /// </summary>
        public override bool IsValid()
        {
            // The page is valid exactly when the fieldbus factors variable is valid.
            return Params.CmmpAs.Controller.FieldBus.Factors.GetVar().Valid;
        }

        /// <summary>
        /// See <see cref="Page.CommunicationAdapter"/>.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                ArrayList syncUnits = new ArrayList();
                // The cast requires the service provider to be a CmmpAsDataManager; a new
                // synchronisation unit is created on every access.
                syncUnits.Add(new SynchronisationUnitFactorGroup((Managers.CmmpAsDataManager)ServiceProvider));
                ArrayList synchronisationUnits = syncUnits;
                // Upload and download each run one named page operation and use the single
                // synchronisation unit built above.
                return new CommunicationAdapter(Translations.TreeViewFieldBus.ID, new string[] { "UploadPageInterfaceFactorGroup" }, new string[] { "DownloadPageInterfaceFactorGroup" }, (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }
        #endregion Casting of common properties
    }
}
