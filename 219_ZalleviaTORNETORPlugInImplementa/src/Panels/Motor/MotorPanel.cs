/*
 * Builds the motor tab set of four sub-pages and shows or hides two of them to match parameter
 * values. InitSP adds the pages and keeps references to the brake and position-encoder pages. It
 * subscribes to two parameter change events and applies the visibility once. CleanupSP removes the
 * same handlers before the base cleanup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK.Forms;
using SourceGrid2;
using SourceGrid2.Cells;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Motor
{
    internal class MotorPanel : TabableCmmpAsMainPage
    {
        /// <summary>
        /// Assigned in InitSP, so UpdateBrakeGroup and UpdateEncoderGroup must not run before it.
        /// </summary>
        private TabablePage brakePage;
        private TabablePage positionEncoderPage;

        public MotorPanel()
        {
            InitializeComponent();
        }

        protected override void InitSP()
        {
            base.InitSP();
            base.AddTabPage(Translations.MotorBasics.ID, typeof(BasicsPanel));
            this.brakePage = base.AddTabPage(Translations.MotorBrake.ID, typeof(BrakePanel));
            base.AddTabPage(Translations.MotorEncoder.ID, typeof(EncoderPanel));
            this.positionEncoderPage = base.AddTabPage(Translations.MotorPositionEncoder.ID, typeof(PositionEncoderPanel));

            // Whenever the brake-installed flag changes, the brake page visibility is recomputed.
            Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.ValueChanged += new EventHandler(Options_Changed);

            // On a motor id change, the position-encoder page visibility is recomputed from the
            // runtime IsElgl flag.
            Params.CmmpAs.Configuration.Motor.Id.ValueChanged += new EventHandler(MotorId_Changed);
            // Applies the current values once, because the handlers only fire on later changes.
            UpdateBrakeGroup();
            UpdateEncoderGroup();
        }

        protected override void CleanupSP()
        {
            // A new delegate still removes the earlier one, because delegates compare equal by
            // target and method.
            Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.ValueChanged -= new EventHandler(Options_Changed);

            Params.CmmpAs.Configuration.Motor.Id.ValueChanged -= new EventHandler(MotorId_Changed);
            base.CleanupSP();
        }

        private void MotorId_Changed(object sender, EventArgs e)
        {
            UpdateEncoderGroup();
        }

        private void Options_Changed(object sender, EventArgs e)
        {
            this.UpdateBrakeGroup();
        }

        private void UpdateBrakeGroup()
        {
            this.brakePage.Visible = Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.Value;
        }

        private void UpdateEncoderGroup()
        {
            // The page is shown only while IsElgl is true. False hides it.
            if (Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value)
            {
                this.positionEncoderPage.Visible = true;
            }
            else
            {
                this.positionEncoderPage.Visible = false;
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MotorPanel";
            this.Size = new System.Drawing.Size(1188, 792);
            this.ResumeLayout(false);
        }
    }
}
