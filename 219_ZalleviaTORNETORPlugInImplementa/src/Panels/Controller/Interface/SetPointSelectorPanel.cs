/*
 * Shows one tab for torque regulation and one for velocity regulation, each visible only while its
 * profile mode's Used flag is true. InitSP adds both tabs, subscribes to both flags' ValueChanged
 * events and applies visibility once. CleanupSP removes the same handlers. Either event runs
 * UpdateTabPages, which rereads both flags, so any change refreshes both tabs.
 */
using System;
using System.ComponentModel;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface
{
    /// <summary>
    /// Tabbed page for the setpoint selector of torque and velocity regulation.
    /// </summary>
    internal class SetPointSelectorPanel : TabableCmmpAsMainPage
    {
        /// <summary>
        /// Created in InitSP; UpdateTabPages dereferences them, so it cannot run before InitSP.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage torqueRegulationPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage velocityRegulationPage;
        private System.ComponentModel.Container components = null;


        public SetPointSelectorPanel()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }

        /// <summary>
        /// Tabs must exist before the handlers are subscribed. The closing UpdateTabPages call sets
        /// the starting visibility, since the events fire only on later changes.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            this.torqueRegulationPage = this.AddTabPage(Translations.IOConfigurationSetpointSelectorTorqueRegulationTabPage.ID, typeof(TorqueRegulationPanel));
            this.velocityRegulationPage = this.AddTabPage(Translations.IOConfigurationSetpointSelectorVelocityRegulationTabPage.ID, typeof(VelocityRegulationPanel));

            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged += new System.EventHandler(this.SetPointSelector_ValueChanged);
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged += new System.EventHandler(this.SetPointSelector_ValueChanged);

            this.UpdateTabPages();
        }

        /// <summary>
        /// Removing with a new delegate works because delegates with the same target and method
        /// compare equal. Without this, the parameters would keep referencing this panel and
        /// calling UpdateTabPages after cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            base.CleanupSP();

            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged -= new System.EventHandler(this.SetPointSelector_ValueChanged);
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged -= new System.EventHandler(this.SetPointSelector_ValueChanged);
        }

        /// <summary>
        /// Sender is ignored, since both flags are reread anyway.
        /// </summary>
        private void SetPointSelector_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateTabPages();
        }

        /// <summary>
        /// Example: torque Used true and velocity Used false leaves only the torque tab visible;
        /// both false hides both tabs.
        /// </summary>
        private void UpdateTabPages()
        {
            this.torqueRegulationPage.Visible = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value;
            this.velocityRegulationPage.Visible = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, never from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
