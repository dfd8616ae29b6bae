/*
 * Hosts two sub-tabs, one for torque control and one for velocity control, and shows each only
 * while its operation mode is marked as used. The torque tab's title is chosen once at
 * initialisation, Force for a linear axis and Torque otherwise. Both Used flags share one handler
 * that recomputes both visibilities, first at the end of InitSP and then on every change until
 * CleanupSP removes the subscriptions.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector
{
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector;
    using System;

    internal class SetpointSelectorTabablePage : TabableCmmpAsMainPage
    {
        /// <summary>
        /// Assigned in InitSP; UpdateTabPages dereferences it, so it must not run before InitSP.
        /// </summary>
        private TabableDrivesMainPage.TabablePage torqueRegulationPage;
        private TabableDrivesMainPage.TabablePage velocityRegulationPage;
        private System.ComponentModel.Container components = null;

        public SetpointSelectorTabablePage()
        {
            this.InitializeComponent();
        }

        protected override void InitSP()
        {
            base.InitSP();

            // Read only here, so a later change of axis type does not retitle the tab.
            if (Params.CmmpAs.Configuration.Axis.IsLinear.Value)
            {
                torqueRegulationPage = this.AddTabPage("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Title.Force",
                                                       typeof(TorqueControlPage));
            }
            else
            {
                torqueRegulationPage = this.AddTabPage("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Title.Torque",
                                                       typeof(TorqueControlPage));
            }
            velocityRegulationPage = this.AddTabPage("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Title",
                                                     typeof(VelocityControlPage));

            // Subscribed only after both tab fields are assigned, so the handler never sees null
            // pages.
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged += new EventHandler(this.SetPointSelector_ValueChanged);
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged += new EventHandler(this.SetPointSelector_ValueChanged);

            // ValueChanged reports only later changes, so this call applies the current flags,
            // e.g. torque used and velocity unused shows only the torque tab.
            UpdateTabPages();
        }

        protected override void CleanupSP()
        {
            // Removing new delegate instances matches the ones added in InitSP because delegate
            // equality compares target and method.
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged -= new EventHandler(this.SetPointSelector_ValueChanged);
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged -= new EventHandler(this.SetPointSelector_ValueChanged);

            base.CleanupSP();
        }

        private void SetPointSelector_ValueChanged(object sender, EventArgs e)
        {
            UpdateTabPages();
        }

        /// <summary>
        /// Recomputes both tabs whichever flag changed, so the result depends only on the two
        /// current values.
        /// </summary>
        private void UpdateTabPages()
        {
            torqueRegulationPage.Visible = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value;
            velocityRegulationPage.Visible = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Name = "SetpointSelectorTabablePage";
            this.Size = new System.Drawing.Size(1500, 691);

            this.ResumeLayout(false);
        }
        #endregion

    }
}
