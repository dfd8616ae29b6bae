/*
 * Shows and edits four settings for direct-mode positioning: velocity, acceleration, deceleration
 * and smoothing. The constructor binds each ValuePanel to the display value of its parameter, then
 * gives it a translation key, a help bookmark and a unit type. CommunicationAdapter passes the
 * same four panels, as synchronisation units, together with the direct-mode upload and download
 * pages. IsValid reports the validity flag of the position parameter group.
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
    public class PositionPanel : DrivesMainPage
    {
        /// <summary>
        /// Created and placed by InitializeComponent, stacked top to bottom as velocity,
        /// acceleration, deceleration and smoothing in 24-pixel steps (y = 8, 32, 56, 80); only the
        /// constructor gives them bindings.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSmoothing;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDeceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAcceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelVelocity;
        
        public PositionPanel()
        {
            // Must come first because the panel fields stay null until InitializeComponent creates
            // them. It also sets HelpInfo.HelpFile to null, which the last constructor line
            // overwrites.
            this.InitializeComponent();

            valuePanelSmoothing.LabelTranslationKey = "DirectMode_Smoothing";
            valuePanelDeceleration.LabelTranslationKey = "DirectMode_Deceleration";
            valuePanelAcceleration.LabelTranslationKey = "DirectMode_Acceleration";
            valuePanelVelocity.LabelTranslationKey = "DirectMode_Velocity";

            // Each panel shows the DisplayValue of its parameter, while IsValid checks the
            // enclosing Position group.
            valuePanelSmoothing.ValueVar = Constants.Params.CmmpAs.Controller.DirectMode.Position.Smoothing.DisplayValue.Fullname;
            valuePanelDeceleration.ValueVar = Constants.Params.CmmpAs.Controller.DirectMode.Position.Deceleration.DisplayValue.Fullname;
            valuePanelAcceleration.ValueVar = Constants.Params.CmmpAs.Controller.DirectMode.Position.Acceleration.DisplayValue.Fullname;
            valuePanelVelocity.ValueVar = Constants.Params.CmmpAs.Controller.DirectMode.Position.Velocity.DisplayValue.Fullname;

            // The help bookmark reuses the translation key, so changing a key also changes the
            // help anchor.
            valuePanelSmoothing.HelpInfo.Bookmark = valuePanelSmoothing.LabelTranslationKey;
            valuePanelDeceleration.HelpInfo.Bookmark = valuePanelDeceleration.LabelTranslationKey;
            valuePanelAcceleration.HelpInfo.Bookmark = valuePanelAcceleration.LabelTranslationKey;
            valuePanelVelocity.HelpInfo.Bookmark = valuePanelVelocity.LabelTranslationKey;

            valuePanelSmoothing.UnitType = "Percent";
            valuePanelDeceleration.UnitType = "Acceleration";
            valuePanelAcceleration.UnitType = "Acceleration";
            valuePanelVelocity.UnitType = "Velocity";

            this.HelpInfo.HelpFile = this.GetType().Name;
        }

        #region Component Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.valuePanelSmoothing = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.SuspendLayout();
            // 
            // valuePanelSmoothing
            // 
            this.valuePanelSmoothing.AutoHeight = true;
            this.valuePanelSmoothing.LabelText = "valuePanelSmoothing";
            this.valuePanelSmoothing.LabelWidth = 144;
            this.valuePanelSmoothing.LinkedVar = null;
            this.valuePanelSmoothing.Location = new System.Drawing.Point(8, 80);
            this.valuePanelSmoothing.MaxValue = 0;
            this.valuePanelSmoothing.MinValue = 0;
            this.valuePanelSmoothing.Name = "valuePanelSmoothing";
            this.valuePanelSmoothing.Size = new System.Drawing.Size(264, 20);
            this.valuePanelSmoothing.TabIndex = 3;
            this.valuePanelSmoothing.UnitWidth = 56;
            this.valuePanelSmoothing.ValueText = "";
            // 
            // valuePanelDeceleration
            // 
            this.valuePanelDeceleration.AutoHeight = true;
            this.valuePanelDeceleration.LabelText = "valuePanelDeceleration";
            this.valuePanelDeceleration.LabelWidth = 144;
            this.valuePanelDeceleration.LinkedVar = null;
            this.valuePanelDeceleration.Location = new System.Drawing.Point(8, 56);
            this.valuePanelDeceleration.MaxValue = 0;
            this.valuePanelDeceleration.MinValue = 0;
            this.valuePanelDeceleration.Name = "valuePanelDeceleration";
            this.valuePanelDeceleration.Size = new System.Drawing.Size(264, 20);
            this.valuePanelDeceleration.TabIndex = 2;
            this.valuePanelDeceleration.UnitWidth = 56;
            this.valuePanelDeceleration.ValueText = "";
            // 
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.AutoHeight = true;
            this.valuePanelAcceleration.LabelText = "valuePanelAcceleration";
            this.valuePanelAcceleration.LabelWidth = 144;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(8, 32);
            this.valuePanelAcceleration.MaxValue = 0;
            this.valuePanelAcceleration.MinValue = 0;
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(264, 20);
            this.valuePanelAcceleration.TabIndex = 1;
            this.valuePanelAcceleration.UnitWidth = 56;
            this.valuePanelAcceleration.ValueText = "";
            // 
            // valuePanelVelocity
            // 
            this.valuePanelVelocity.AutoHeight = true;
            this.valuePanelVelocity.LabelText = "valuePanelVelocity";
            this.valuePanelVelocity.LabelWidth = 144;
            this.valuePanelVelocity.LinkedVar = null;
            this.valuePanelVelocity.Location = new System.Drawing.Point(8, 8);
            this.valuePanelVelocity.MaxValue = 0;
            this.valuePanelVelocity.MinValue = 0;
            this.valuePanelVelocity.Name = "valuePanelVelocity";
            this.valuePanelVelocity.Size = new System.Drawing.Size(264, 20);
            this.valuePanelVelocity.TabIndex = 0;
            this.valuePanelVelocity.UnitWidth = 56;
            this.valuePanelVelocity.ValueText = "";
            // 
            // PositionPanel
            // 
            this.Controls.Add(this.valuePanelSmoothing);
            this.Controls.Add(this.valuePanelDeceleration);
            this.Controls.Add(this.valuePanelAcceleration);
            this.Controls.Add(this.valuePanelVelocity);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "PositionPanel";
            this.Size = new System.Drawing.Size(670, 834);
            this.ResumeLayout(false);
        }

        #endregion

        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A fresh list and adapter are built on every read. The order velocity,
                // acceleration, deceleration, smoothing matches the on-screen order.
                ArrayList syncTorque = new ArrayList();
                syncTorque.Add(new SynchronisationUnit(valuePanelVelocity));
                syncTorque.Add(new SynchronisationUnit(valuePanelAcceleration));
                syncTorque.Add(new SynchronisationUnit(valuePanelDeceleration));
                syncTorque.Add(new SynchronisationUnit(valuePanelSmoothing));

                // Unlike the torque page, this adapter names both an upload and a download page
                // for direct mode.
                return new CommunicationAdapter(
                                                "TreeView_DirectMode",
                                                new string[] {"UploadPageDirectMode"},
                                                new string[] {"DownloadPageDirectMode"},
                                                (SynchronisationUnit[])syncTorque.ToArray(typeof(SynchronisationUnit))
                                               );
            } //get
        } //CommunicationAdapter

        public override bool IsValid()
        {
            // Validity is read from the Position group in the global variables, not from the four
            // displayed values.
            return ServiceProvider.GlobalVariables[Constants.Params.CmmpAs.Controller.DirectMode.Position.Fullname].Valid;
        } //IsValid
    }
}
