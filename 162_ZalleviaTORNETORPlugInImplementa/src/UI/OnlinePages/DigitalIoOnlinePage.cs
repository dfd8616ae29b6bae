/*
 * Online page for digital I/O that, depending on the bus protocol, shows either the separate input
 * and output controls or the single IO-Link control, and writes DOUT6/DOUT7 display strings that
 * combine a connector pin with the translated output function. InitSP attaches handlers for four
 * shared variables: bus protocol, DOUT6, DOUT7 and language index. CleanupSP detaches the same
 * four. Any of these changes re-runs the updates below, so the visible controls and the output
 * labels track the current settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.OnlinePages
{
    /// <summary>
    /// Online page for digital inputs and outputs.
    /// </summary>
    public class DigitalIoOnlinePage : DeviceStatusOnlinePage
    {
        #region Constructors

        /// <summary>
        /// Initializes a new empty instance of the <see cref="DigitalIoOnlinePage"/> class.
        /// </summary>
        public DigitalIoOnlinePage()
        {
            // InitializeComponent must run first because it creates the three child controls used
            // on the following lines.
            InitializeComponent();
            HelpInfo.HelpFile = "OnlinePageDigitalIO";
            deviceStateUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
            digitalInputs.HelpInfo.HelpFile = HelpInfo.HelpFile;
            digitalOutputs.HelpInfo.HelpFile = HelpInfo.HelpFile;
            // The IO-Link control gets its own help file, while the other controls share the
            // page's help file.
            digitalIoIoLink.HelpInfo.HelpFile = "DigitalIoIoLink";

            // The designer places the IO-Link control at x=1232. Moving it onto the inputs'
            // position makes it appear where the input and output controls were whenever
            // UpdateControls swaps them.
            digitalIoIoLink.Location = digitalInputs.Location;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// This method is called when the DragAndDropServicePak is initialized.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // These handlers attach to shared parameter variables, so each one must be removed
            // again in CleanupSP.
            Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged += BusProtocolValueChanged;
            Params.CmmoBase.Data.Controller.DigitalIO.DOUT6.ValueChanged += DOUT6_ValueChanged;
            Params.CmmoBase.Data.Controller.DigitalIO.DOUT7.ValueChanged += DOUT7_ValueChanged;
            Params.System.CurrentLanguageIndex.ValueChanged += CurrentLanguageIndex_ValueChanged;

            // Each control is bound to its own docking status variable, which UpdateControls
            // resets.
            digitalInputs.UndockedVar = Params.CmmoBase.Plugin.Status.Docking.DigitalInputs;
            digitalOutputs.UndockedVar = Params.CmmoBase.Plugin.Status.Docking.DigitalOutputs;
            digitalIoIoLink.UndockedVar = Params.CmmoBase.Plugin.Status.Docking.DigitalIoIoLink;

            // The handlers fire only on later changes, so both updates run once here to set the
            // initial state.
            UpdateControls();
            UpdateConfigurableOutputs();
        }

        /// <summary>
        /// This method is called when the DragAndDropServicePak is deinitialized.
        /// </summary>
        protected override void CleanupSP()
        {
            // These four removals mirror the four subscriptions made in InitSP.
            Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged -= BusProtocolValueChanged;
            Params.CmmoBase.Data.Controller.DigitalIO.DOUT6.ValueChanged -= DOUT6_ValueChanged;
            Params.CmmoBase.Data.Controller.DigitalIO.DOUT7.ValueChanged -= DOUT7_ValueChanged;
            Params.System.CurrentLanguageIndex.ValueChanged -= CurrentLanguageIndex_ValueChanged;

            // Base cleanup runs last, the reverse of InitSP, where base initialization runs first.
            base.CleanupSP();
        }

        /// <summary>
        /// A protocol change affects both which controls are visible and which pins DOUT6/DOUT7 are
        /// labelled with.
        /// </summary>
        private void BusProtocolValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
            UpdateConfigurableOutputs();
        }

        private void DOUT6_ValueChanged(object sender, EventArgs e)
        {
            UpdateConfigurableOutputs();
        }

        private void DOUT7_ValueChanged(object sender, EventArgs e)
        {
            UpdateConfigurableOutputs();
        }

        /// <summary>
        /// Re-runs the label update so the translated function text in parentheses follows the new
        /// language.
        /// </summary>
        private void CurrentLanguageIndex_ValueChanged(object sender, EventArgs e)
        {
            UpdateConfigurableOutputs();
        }

        private void UpdateControls()
        {
            // All three docking flags are cleared before visibility is switched.
            Params.CmmoBase.Plugin.Status.Docking.DigitalInputs.Value = false;
            Params.CmmoBase.Plugin.Status.Docking.DigitalOutputs.Value = false;
            Params.CmmoBase.Plugin.Status.Docking.DigitalIoIoLink.Value = false;
            // With CCViaIOLink only the IO-Link control is shown, and the page help switches to
            // match it. Every other protocol shows the input and output controls.
            if (Params.CmmoBase.Data.Identification.BusProtocol.Value ==
                CMMOBaseVarsT.BusProtocolsEnum.CCViaIOLink)
            {
                digitalInputs.Hide();
                digitalOutputs.Hide();
                digitalIoIoLink.Show();
                HelpInfo.HelpFile = "DigitalIoIoLink";
            }
            else
            {
                digitalIoIoLink.Hide();
                digitalInputs.Show();
                digitalOutputs.Show();
                HelpInfo.HelpFile = "OnlinePageDigitalIO";
            }
        }

        private void UpdateConfigurableOutputs()
        {
            // With CCViaIOLink, DOUT6 maps to X1.Pin4 and DOUT7 to X1.Pin3. With any other
            // protocol they map to X1.Pin17 and X1.Pin18.
            string pinDout6 = Params.CmmoBase.Data.Identification.BusProtocol.Value ==
                CMMOBaseVarsT.BusProtocolsEnum.CCViaIOLink ? "X1.Pin4" : "X1.Pin17";
            string pinDout7 = Params.CmmoBase.Data.Identification.BusProtocol.Value ==
                CMMOBaseVarsT.BusProtocolsEnum.CCViaIOLink ? "X1.Pin3" : "X1.Pin18";
            // The result is the pin followed by the translated text of the output's current enum
            // value in parentheses. For example, a non-IO-Link protocol gives "X1.Pin17 (…)".
            Params.CmmoBase.Runtime.DOUT6.Value =
                pinDout6 + " (" + Params.CmmoBase.Data.Controller.DigitalIO.DOUT6.EnumEntries.GetTranslatedText(
                    Params.CmmoBase.Data.Controller.DigitalIO.DOUT6.IntValue, Translations) + ")";
            Params.CmmoBase.Runtime.DOUT7.Value =
                pinDout7 + " (" + Params.CmmoBase.Data.Controller.DigitalIO.DOUT7.EnumEntries.GetTranslatedText(
                    Params.CmmoBase.Data.Controller.DigitalIO.DOUT7.IntValue, Translations) + ")";
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true. Base disposal runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Security",
            "CA2124:WrapVulnerableFinalMethods",
            Justification =
                "User controls are not sealed in the framework. Changing it will generate warnings.")]
        private void InitializeComponent()
        {
            this.digitalIoIoLink = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls.DigitalIoIoLink();
            this.digitalInputs = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls.DigitalInputs();
            this.digitalOutputs = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls.DigitalOutputs();
            this.SuspendLayout();
            this.deviceStateUserControl.HelpInfo.Bookmark = "";
            // 
            // deviceStateUserControl
            // 
            this.deviceStateUserControl.HelpInfo.HelpFile = "DeviceStateUserControl";
            // 
            // digitalIoIoLink
            // 
            this.digitalIoIoLink.Command = null;
            this.digitalIoIoLink.LinkedVar = null;
            this.digitalIoIoLink.Location = new System.Drawing.Point(1232, 0);
            this.digitalIoIoLink.Name = "digitalIoIoLink";
            this.digitalIoIoLink.Size = new System.Drawing.Size(260, 216);
            this.digitalIoIoLink.TabIndex = 14;
            // 
            // digitalInputs
            // 
            this.digitalInputs.Command = null;
            this.digitalInputs.LinkedVar = null;
            this.digitalInputs.Location = new System.Drawing.Point(385, 0);
            this.digitalInputs.Name = "digitalInputs";
            this.digitalInputs.Size = new System.Drawing.Size(420, 216);
            this.digitalInputs.TabIndex = 12;
            // 
            // digitalOutputs
            // 
            this.digitalOutputs.Command = null;
            this.digitalOutputs.LinkedVar = null;
            this.digitalOutputs.Location = new System.Drawing.Point(811, 0);
            this.digitalOutputs.Name = "digitalOutputs";
            this.digitalOutputs.Size = new System.Drawing.Size(415, 216);
            this.digitalOutputs.TabIndex = 13;
            // 
            // DigitalIoOnlinePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.digitalIoIoLink);
            this.Controls.Add(this.digitalInputs);
            this.Controls.Add(this.digitalOutputs);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "OnlinePageDeviceStatus";
            this.Name = "DigitalIoOnlinePage";
            this.Size = new System.Drawing.Size(1510, 216);
            this.Controls.SetChildIndex(this.digitalOutputs, 0);
            this.Controls.SetChildIndex(this.digitalInputs, 0);
            this.Controls.SetChildIndex(this.deviceStateUserControl, 0);
            this.Controls.SetChildIndex(this.digitalIoIoLink, 0);
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// These controls are created in InitializeComponent, and their visibility is switched by
        /// UpdateControls.
        /// </summary>
        private DigitalInputs digitalInputs;
        private DigitalOutputs digitalOutputs;
        private DigitalIoIoLink digitalIoIoLink;

        #endregion
    }
}
