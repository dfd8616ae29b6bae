/*
 * Shows a panel for a drive axis where the user enters a velocity or torque setpoint, starts
 * velocity or torque profile mode, and stops motion; each button sends a named command through
 * ServiceProvider. InitSP subscribes to the device-wide online and moving variables, and CleanupSP
 * removes those handlers. LinkOnlineAxisIndex binds the setpoint panels and subscribes to the
 * per-axis variables, and UnlinkOnlineAxisIndex removes the same five handlers. Every change
 * handler ends in UpdateControls, which recomputes which controls are enabled from five boolean
 * variables and runs on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Button = Zallevia.EditorSDK.Forms.Button;
using GroupBox = Zallevia.EditorSDK.Forms.GroupBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    public class VelocityProfileModeUserControl : OnlineAxisUserControl
    {
        private Button buttonStop1;
        private Button buttonStop2;
        private Button buttonTorqueProfileMode;
        private Button buttonVelocityProfileMode;
        private IContainer components = null;
        private GroupBox groupBoxOperate;
        private ValuePanel valuePanelTorqueSetpoint;
        private ValuePanel valuePanelVelocitySetpoint;

        public VelocityProfileModeUserControl()
        {
            this.InitializeComponent();
            // Translation is turned off and the caption cleared so the stop buttons show only the
            // image and not the designer placeholder text.
            this.buttonStop1.Translate = false;
            this.buttonStop1.Text = string.Empty;
            this.buttonStop2.Translate = false;
            this.buttonStop2.Text = string.Empty;
            // The bitmap comes from an embedded resource in the assembly that contains
            // DrivesMainPage, and both stop buttons share this one instance.
            Bitmap bitmapStop = (Bitmap) Image.FromStream(typeof (DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Stop.bmp"));
            // Lime pixels in the bitmap become transparent, so the button background shows through
            // them.
            bitmapStop.MakeTransparent(Color.Lime);
            this.buttonStop1.Image = (Image) bitmapStop;
            this.buttonStop2.Image = (Image) bitmapStop;
        }

        public void OnSelection()
        {
            // Refreshes the control states when the page is selected, so they do not depend on a
            // change event having fired while the page was hidden.
            this.UpdateControls();
        }

        /// <summary>
        /// Nothing is released here; the subscriptions stay until UnlinkOnlineAxisIndex and
        /// CleanupSP remove them.
        /// </summary>
        public void OnDeselection()
        {
        }

        protected override void InitSP()
        {
            // The translation keys replace the designer placeholder texts set in
            // InitializeComponent.
            base.InitSP();
            this.groupBoxOperate.TranslationKey = Translations.OutputPageVelocityTorqueProfileModeOperation.ID;
            this.buttonTorqueProfileMode.TranslationKey = Translations.ApplicationDataProfileForceTorqueMode.ID;
            this.buttonVelocityProfileMode.TranslationKey = Translations.ApplicationDataProfileVelocityMode.ID;
            this.valuePanelTorqueSetpoint.LabelTranslationKey = Translations.InterfaceSetpointSelectionTorqueSetpoint.ID;
            this.valuePanelVelocitySetpoint.LabelTranslationKey = Translations.InterfaceSetpointSelectionSpeedSetpoint.ID;
            this.buttonStop2.HelpInfo.Bookmark = "Stop";
            this.buttonTorqueProfileMode.HelpInfo.Bookmark = Translations.ApplicationDataProfileTorqueMode.ID;
            // Each help bookmark reuses its control's translation key, so help is looked up under
            // the same identifier as the label.
            this.buttonVelocityProfileMode.HelpInfo.Bookmark = this.buttonVelocityProfileMode.TranslationKey;
            this.valuePanelTorqueSetpoint.HelpInfo.Bookmark = this.valuePanelTorqueSetpoint.LabelTranslationKey;
            this.valuePanelVelocitySetpoint.HelpInfo.Bookmark = this.valuePanelVelocitySetpoint.LabelTranslationKey;
            this.buttonStop1.HelpInfo.Bookmark = "Stop";
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Drives.Device.Status.Online).AsyncValueChanged += new EventHandler(this.OnlineValueChanged);
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Runtime.Device.State.Mode.Moving).AsyncValueChanged += new EventHandler(this.MovingValueChanged);
        }

        /// <summary>
        /// Each += here has a matching -= in UnlinkOnlineAxisIndex. If this runs twice without an
        /// unlink in between, every handler is attached twice and UpdateControls runs twice for
        /// each change.
        /// </summary>
        protected override void LinkOnlineAxisIndex()
        {
            this.valuePanelTorqueSetpoint.ValueVarLink = (Variable) this.Params.Cmmx.Axis.Plugin.ProfileModes.TorqueSetpoint;
            this.valuePanelVelocitySetpoint.ValueVarLink = (Variable) this.Params.Cmmx.Axis.Plugin.ProfileModes.SpeedSetpoint;
            // The torque unit type is a fixed string, while the velocity unit type is asked from
            // UnitTypeManager.
            this.valuePanelTorqueSetpoint.UnitType = "Torque";
            this.valuePanelVelocitySetpoint.UnitType = UnitTypeManager.GetVelocityUnitType(0);
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Drives.MultiDevice[0].Status.TORNETORControlAndEnableOperation).AsyncValueChanged += new EventHandler(this.TORNETORControlAndEnableOperationValueChanged);
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used).AsyncValueChanged += new EventHandler(this.ProfileVelocityModeUsedValueChanged);
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used).AsyncValueChanged += new EventHandler(this.ProfileTorqueModeUsedValueChanged);
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint).AsyncValueChanged += new EventHandler(this.SpeedSetpointValueChanged);
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Cmmx.Axis.Controller.Interface.SetpointSelection.TorqueSetpoint).AsyncValueChanged += new EventHandler(this.TorqueSetpointValueChanged);
            // Refreshes once after binding, so the controls reflect the newly linked axis at once.
            this.UpdateControls();
        }

        protected override void UnlinkOnlineAxisIndex()
        {
            base.UnlinkOnlineAxisIndex();
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Drives.MultiDevice[0].Status.TORNETORControlAndEnableOperation).AsyncValueChanged -= new EventHandler(this.TORNETORControlAndEnableOperationValueChanged);
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used).AsyncValueChanged -= new EventHandler(this.ProfileVelocityModeUsedValueChanged);
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used).AsyncValueChanged -= new EventHandler(this.ProfileTorqueModeUsedValueChanged);
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint).AsyncValueChanged -= new EventHandler(this.SpeedSetpointValueChanged);
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Cmmx.Axis.Controller.Interface.SetpointSelection.TorqueSetpoint).AsyncValueChanged -= new EventHandler(this.TorqueSetpointValueChanged);
        }

        protected override void CleanupSP()
        {
            base.CleanupSP();
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Drives.Device.Status.Online).AsyncValueChanged -= new EventHandler(this.OnlineValueChanged);
            ((Zallevia.EditorSDK.Data.Variable) this.Params.Runtime.Device.State.Mode.Moving).AsyncValueChanged -= new EventHandler(this.MovingValueChanged);
        }

        /// <summary>
        /// Both stop buttons share this click handler.
        /// </summary>
        private void ButtonStopClick(object sender, EventArgs e)
        {
            this.Stop();
        }

        private void Stop()
        {
            // The command has no arguments, so the receiver must act on the command name alone.
            this.ServiceProvider.SendCommand("StopCommand", (CommandEventArgs) null);
        }

        private void TORNETORControlAndEnableOperationValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void ProfileTorqueModeUsedValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void ProfileVelocityModeUsedValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void OnlineValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void ButtonTorqueProfileModeClick(object sender, EventArgs e)
        {
            // The start command is sent only when the setpoint variable is Valid; otherwise the
            // click does nothing and gives no feedback.
            if (((Zallevia.EditorSDK.Data.Variable) this.Params.Cmmx.Axis.Plugin.ProfileModes.TorqueSetpoint).Valid)
                this.ServiceProvider.SendCommand("StartTorqueProfileMode", (CommandEventArgs) null);
        }

        private void ButtonVelocityProfileModeClick(object sender, System.EventArgs e)
        {
            if (((Zallevia.EditorSDK.Data.Variable) this.Params.Cmmx.Axis.Plugin.ProfileModes.SpeedSetpoint).Valid)
                this.ServiceProvider.SendCommand("StartVelocityProfileMode", (CommandEventArgs) null);
        }

        private void TorqueSetpointValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void SpeedSetpointValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void MovingValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void UpdateControls()
        {
            // The change events are asynchronous. When it is called off the UI thread, the method
            // posts itself to the parent form with BeginInvoke and returns, so the controls are
            // only touched on the UI thread. Without a parent form it runs directly, and without a
            // ServiceProvider it does nothing.
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
                this.ParentForm.BeginInvoke((Delegate) new MethodInvoker(this.UpdateControls));
            else if (this.ServiceProvider != null)
            {
                bool online = this.Params.Drives.Device.Status.Online.Value;
                bool tornetorControlAndEnableOperation = this.Params.Drives.MultiDevice[0].Status.TORNETORControlAndEnableOperation.Value;
                bool moving = this.Params.Runtime.Device.State.Mode.Moving.Value;
                bool velocity = this.Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value;
                bool torque = this.Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value;
                // A setpoint panel is deactivated when its mode is not used or the device is
                // offline.
                this.valuePanelVelocitySetpoint.Deactivated = !velocity || !online;
                this.valuePanelTorqueSetpoint.Deactivated = !torque || !online;
                // For example, velocity used, online, control enabled and not moving gives an
                // enabled button; once moving turns true, the button disables. Both start buttons
                // require not moving and the stop buttons require moving, so start and stop are
                // never enabled together.
                this.buttonVelocityProfileMode.Enabled = velocity & online & tornetorControlAndEnableOperation && !moving;
                this.buttonTorqueProfileMode.Enabled = torque & online & tornetorControlAndEnableOperation && !moving;
                this.buttonStop1.Enabled = online & moving;
                this.buttonStop2.Enabled = online & moving;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container that owns the group box.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The group box fills the 248×216 control: the velocity panel and button are at the top,
        /// the torque panel and button below them, and one stop button beside each start button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (IContainer) new Container();
            this.groupBoxOperate = new GroupBox(this.components);
            this.buttonStop2 = new Button();
            this.buttonTorqueProfileMode = new Button();
            this.buttonVelocityProfileMode = new Button();
            this.valuePanelTorqueSetpoint = new ValuePanel();
            this.valuePanelVelocitySetpoint = new ValuePanel();
            this.buttonStop1 = new Button();
            this.groupBoxOperate.SuspendLayout();
            this.SuspendLayout();
            this.groupBoxOperate.ComponentsEnabled = true;
            this.groupBoxOperate.Controls.Add((Control) this.buttonStop2);
            this.groupBoxOperate.Controls.Add((Control) this.buttonTorqueProfileMode);
            this.groupBoxOperate.Controls.Add((Control) this.buttonVelocityProfileMode);
            this.groupBoxOperate.Controls.Add((Control) this.valuePanelTorqueSetpoint);
            this.groupBoxOperate.Controls.Add((Control) this.valuePanelVelocitySetpoint);
            this.groupBoxOperate.Controls.Add((Control) this.buttonStop1);
            this.groupBoxOperate.Location = new Point(0, 0);
            this.groupBoxOperate.Name = "groupBoxOperate";
            this.groupBoxOperate.Size = new Size(248, 216);
            this.groupBoxOperate.TabIndex = 3;
            this.groupBoxOperate.TabStop = false;
            this.groupBoxOperate.Text = "groupBoxOperate";
            this.groupBoxOperate.TranslationKey = null;
            this.buttonStop2.Location = new Point(200, 48);
            this.buttonStop2.MouseDownCommand = null;
            this.buttonStop2.MouseUpCommand = null;
            this.buttonStop2.Name = "buttonStop2";
            this.buttonStop2.Size = new Size(40, 40);
            this.buttonStop2.TabIndex = 21;
            this.buttonStop2.Text = "buttonStop2";
            this.buttonStop2.Click += new EventHandler(this.ButtonStopClick);
            this.buttonTorqueProfileMode.Location = new Point(8, 160);
            this.buttonTorqueProfileMode.MouseDownCommand = null;
            this.buttonTorqueProfileMode.MouseUpCommand = null;
            this.buttonTorqueProfileMode.Name = "buttonTorqueProfileMode";
            this.buttonTorqueProfileMode.Size = new Size(176, 24);
            this.buttonTorqueProfileMode.TabIndex = 20;
            this.buttonTorqueProfileMode.Text = "buttonTorqueProfileMode";
            this.buttonTorqueProfileMode.Click += new EventHandler(this.ButtonTorqueProfileModeClick);
            this.buttonVelocityProfileMode.Location = new Point(8, 56);
            this.buttonVelocityProfileMode.MouseDownCommand = null;
            this.buttonVelocityProfileMode.MouseUpCommand = null;
            this.buttonVelocityProfileMode.Name = "buttonVelocityProfileMode";
            this.buttonVelocityProfileMode.Size = new Size(176, 24);
            this.buttonVelocityProfileMode.TabIndex = 19;
            this.buttonVelocityProfileMode.Text = "buttonVelocityProfileMode";
            this.buttonVelocityProfileMode.Click += new EventHandler(this.ButtonVelocityProfileModeClick);
            this.valuePanelTorqueSetpoint.LabelText = "valuePanelTorqueSetpoint";
            this.valuePanelTorqueSetpoint.LabelWidth = 96;
            this.valuePanelTorqueSetpoint.LinkedVar = null;
            this.valuePanelTorqueSetpoint.Location = new Point(8, 128);
            this.valuePanelTorqueSetpoint.MaxValue = 0.0;
            this.valuePanelTorqueSetpoint.MinValue = 0.0;
            this.valuePanelTorqueSetpoint.Name = "valuePanelTorqueSetpoint";
            this.valuePanelTorqueSetpoint.Size = new Size(232, 24);
            this.valuePanelTorqueSetpoint.TabIndex = 15;
            this.valuePanelTorqueSetpoint.UnitWidth = 40;
            this.valuePanelTorqueSetpoint.ValueText = "";
            this.valuePanelVelocitySetpoint.LabelText = "valuePanelVelocitySetpoint";
            this.valuePanelVelocitySetpoint.LabelWidth = 96;
            this.valuePanelVelocitySetpoint.LinkedVar = null;
            this.valuePanelVelocitySetpoint.Location = new Point(8, 24);
            this.valuePanelVelocitySetpoint.MaxValue = 0.0;
            this.valuePanelVelocitySetpoint.MinValue = 0.0;
            this.valuePanelVelocitySetpoint.Name = "valuePanelVelocitySetpoint";
            this.valuePanelVelocitySetpoint.Size = new Size(232, 24);
            this.valuePanelVelocitySetpoint.TabIndex = 13;
            this.valuePanelVelocitySetpoint.UnitWidth = 40;
            this.valuePanelVelocitySetpoint.ValueText = "";
            this.buttonStop1.Location = new Point(200, 152);
            this.buttonStop1.MouseDownCommand = null;
            this.buttonStop1.MouseUpCommand = null;
            this.buttonStop1.Name = "buttonStop1";
            this.buttonStop1.Size = new Size(40, 40);
            this.buttonStop1.TabIndex = 18;
            this.buttonStop1.Text = "buttonStop1";
            this.buttonStop1.Click += new EventHandler(this.ButtonStopClick);
            this.Controls.Add((Control) this.groupBoxOperate);
            this.Name = "VelocityProfileModeUserControl";
            this.Size = new Size(248, 216);
            this.groupBoxOperate.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
