/*
 * Edits two direct-mode torque settings, a force window and a quiet time, in the same way as the
 * position page. The constructor binds each ValuePanel to its parameter's display value and sets
 * its label, help bookmark and unit. The adapter synchronises both panels, and IsValid reports the
 * torque group's validity flag.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK.Forms;
using Constants = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Constants;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.DirectMode
{
    public class TorquePanel : DrivesMainPage
    {
        /// <summary>
        /// Despite its name, the force-window panel is bound to the TargetWindow parameter and
        /// shows it in torque units.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelForceWindow;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelQuietTime;

        public TorquePanel()
        {
            // Creates the panels before they are configured, and sets HelpFile to null, which the
            // last constructor line overrides.
            this.InitializeComponent();

            valuePanelForceWindow.LabelTranslationKey = "DirectMode_ForceWindow";
            valuePanelQuietTime.LabelTranslationKey = "DirectMode_QuietTime";

            valuePanelForceWindow.ValueVar = Constants.Params.CmmpAs.Controller.DirectMode.Torque.TargetWindow.DisplayValue.Fullname;
            valuePanelQuietTime.ValueVar = Constants.Params.CmmpAs.Controller.DirectMode.Torque.QuietTime.DisplayValue.Fullname;

            valuePanelForceWindow.HelpInfo.Bookmark = valuePanelForceWindow.LabelTranslationKey;
            valuePanelQuietTime.HelpInfo.Bookmark = valuePanelQuietTime.LabelTranslationKey;

            valuePanelForceWindow.UnitType = "Torque";
            valuePanelQuietTime.UnitType = "Time";

            this.HelpInfo.HelpFile = this.GetType().Name;
        }

        #region Component Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.valuePanelForceWindow = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelQuietTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.SuspendLayout();
            // 
            // valuePanelForceWindow
            // 
            this.valuePanelForceWindow.AutoHeight = true;
            this.valuePanelForceWindow.LabelText = "valuePanelForceWindow";
            this.valuePanelForceWindow.LabelWidth = 144;
            this.valuePanelForceWindow.LinkedVar = null;
            this.valuePanelForceWindow.Location = new System.Drawing.Point(8, 32);
            this.valuePanelForceWindow.MaxValue = 0;
            this.valuePanelForceWindow.MinValue = 0;
            this.valuePanelForceWindow.Name = "valuePanelForceWindow";
            this.valuePanelForceWindow.Size = new System.Drawing.Size(264, 20);
            this.valuePanelForceWindow.TabIndex = 1;
            this.valuePanelForceWindow.UnitWidth = 56;
            this.valuePanelForceWindow.ValueText = "";
            // 
            // valuePanelQuietTime
            // 
            this.valuePanelQuietTime.AutoHeight = true;
            this.valuePanelQuietTime.LabelText = "valuePanelQuietTime";
            this.valuePanelQuietTime.LabelWidth = 144;
            this.valuePanelQuietTime.LinkedVar = null;
            this.valuePanelQuietTime.Location = new System.Drawing.Point(8, 8);
            this.valuePanelQuietTime.MaxValue = 0;
            this.valuePanelQuietTime.MinValue = 0;
            this.valuePanelQuietTime.Name = "valuePanelQuietTime";
            this.valuePanelQuietTime.Size = new System.Drawing.Size(264, 20);
            this.valuePanelQuietTime.TabIndex = 0;
            this.valuePanelQuietTime.UnitWidth = 56;
            this.valuePanelQuietTime.ValueText = "";
            // 
            // TorquePanel
            // 
            this.Controls.Add(this.valuePanelForceWindow);
            this.Controls.Add(this.valuePanelQuietTime);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "TorquePanel";
            this.Size = new System.Drawing.Size(670, 834);
            this.ResumeLayout(false);

        }

        #endregion

        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            get
            {
                ArrayList syncTorque = new ArrayList();
                // Quiet time comes before force window, which is the same top-to-bottom order as
                // their locations (y = 8, then 32).
                syncTorque.Add(new SynchronisationUnit(valuePanelQuietTime));
                syncTorque.Add(new SynchronisationUnit(valuePanelForceWindow));

                // The upload and download page lists are null here, so unlike the position page no
                // direct-mode page is named.
                return new CommunicationAdapter("TreeView_DirectMode", null, null,
                    (SynchronisationUnit[])syncTorque.ToArray(typeof(SynchronisationUnit)));
            } //get
        } //CommunicationAdapter

        public override bool IsValid()
        {
            // Validity comes from the Torque parameter group as a whole.
            return ServiceProvider.GlobalVariables[Constants.Params.CmmpAs.Controller.DirectMode.Torque.Fullname].Valid;
        } //IsValid
    }
}
