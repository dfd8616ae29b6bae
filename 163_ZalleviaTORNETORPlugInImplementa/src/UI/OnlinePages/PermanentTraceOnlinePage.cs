/*
 * Online page that plots the I2T level of two motors as permanent traces beside a device state
 * control. InitSP subscribes to the device online flag, configures both trace controls and creates
 * a one-second timer. When the flag turns true, the timer starts, and each tick samples both
 * runtime I2T values into the traces. When the flag turns false, the timer stops. Either way, the
 * trace controls are enabled or disabled to match the flag. CleanupSP removes the subscription and
 * stops the timer it uses, so it relies on InitSP having run first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
    public class PermanentTraceOnlinePage : CmmoBaseOnlinePage
    {
        private System.Windows.Forms.Timer timerTraceValues;
        private System.ComponentModel.IContainer components;
        private DeviceStateControl deviceStateUserControl;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxMotor1;
		private PermanentTraceControl traceMotor1;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxMotor2;
        private PermanentTraceControl traceMotor2;
        
        public PermanentTraceOnlinePage()
		{
			InitializeComponent();

			this.HelpInfo.HelpFile = "OnlinePagePermanentTrace";
			this.traceMotor1.HelpFile = this.HelpInfo.HelpFile;
            // Only the motor 1 trace gets the page help file and this bookmark.
            this.traceMotor1.HelpInfo.Bookmark = "ControllerTemperature";

		}

        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            // These keys replace the null keys the designer sets, so the group box captions follow
            // the current translation instead of the fixed designer text.
            this.groupBoxMotor1.TranslationKey = Translations.OnlinePagePermanentTraceI2TLevelM1.ID;
            this.groupBoxMotor2.TranslationKey = Translations.OnlinePagePermanentTraceI2TLevelM2.ID;
        }

        protected override void InitSP()
        {
            base.InitSP();

            // Handling online changes
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;

            SetupTraceControls();

            // Timer for traceing value
            this.timerTraceValues = new System.Windows.Forms.Timer();
            // 1000 ms means each motor's trace receives one new value per second while the device
            // is online.
            this.timerTraceValues.Interval = 1000;
            this.timerTraceValues.Tick += timerTraceValues_Tick;
        }

        protected override void CleanupSP()
        {
            // Unsubscribing first keeps a late online change from restarting the timer after the
            // page is cleaned up.
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            
            timerTraceValues.Tick -= timerTraceValues_Tick;
            timerTraceValues.Stop();

            base.CleanupSP();
        }

        void Online_ValueChanged(object sender, EventArgs e)
        {
            // The handler reads the variable's current value rather than anything from the event
            // arguments.
            bool online = Params.Drives.Device.Status.Online.Value;

            if (online)
            {
                StartPermanentTrace();
            }
            else
            {
                StopPermanentTrace();
            }

            // Controls follow the online state, so the traces are greyed out whenever no values
            // are being sampled.
            SetControlsEnabled(online);
        }

        void timerTraceValues_Tick(object sender, EventArgs e)
        {
            ProcessNewTraceValues();
        }

        private void SetControlsEnabled(bool enabled)
        {
            this.groupBoxMotor1.Enabled = enabled;
            this.traceMotor1.Enabled = enabled;
            this.groupBoxMotor2.Enabled = enabled;
            this.traceMotor2.Enabled = enabled;
        }

        private void SetupTraceControls()
        {
            // Setup trace controls for motor 1
            this.traceMotor1.UnitText = Translations.UnitI2TLevelPercent.TranslatedMsg;

            // Both motors get identical range and step settings, so their two graphs use the same
            // scale.
            this.traceMotor1.TraceRange = 600;
            this.traceMotor1.TraceGraphStepSize = 2;
            this.traceMotor1.TraceGraphMinorStepSize = 1;

            // Setup trace controls for motor 2
            this.traceMotor2.UnitText = Translations.UnitI2TLevelPercent.TranslatedMsg;

            this.traceMotor2.TraceRange = 600;
            this.traceMotor2.TraceGraphStepSize = 2;
            this.traceMotor2.TraceGraphMinorStepSize = 1;
        }

        private void ProcessNewTraceValues()
	    {
            // The d suffix forces a double division. For example, a raw value of 4550 gives 45.5,
            // where integer division would truncate it to 45.
            PermanentTraceValue newTraceValue1 = new PermanentTraceValue(Params.CmmoBase.Runtime.PermanentTrace.I2TLevelMotor1.Value / 100d);
            PermanentTraceValue newTraceValue2 = new PermanentTraceValue(Params.CmmoBase.Runtime.PermanentTrace.I2TLevelMotor2.Value / 100d);

			// Add new value to trace control
            this.traceMotor1.AddValue(newTraceValue1);
            this.traceMotor2.AddValue(newTraceValue2);
	    }

	    /// <summary>
	    /// The timer is created in InitSP, so this and StopPermanentTrace may only run after that.
	    /// </summary>
	    private void StartPermanentTrace()
		{
			timerTraceValues.Enabled = true;
            timerTraceValues.Start();
		}

		private void StopPermanentTrace()
		{
			timerTraceValues.Stop();
			timerTraceValues.Enabled = false;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.deviceStateUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.DeviceStateControl();
            this.groupBoxMotor1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.traceMotor1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.PermanentTraceControl();
            this.groupBoxMotor2 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.traceMotor2 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.PermanentTraceControl();
            this.groupBoxMotor1.SuspendLayout();
            this.groupBoxMotor2.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceStateUserControl
            // 
            this.deviceStateUserControl.Command = null;
            this.deviceStateUserControl.HelpInfo.HelpFile = "DeviceStateUserControl";
            this.deviceStateUserControl.LinkedVar = null;
            this.deviceStateUserControl.Location = new System.Drawing.Point(4, 0);
            this.deviceStateUserControl.Name = "deviceStateUserControl";
            this.deviceStateUserControl.Size = new System.Drawing.Size(375, 216);
            this.deviceStateUserControl.TabIndex = 0;
            // 
            // groupBoxMotor1
            // 
            this.groupBoxMotor1.ComponentsEnabled = true;
            this.groupBoxMotor1.Controls.Add(this.traceMotor1);
            this.groupBoxMotor1.Location = new System.Drawing.Point(385, 0);
            this.groupBoxMotor1.Name = "groupBoxMotor1";
            this.groupBoxMotor1.Size = new System.Drawing.Size(257, 216);
            this.groupBoxMotor1.TabIndex = 1;
            this.groupBoxMotor1.TabStop = false;
            this.groupBoxMotor1.Text = "I2T Level Motor 1";
            this.groupBoxMotor1.TranslationKey = null;
            // 
            // traceMotor1
            // 
            this.traceMotor1.BackColor = System.Drawing.SystemColors.Control;
            this.traceMotor1.Command = null;
            this.traceMotor1.Enabled = false;
            this.traceMotor1.LinkedVar = null;
            this.traceMotor1.Location = new System.Drawing.Point(6, 18);
            this.traceMotor1.Name = "traceMotor1";
            this.traceMotor1.Size = new System.Drawing.Size(240, 192);
            this.traceMotor1.TabIndex = 0;
            // 
            // groupBoxMotor2
            // 
            this.groupBoxMotor2.ComponentsEnabled = true;
            this.groupBoxMotor2.Controls.Add(this.traceMotor2);
            this.groupBoxMotor2.Location = new System.Drawing.Point(648, 0);
            this.groupBoxMotor2.Name = "groupBoxMotor2";
            this.groupBoxMotor2.Size = new System.Drawing.Size(257, 216);
            this.groupBoxMotor2.TabIndex = 2;
            this.groupBoxMotor2.TabStop = false;
            this.groupBoxMotor2.Text = "I2T Level Motor 2";
            this.groupBoxMotor2.TranslationKey = null;
            // 
            // traceMotor2
            // 
            this.traceMotor2.BackColor = System.Drawing.SystemColors.Control;
            this.traceMotor2.Command = null;
            this.traceMotor2.Enabled = false;
            this.traceMotor2.LinkedVar = null;
            this.traceMotor2.Location = new System.Drawing.Point(6, 18);
            this.traceMotor2.Name = "traceMotor2";
            this.traceMotor2.Size = new System.Drawing.Size(240, 192);
            this.traceMotor2.TabIndex = 0;
            // 
            // PermanentTraceOnlinePage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBoxMotor2);
            this.Controls.Add(this.groupBoxMotor1);
            this.Controls.Add(this.deviceStateUserControl);
            this.Name = "PermanentTraceOnlinePage";
            this.Size = new System.Drawing.Size(989, 216);
            this.groupBoxMotor1.ResumeLayout(false);
            this.groupBoxMotor2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
