/*
 * Shows a device's digital inputs and outputs as LED rows in two group boxes, with six inputs on
 * the left and two outputs on the right. InitializeComponent builds the layout with fixed German
 * labels. SetupTranslations then swaps those labels for translation keys, SetupDataBinding ties
 * each LED's on/off state to a device status variable by its full name, and SetupHelp gives each
 * LED a help bookmark. The second output differs from the others: its label comes from a runtime
 * variable rather than a translation, and it is drawn in italics.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls
{
    public class DigitalIoGeneralUserControl : UndockableUserControl
    {
        /// <summary>
        /// Italic font that InitializeComponent gives ledDOUT2, kept so SetupTranslations can apply
        /// it again.
        /// </summary>
        private readonly Font _italicFont;
        /// <summary>
        /// Owns the picture boxes and group boxes built with it, so Dispose releases them in one
        /// call.
        /// </summary>
        private IContainer components;
        private LEDStateControl ledDIN3;
        private LEDStateControl ledDIN2;
        private LEDStateControl ledDIN5;
        private LEDStateControl ledDIN6;
        private LEDStateControl ledDIN1;
        private LEDStateControl ledDIN4;
        private LEDPictureBox ledPictureBoxDin4;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxInputs;
        private LEDStateControl ledDOUT1;
        private LEDPictureBox ledPictureBoxDout1;
        private LEDStateControl ledDOUT2;
        private LEDPictureBox ledIndexedPictureBox;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOutputs;

        public DigitalIoGeneralUserControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since ledDOUT2 is null before it and only gets its
            // italic font there.
            _italicFont = ledDOUT2.Font;
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            // ledDOUT2 has Translate off and an empty label in InitializeComponent, so its text
            // comes from this runtime variable.
            ledDOUT2.TextVar = Params.CmmoBase.Runtime.DOUT2.FullName;
            ledDOUT2.Font = _italicFont;
            groupBoxInputs.TranslationKey = Translations.OnlinePageDigitalIOInputs.ID;
            groupBoxOutputs.TranslationKey = Translations.OnlinePageDigitalIOOutputs.ID;
            ledDIN1.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsControlEnable.ID;
            ledDIN2.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsFlyingMeasure.ID;
            ledDIN3.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStoInput1.ID;
            ledDIN4.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStoInput2.ID;
            ledDIN5.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSwitchInput1.ID;
            ledDIN6.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSwitchInput2.ID;
            ledDOUT1.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsReady.ID;
            ledDOUT2.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsConfigurable1.ID;
        }
        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();
            // DIN1 to DIN6 map in order to ControlEnable, FlyingMeasure, StoInput1, StoInput2,
            // SwitchInput1 and SwitchInput2.
            ledDIN1.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.ControlEnable.FullName;
            ledDIN2.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.FlyingMeasure.FullName;
            ledDIN3.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.StoInput1.FullName;
            ledDIN4.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.StoInput2.FullName;
            ledDIN5.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.SwitchInput1.FullName;
            ledDIN6.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.SwitchInput2.FullName;
            ledDOUT1.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Ready.FullName;
            ledDOUT2.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Configurable1.FullName;
        }
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "DigitalIoGeneral";
            // Each bookmark equals the control's Name.
            this.ledDIN1.HelpInfo.Bookmark = "ledDIN1";
            this.ledDIN2.HelpInfo.Bookmark = "ledDIN2";
            this.ledDIN3.HelpInfo.Bookmark = "ledDIN3";
            this.ledDIN4.HelpInfo.Bookmark = "ledDIN4";
            this.ledDIN5.HelpInfo.Bookmark = "ledDIN5";
            this.ledDIN6.HelpInfo.Bookmark = "ledDIN6";
            this.ledDOUT1.HelpInfo.Bookmark = "ledDOUT1";
            this.ledDOUT2.HelpInfo.Bookmark = "ledDOUT2";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inputs stack at y 19, 44, 69, 94, 119 and 144, a 25-pixel step for 20-pixel rows. The
        /// outputs box starts at x 211, just past the 205-wide inputs box. Layout stays suspended
        /// until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DigitalIoGeneralUserControl));
            ledDIN3 = new LEDStateControl();
            ledDIN2 = new LEDStateControl();
            ledDIN5 = new LEDStateControl();
            ledDIN6 = new LEDStateControl();
            ledDIN1 = new LEDStateControl();
            ledDIN4 = new LEDStateControl();
            ledPictureBoxDin4 = new LEDPictureBox(components);
            groupBoxInputs = new Zallevia.EditorSDK.Forms.GroupBox(components);
            ledDOUT1 = new LEDStateControl();
            ledPictureBoxDout1 = new LEDPictureBox(components);
            ledDOUT2 = new LEDStateControl();
            ledIndexedPictureBox = new LEDPictureBox(components);
            groupBoxOutputs = new Zallevia.EditorSDK.Forms.GroupBox(components);
            ledDIN4.SuspendLayout();
            ((ISupportInitialize)ledPictureBoxDin4).BeginInit();
            groupBoxInputs.SuspendLayout();
            ledDOUT1.SuspendLayout();
            ((ISupportInitialize)ledPictureBoxDout1).BeginInit();
            ledDOUT2.SuspendLayout();
            ((ISupportInitialize)ledIndexedPictureBox).BeginInit();
            groupBoxOutputs.SuspendLayout();
            SuspendLayout();
            // ledDIN3
            ledDIN3.Command = null;
            ledDIN3.LabelText = "STO-Eingang 1";
            ledDIN3.LabelTranslationKey = null;
            ledDIN3.LabelWidth = 160;
            ledDIN3.LEDLeftSide = true;
            ledDIN3.LEDOnOff = false;
            ledDIN3.LinkedVar = null;
            ledDIN3.Location = new Point(5, 69);
            ledDIN3.Margin = new Padding(2, 3, 3, 2);
            ledDIN3.Name = "ledDIN3";
            ledDIN3.Size = new Size(184, 20);
            ledDIN3.TabIndex = 0;
            // ledDIN2
            ledDIN2.Command = null;
            ledDIN2.LabelText = "SampleInput";
            ledDIN2.LabelTranslationKey = null;
            ledDIN2.LabelWidth = 160;
            ledDIN2.LEDLeftSide = true;
            ledDIN2.LEDOnOff = false;
            ledDIN2.LinkedVar = null;
            ledDIN2.Location = new Point(5, 44);
            ledDIN2.Margin = new Padding(2, 3, 3, 2);
            ledDIN2.Name = "ledDIN2";
            ledDIN2.Size = new Size(184, 20);
            ledDIN2.TabIndex = 1;
            // ledDIN5
            ledDIN5.Command = null;
            ledDIN5.LabelText = "Schalter-Eingang 1";
            ledDIN5.LabelTranslationKey = null;
            ledDIN5.LabelWidth = 160;
            ledDIN5.LEDLeftSide = true;
            ledDIN5.LEDOnOff = false;
            ledDIN5.LinkedVar = null;
            ledDIN5.Location = new Point(5, 119);
            ledDIN5.Margin = new Padding(2, 3, 3, 2);
            ledDIN5.Name = "ledDIN5";
            ledDIN5.Size = new Size(184, 20);
            ledDIN5.TabIndex = 2;
            // ledDIN6
            ledDIN6.Command = null;
            ledDIN6.LabelText = "Schalter-Eingang 2";
            ledDIN6.LabelTranslationKey = null;
            ledDIN6.LabelWidth = 160;
            ledDIN6.LEDLeftSide = true;
            ledDIN6.LEDOnOff = false;
            ledDIN6.LinkedVar = null;
            ledDIN6.Location = new Point(5, 144);
            ledDIN6.Margin = new Padding(2, 3, 3, 2);
            ledDIN6.Name = "ledDIN6";
            ledDIN6.Size = new Size(184, 20);
            ledDIN6.TabIndex = 4;
            // ledDIN1
            ledDIN1.Command = null;
            ledDIN1.LabelText = "Freigabe";
            ledDIN1.LabelTranslationKey = null;
            ledDIN1.LabelWidth = 160;
            ledDIN1.LEDLeftSide = true;
            ledDIN1.LEDOnOff = false;
            ledDIN1.LinkedVar = null;
            ledDIN1.Location = new Point(5, 19);
            ledDIN1.Margin = new Padding(2, 3, 3, 2);
            ledDIN1.Name = "ledDIN1";
            ledDIN1.Size = new Size(184, 20);
            ledDIN1.TabIndex = 5;
            // ledDIN4
            ledDIN4.Command = null;
            ledDIN4.Controls.Add(ledPictureBoxDin4);
            ledDIN4.LabelText = "STO-Eingang 2";
            ledDIN4.LabelTranslationKey = null;
            ledDIN4.LabelWidth = 160;
            ledDIN4.LEDLeftSide = true;
            ledDIN4.LEDOnOff = false;
            ledDIN4.LinkedVar = null;
            ledDIN4.Location = new Point(5, 94);
            ledDIN4.Margin = new Padding(2, 3, 3, 2);
            ledDIN4.Name = "ledDIN4";
            ledDIN4.Size = new Size(184, 20);
            ledDIN4.TabIndex = 6;
            // ledPictureBoxDin4
            ledPictureBoxDin4.HelpInfo.Events.MouseDownEvent = true;
            ledPictureBoxDin4.Image = (Image)resources.GetObject("object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95.Image");
            ledPictureBoxDin4.Location = new Point(0, 0);
            ledPictureBoxDin4.Name = "ledPictureBoxDin4";
            ledPictureBoxDin4.Size = new Size(16, 16);
            ledPictureBoxDin4.TabIndex = 1;
            ledPictureBoxDin4.TabStop = false;
            // groupBoxInputs
            groupBoxInputs.ComponentsEnabled = true;
            groupBoxInputs.Controls.Add(ledDIN4);
            groupBoxInputs.Controls.Add(ledDIN1);
            groupBoxInputs.Controls.Add(ledDIN6);
            groupBoxInputs.Controls.Add(ledDIN5);
            groupBoxInputs.Controls.Add(ledDIN2);
            groupBoxInputs.Controls.Add(ledDIN3);
            groupBoxInputs.Location = new Point(0, 0);
            groupBoxInputs.Name = "groupBoxInputs";
            groupBoxInputs.Size = new Size(205, 216);
            groupBoxInputs.TabIndex = 2;
            groupBoxInputs.TabStop = false;
            groupBoxInputs.Text = "Digitale Eingänge";
            groupBoxInputs.TranslationKey = null;
            // ledDOUT1
            ledDOUT1.Command = null;
            ledDOUT1.Controls.Add(ledPictureBoxDout1);
            ledDOUT1.LabelText = "Motion Complete (MC)";
            ledDOUT1.LabelTranslationKey = null;
            ledDOUT1.LabelWidth = 235;
            ledDOUT1.LEDColor = LedColorType.Yellow;
            ledDOUT1.LEDLeftSide = true;
            ledDOUT1.LEDOnOff = false;
            ledDOUT1.LinkedVar = null;
            ledDOUT1.Location = new Point(5, 19);
            ledDOUT1.Margin = new Padding(2, 3, 3, 2);
            ledDOUT1.Name = "ledDOUT1";
            ledDOUT1.Size = new Size(235, 20);
            ledDOUT1.TabIndex = 0;
            // ledPictureBoxDout1
            ledPictureBoxDout1.HelpInfo.Events.MouseDownEvent = true;
            ledPictureBoxDout1.Image = (Image)resources.GetObject("object_a6c613f2_afaf_49ba_bec5_7af8d22bb946.Image");
            ledPictureBoxDout1.Location = new Point(0, 0);
            ledPictureBoxDout1.Name = "ledPictureBoxDout1";
            ledPictureBoxDout1.Size = new Size(16, 16);
            ledPictureBoxDout1.TabIndex = 1;
            ledPictureBoxDout1.TabStop = false;
            // ledDOUT2
            ledDOUT2.Command = null;
            ledDOUT2.Controls.Add(ledIndexedPictureBox);
            ledDOUT2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
            ledDOUT2.LabelText = "";
            ledDOUT2.LabelTranslationKey = null;
            ledDOUT2.LabelWidth = 235;
            ledDOUT2.LEDColor = LedColorType.Yellow;
            ledDOUT2.LEDLeftSide = true;
            ledDOUT2.LEDOnOff = false;
            ledDOUT2.LinkedVar = null;
            ledDOUT2.Location = new Point(5, 44);
            ledDOUT2.Margin = new Padding(2, 3, 3, 2);
            ledDOUT2.Name = "ledDOUT2";
            ledDOUT2.Size = new Size(235, 20);
            ledDOUT2.TabIndex = 5;
            ledDOUT2.Translate = false;
            // ledIndexedPictureBox
            ledIndexedPictureBox.HelpInfo.Events.MouseDownEvent = true;
            ledIndexedPictureBox.Image = (Image)resources.GetObject("ledIndexedPictureBox.Image");
            ledIndexedPictureBox.Location = new Point(0, 0);
            ledIndexedPictureBox.Name = "ledIndexedPictureBox";
            ledIndexedPictureBox.Size = new Size(16, 16);
            ledIndexedPictureBox.TabIndex = 1;
            ledIndexedPictureBox.TabStop = false;
            // groupBoxOutputs
            groupBoxOutputs.ComponentsEnabled = true;
            groupBoxOutputs.Controls.Add(ledDOUT2);
            groupBoxOutputs.Controls.Add(ledDOUT1);
            groupBoxOutputs.Location = new Point(211, 0);
            groupBoxOutputs.Name = "groupBoxOutputs";
            groupBoxOutputs.Size = new Size(245, 216);
            groupBoxOutputs.TabIndex = 3;
            groupBoxOutputs.TabStop = false;
            groupBoxOutputs.Text = "Digitale Ausgänge";
            groupBoxOutputs.TranslationKey = null;
            // DigitalIoGeneralUserControl
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(groupBoxOutputs);
            Controls.Add(groupBoxInputs);
            Name = "DigitalIoGeneralUserControl";
            Size = new Size(460, 216);
            Controls.SetChildIndex(groupBoxInputs, 0);
            Controls.SetChildIndex(groupBoxOutputs, 0);
            ledDIN4.ResumeLayout(false);
            ((ISupportInitialize)ledPictureBoxDin4).EndInit();
            groupBoxInputs.ResumeLayout(false);
            ledDOUT1.ResumeLayout(false);
            ((ISupportInitialize)ledPictureBoxDout1).EndInit();
            ledDOUT2.ResumeLayout(false);
            ((ISupportInitialize)ledIndexedPictureBox).EndInit();
            groupBoxOutputs.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
