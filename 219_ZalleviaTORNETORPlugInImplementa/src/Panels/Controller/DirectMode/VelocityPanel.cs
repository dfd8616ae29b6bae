/*
 * Shows velocity message settings in two groups: a target-speed group and a zero-speed group, each
 * holding a quiet time and a target window. Unlike the position and torque pages, the panels are
 * bound to MotorVelocity and DriveIsMoving message parameters in the application data, not to
 * direct-mode parameters. CommunicationAdapter returns null, and IsValid always reports true.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK.Forms;
using Constants = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Constants;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.DirectMode
{
    public class VelocityPanel : DrivesMainPage
    {
        /// <summary>
        /// Group boxes translate their captions through TransKey. InitializeComponent sets TransKey
        /// to null until the constructor supplies it.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTargetSpeed;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelQuietTime;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTargetWindow;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxZeroSpeed;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelQuietTimeZero;
        /// <summary>
        /// This container is created in InitializeComponent and is only passed to the two group box
        /// constructors.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTargetWindowZero;

        public VelocityPanel()
        {
            this.InitializeComponent();

            groupBoxTargetSpeed.TransKey = "DirectMode_TargetSpeed";
            valuePanelQuietTime.LabelTranslationKey = "DirectMode_QuietTime";
            valuePanelTargetWindow.LabelTranslationKey = "DirectMode_TargetWindow";
            groupBoxZeroSpeed.TransKey = "DirectMode_ZeroSpeed";
            valuePanelQuietTimeZero.LabelTranslationKey = "DirectMode_ZeroQuietTime";
            valuePanelTargetWindowZero.LabelTranslationKey = "DirectMode_ZeroTargetWindow";

            // Target-speed values come from the MotorVelocity message, with ResponseDelay shown as
            // quiet time and MessageWindow as target window. Zero-speed values come from
            // DriveIsMoving.
            valuePanelQuietTime.ValueVar = Constants.Params.CmmpAs.ApplicationData.Messages.MotorVelocity.ResponseDelay.DisplayValue.Fullname;
            valuePanelTargetWindow.ValueVar = Constants.Params.CmmpAs.ApplicationData.Messages.MotorVelocity.MessageWindow.DisplayValue.Fullname;
            valuePanelQuietTimeZero.ValueVar = Constants.Params.CmmpAs.ApplicationData.Messages.DriveIsMoving.QuietTime.DisplayValue.Fullname;
            valuePanelTargetWindowZero.ValueVar = Constants.Params.CmmpAs.ApplicationData.Messages.DriveIsMoving.TargetWindow.DisplayValue.Fullname;

            valuePanelQuietTime.HelpInfo.Bookmark = valuePanelQuietTime.LabelTranslationKey;
            valuePanelTargetWindow.HelpInfo.Bookmark = valuePanelTargetWindow.LabelTranslationKey;
            valuePanelQuietTimeZero.HelpInfo.Bookmark = valuePanelQuietTimeZero.LabelTranslationKey;
            valuePanelTargetWindowZero.HelpInfo.Bookmark = valuePanelTargetWindowZero.LabelTranslationKey;

            valuePanelQuietTime.UnitType = "Time";
            valuePanelTargetWindow.UnitType = "Velocity";
            valuePanelQuietTimeZero.UnitType = "Time";
            valuePanelTargetWindowZero.UnitType = "Velocity";

            this.HelpInfo.HelpFile = this.GetType().Name;
        }

        #region Component Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelQuietTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelTargetWindow = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxTargetSpeed = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBoxZeroSpeed = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelQuietTimeZero = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelTargetWindowZero = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxTargetSpeed.SuspendLayout();
            this.groupBoxZeroSpeed.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelQuietTime
            // 
            this.valuePanelQuietTime.AutoHeight = true;
            this.valuePanelQuietTime.LabelText = "valuePanelQuietTime";
            this.valuePanelQuietTime.LabelWidth = 144;
            this.valuePanelQuietTime.LinkedVar = null;
            this.valuePanelQuietTime.Location = new System.Drawing.Point(8, 48);
            this.valuePanelQuietTime.MaxValue = 0;
            this.valuePanelQuietTime.MinValue = 0;
            this.valuePanelQuietTime.Name = "valuePanelQuietTime";
            this.valuePanelQuietTime.Size = new System.Drawing.Size(264, 20);
            this.valuePanelQuietTime.TabIndex = 1;
            this.valuePanelQuietTime.UnitWidth = 56;
            this.valuePanelQuietTime.ValueText = "";
            // 
            // valuePanelTargetWindow
            // 
            this.valuePanelTargetWindow.AutoHeight = true;
            this.valuePanelTargetWindow.LabelText = "valuePanelTargetWindow";
            this.valuePanelTargetWindow.LabelWidth = 144;
            this.valuePanelTargetWindow.LinkedVar = null;
            this.valuePanelTargetWindow.Location = new System.Drawing.Point(8, 24);
            this.valuePanelTargetWindow.MaxValue = 0;
            this.valuePanelTargetWindow.MinValue = 0;
            this.valuePanelTargetWindow.Name = "valuePanelTargetWindow";
            this.valuePanelTargetWindow.Size = new System.Drawing.Size(264, 20);
            this.valuePanelTargetWindow.TabIndex = 0;
            this.valuePanelTargetWindow.UnitWidth = 56;
            this.valuePanelTargetWindow.ValueText = "";
            // 
            // groupBoxTargetSpeed
            // 
            this.groupBoxTargetSpeed.ComponentsEnabled = true;
            this.groupBoxTargetSpeed.Controls.Add(this.valuePanelQuietTime);
            this.groupBoxTargetSpeed.Controls.Add(this.valuePanelTargetWindow);
            this.groupBoxTargetSpeed.Location = new System.Drawing.Point(8, 16);
            this.groupBoxTargetSpeed.Name = "groupBoxTargetSpeed";
            this.groupBoxTargetSpeed.Size = new System.Drawing.Size(336, 80);
            this.groupBoxTargetSpeed.TabIndex = 0;
            this.groupBoxTargetSpeed.TabStop = false;
            this.groupBoxTargetSpeed.Text = "groupBoxTargetSpeed";
            this.groupBoxTargetSpeed.TransKey = null;
            // 
            // groupBoxZeroSpeed
            // 
            this.groupBoxZeroSpeed.ComponentsEnabled = true;
            this.groupBoxZeroSpeed.Controls.Add(this.valuePanelQuietTimeZero);
            this.groupBoxZeroSpeed.Controls.Add(this.valuePanelTargetWindowZero);
            this.groupBoxZeroSpeed.Location = new System.Drawing.Point(8, 104);
            this.groupBoxZeroSpeed.Name = "groupBoxZeroSpeed";
            this.groupBoxZeroSpeed.Size = new System.Drawing.Size(336, 80);
            this.groupBoxZeroSpeed.TabIndex = 1;
            this.groupBoxZeroSpeed.TabStop = false;
            this.groupBoxZeroSpeed.Text = "groupBoxZeroSpeed";
            this.groupBoxZeroSpeed.TransKey = null;
            // 
            // valuePanelQuietTimeZero
            // 
            this.valuePanelQuietTimeZero.AutoHeight = true;
            this.valuePanelQuietTimeZero.LabelText = "valuePanelQuietTimeZero";
            this.valuePanelQuietTimeZero.LabelWidth = 144;
            this.valuePanelQuietTimeZero.LinkedVar = null;
            this.valuePanelQuietTimeZero.Location = new System.Drawing.Point(8, 48);
            this.valuePanelQuietTimeZero.MaxValue = 0;
            this.valuePanelQuietTimeZero.MinValue = 0;
            this.valuePanelQuietTimeZero.Name = "valuePanelQuietTimeZero";
            this.valuePanelQuietTimeZero.Size = new System.Drawing.Size(264, 20);
            this.valuePanelQuietTimeZero.TabIndex = 1;
            this.valuePanelQuietTimeZero.UnitWidth = 56;
            this.valuePanelQuietTimeZero.ValueText = "";
            // 
            // valuePanelTargetWindowZero
            // 
            this.valuePanelTargetWindowZero.AutoHeight = true;
            this.valuePanelTargetWindowZero.LabelText = "valuePanelTargetWindowZero";
            this.valuePanelTargetWindowZero.LabelWidth = 144;
            this.valuePanelTargetWindowZero.LinkedVar = null;
            this.valuePanelTargetWindowZero.Location = new System.Drawing.Point(8, 24);
            this.valuePanelTargetWindowZero.MaxValue = 0;
            this.valuePanelTargetWindowZero.MinValue = 0;
            this.valuePanelTargetWindowZero.Name = "valuePanelTargetWindowZero";
            this.valuePanelTargetWindowZero.Size = new System.Drawing.Size(264, 20);
            this.valuePanelTargetWindowZero.TabIndex = 0;
            this.valuePanelTargetWindowZero.UnitWidth = 56;
            this.valuePanelTargetWindowZero.ValueText = "";
            // 
            // VelocityPanel
            // 
            this.Controls.Add(this.groupBoxZeroSpeed);
            this.Controls.Add(this.groupBoxTargetSpeed);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "VelocityPanel";
            this.Size = new System.Drawing.Size(670, 834);          
            this.groupBoxTargetSpeed.ResumeLayout(false);
            this.groupBoxZeroSpeed.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            // we never upload/download directly to this page             
            get { return null; }
        } //CommunicationAdapter
        
        public override bool IsValid()
        {
            // No parameter group is checked, so this page never reports itself invalid.
            return true;
        } //IsValid
    } //VelocityPanel
} //Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.DirectMode
