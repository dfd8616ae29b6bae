/*
 * Shows a drive's digital inputs and outputs as LED indicators in one group box, with fourteen
 * input LEDs and four output LEDs. InitSP gives every LED a help bookmark and a label translation
 * key. It then subscribes to the value-changed events of the device's digital input and output
 * data and draws both sets once. After that, each event redraws only its own set by testing single
 * bits of the reported value. CleanupSP removes both subscriptions, so it must follow InitSP;
 * until it runs, the device data keeps a reference to this control.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System;
/* using of the project-specific name spaces */
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Devices;
using Zallevia.EditorSDK.EditorWindow;
using Zallevia.EditorSDK.Interfaces;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Translations;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
    public class DigitalsControl : CmmpAsUserControl
    {
        /// <summary>
        /// Created in InitializeComponent with the components container, so Dispose releases it
        /// together with that container.
        /// </summary>
        private ToolTipProvider toolTipProvider;

        public DigitalsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers the tooltip on the LED control and on each of its direct child controls, so
        /// hovering a child such as an inner picture box shows the same text. Grandchildren are not
        /// reached, and a control with no children gets only its own tooltip.
        /// </summary>
        private void SetToolTip(LEDStateControl ledControl, string translationKey)
        {
            toolTipProvider.SetToolTip(ledControl, translationKey);

            foreach (Control c in ledControl.Controls)
            {
                toolTipProvider.SetToolTip(c, translationKey);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container, and with it the tooltip provider, group box and picture boxes created
            // with it, is released only when disposing is true; the finalizer path skips it.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DigitalsControl));
            this.groupBoxDigitals = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.ledOut3 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledOut2 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledOut1 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledOut0 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIn11 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIn10 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIn9 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIn8 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIn7 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIn6 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIn5 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIn4 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIn3 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIn2 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIn1 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIn0 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.ledIn12 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledPictureBox1 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledIn13 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledPictureBox2 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox3 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.groupBoxDigitals.SuspendLayout();
            this.ledIn12.SuspendLayout();
            this.ledIn13.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDigitals
            // 
            this.groupBoxDigitals.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxDigitals.ComponentsEnabled = true;
            this.groupBoxDigitals.Controls.Add(this.ledIn13);
            this.groupBoxDigitals.Controls.Add(this.ledIn12);
            this.groupBoxDigitals.Controls.Add(this.ledOut3);
            this.groupBoxDigitals.Controls.Add(this.ledOut2);
            this.groupBoxDigitals.Controls.Add(this.ledOut1);
            this.groupBoxDigitals.Controls.Add(this.ledOut0);
            this.groupBoxDigitals.Controls.Add(this.ledIn11);
            this.groupBoxDigitals.Controls.Add(this.ledIn10);
            this.groupBoxDigitals.Controls.Add(this.ledIn9);
            this.groupBoxDigitals.Controls.Add(this.ledIn8);
            this.groupBoxDigitals.Controls.Add(this.ledIn7);
            this.groupBoxDigitals.Controls.Add(this.ledIn6);
            this.groupBoxDigitals.Controls.Add(this.ledIn5);
            this.groupBoxDigitals.Controls.Add(this.ledIn4);
            this.groupBoxDigitals.Controls.Add(this.ledIn3);
            this.groupBoxDigitals.Controls.Add(this.ledIn2);
            this.groupBoxDigitals.Controls.Add(this.ledIn1);
            this.groupBoxDigitals.Controls.Add(this.ledIn0);
            this.groupBoxDigitals.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDigitals.Name = "groupBoxDigitals";
            this.groupBoxDigitals.Size = new System.Drawing.Size(200, 208);
            this.groupBoxDigitals.TabIndex = 0;
            this.groupBoxDigitals.TabStop = false;
            this.groupBoxDigitals.Text = "groupBoxDigitals";
            // 
            // ledOut3
            // 
            this.ledOut3.LabelText = "ledOut3";
            this.ledOut3.LabelWidth = 32;
            this.ledOut3.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Orange;
            this.ledOut3.LEDLeftSide = true;
            this.ledOut3.LEDOnOff = false;
            this.ledOut3.LinkedVar = null;
            this.ledOut3.Location = new System.Drawing.Point(140, 88);
            this.ledOut3.Name = "ledOut3";
            this.ledOut3.Size = new System.Drawing.Size(52, 20);
            this.ledOut3.TabIndex = 17;
            // 
            // ledOut2
            // 
            this.ledOut2.LabelText = "ledOut2";
            this.ledOut2.LabelWidth = 32;
            this.ledOut2.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Orange;
            this.ledOut2.LEDLeftSide = true;
            this.ledOut2.LEDOnOff = false;
            this.ledOut2.LinkedVar = null;
            this.ledOut2.Location = new System.Drawing.Point(140, 64);
            this.ledOut2.Name = "ledOut2";
            this.ledOut2.Size = new System.Drawing.Size(52, 20);
            this.ledOut2.TabIndex = 16;
            // 
            // ledOut1
            // 
            this.ledOut1.LabelText = "ledOut1";
            this.ledOut1.LabelWidth = 32;
            this.ledOut1.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Orange;
            this.ledOut1.LEDLeftSide = true;
            this.ledOut1.LEDOnOff = false;
            this.ledOut1.LinkedVar = null;
            this.ledOut1.Location = new System.Drawing.Point(140, 40);
            this.ledOut1.Name = "ledOut1";
            this.ledOut1.Size = new System.Drawing.Size(52, 20);
            this.ledOut1.TabIndex = 15;
            // 
            // ledOut0
            // 
            this.ledOut0.LabelText = "ledOut0";
            this.ledOut0.LabelWidth = 32;
            this.ledOut0.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Orange;
            this.ledOut0.LEDLeftSide = true;
            this.ledOut0.LEDOnOff = false;
            this.ledOut0.LinkedVar = null;
            this.ledOut0.Location = new System.Drawing.Point(140, 16);
            this.ledOut0.Name = "ledOut0";
            this.ledOut0.Size = new System.Drawing.Size(52, 20);
            this.ledOut0.TabIndex = 14;
            // 
            // ledIn11
            // 
            this.ledIn11.LabelText = "ledIn11";
            this.ledIn11.LabelWidth = 32;
            this.ledIn11.LEDLeftSide = true;
            this.ledIn11.LEDOnOff = false;
            this.ledIn11.LinkedVar = null;
            this.ledIn11.Location = new System.Drawing.Point(76, 88);
            this.ledIn11.Name = "ledIn11";
            this.ledIn11.Size = new System.Drawing.Size(52, 20);
            this.ledIn11.TabIndex = 11;
            // 
            // ledIn10
            // 
            this.ledIn10.LabelText = "ledIn10";
            this.ledIn10.LabelWidth = 32;
            this.ledIn10.LEDLeftSide = true;
            this.ledIn10.LEDOnOff = false;
            this.ledIn10.LinkedVar = null;
            this.ledIn10.Location = new System.Drawing.Point(76, 64);
            this.ledIn10.Name = "ledIn10";
            this.ledIn10.Size = new System.Drawing.Size(52, 20);
            this.ledIn10.TabIndex = 10;
            // 
            // ledIn9
            // 
            this.ledIn9.LabelText = "ledIn9";
            this.ledIn9.LabelWidth = 32;
            this.ledIn9.LEDLeftSide = true;
            this.ledIn9.LEDOnOff = false;
            this.ledIn9.LinkedVar = null;
            this.ledIn9.Location = new System.Drawing.Point(76, 40);
            this.ledIn9.Name = "ledIn9";
            this.ledIn9.Size = new System.Drawing.Size(52, 20);
            this.ledIn9.TabIndex = 9;
            // 
            // ledIn8
            // 
            this.ledIn8.LabelText = "ledIn8";
            this.ledIn8.LabelWidth = 32;
            this.ledIn8.LEDLeftSide = true;
            this.ledIn8.LEDOnOff = false;
            this.ledIn8.LinkedVar = null;
            this.ledIn8.Location = new System.Drawing.Point(76, 16);
            this.ledIn8.Name = "ledIn8";
            this.ledIn8.Size = new System.Drawing.Size(52, 20);
            this.ledIn8.TabIndex = 8;
            // 
            // ledIn7
            // 
            this.ledIn7.LabelText = "ledIn7";
            this.ledIn7.LabelWidth = 32;
            this.ledIn7.LEDLeftSide = true;
            this.ledIn7.LEDOnOff = false;
            this.ledIn7.LinkedVar = null;
            this.ledIn7.Location = new System.Drawing.Point(12, 184);
            this.ledIn7.Name = "ledIn7";
            this.ledIn7.Size = new System.Drawing.Size(52, 20);
            this.ledIn7.TabIndex = 7;
            // 
            // ledIn6
            // 
            this.ledIn6.LabelText = "ledIn6";
            this.ledIn6.LabelWidth = 32;
            this.ledIn6.LEDLeftSide = true;
            this.ledIn6.LEDOnOff = false;
            this.ledIn6.LinkedVar = null;
            this.ledIn6.Location = new System.Drawing.Point(12, 160);
            this.ledIn6.Name = "ledIn6";
            this.ledIn6.Size = new System.Drawing.Size(52, 20);
            this.ledIn6.TabIndex = 6;
            // 
            // ledIn5
            // 
            this.ledIn5.LabelText = "ledIn5";
            this.ledIn5.LabelWidth = 32;
            this.ledIn5.LEDLeftSide = true;
            this.ledIn5.LEDOnOff = false;
            this.ledIn5.LinkedVar = null;
            this.ledIn5.Location = new System.Drawing.Point(12, 136);
            this.ledIn5.Name = "ledIn5";
            this.ledIn5.Size = new System.Drawing.Size(52, 20);
            this.ledIn5.TabIndex = 5;
            // 
            // ledIn4
            // 
            this.ledIn4.LabelText = "ledIn4";
            this.ledIn4.LabelWidth = 32;
            this.ledIn4.LEDLeftSide = true;
            this.ledIn4.LEDOnOff = false;
            this.ledIn4.LinkedVar = null;
            this.ledIn4.Location = new System.Drawing.Point(12, 112);
            this.ledIn4.Name = "ledIn4";
            this.ledIn4.Size = new System.Drawing.Size(52, 20);
            this.ledIn4.TabIndex = 4;
            // 
            // ledIn3
            // 
            this.ledIn3.LabelText = "ledIn3";
            this.ledIn3.LabelWidth = 32;
            this.ledIn3.LEDLeftSide = true;
            this.ledIn3.LEDOnOff = false;
            this.ledIn3.LinkedVar = null;
            this.ledIn3.Location = new System.Drawing.Point(12, 88);
            this.ledIn3.Name = "ledIn3";
            this.ledIn3.Size = new System.Drawing.Size(52, 20);
            this.ledIn3.TabIndex = 3;
            // 
            // ledIn2
            // 
            this.ledIn2.LabelText = "ledIn2";
            this.ledIn2.LabelWidth = 32;
            this.ledIn2.LEDLeftSide = true;
            this.ledIn2.LEDOnOff = false;
            this.ledIn2.LinkedVar = null;
            this.ledIn2.Location = new System.Drawing.Point(12, 64);
            this.ledIn2.Name = "ledIn2";
            this.ledIn2.Size = new System.Drawing.Size(52, 20);
            this.ledIn2.TabIndex = 2;
            // 
            // ledIn1
            // 
            this.ledIn1.LabelText = "ledIn1";
            this.ledIn1.LabelWidth = 32;
            this.ledIn1.LEDLeftSide = true;
            this.ledIn1.LEDOnOff = false;
            this.ledIn1.LinkedVar = null;
            this.ledIn1.Location = new System.Drawing.Point(12, 40);
            this.ledIn1.Name = "ledIn1";
            this.ledIn1.Size = new System.Drawing.Size(52, 20);
            this.ledIn1.TabIndex = 1;
            // 
            // ledIn0
            // 
            this.ledIn0.LabelText = "ledIn0";
            this.ledIn0.LabelWidth = 32;
            this.ledIn0.LEDLeftSide = true;
            this.ledIn0.LEDOnOff = false;
            this.ledIn0.LinkedVar = null;
            this.ledIn0.Location = new System.Drawing.Point(12, 16);
            this.ledIn0.Name = "ledIn0";
            this.ledIn0.Size = new System.Drawing.Size(52, 20);
            this.ledIn0.TabIndex = 0;
            // 
            // ledIn12
            // 
            this.ledIn12.Controls.Add(this.ledPictureBox1);
            this.ledIn12.LabelText = "ledIn12";
            this.ledIn12.LabelWidth = 32;
            this.ledIn12.LEDLeftSide = true;
            this.ledIn12.LEDOnOff = false;
            this.ledIn12.LinkedVar = null;
            this.ledIn12.Location = new System.Drawing.Point(76, 112);
            this.ledIn12.Name = "ledIn12";
            this.ledIn12.Size = new System.Drawing.Size(52, 20);
            this.ledIn12.TabIndex = 18;
            // 
            // ledPictureBox1
            // 
            this.ledPictureBox1.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox1.Image")));
            this.ledPictureBox1.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox1.Name = "ledPictureBox1";
            this.ledPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox1.TabIndex = 1;
            this.ledPictureBox1.TabStop = false;
            // 
            // ledIn13
            // 
            this.ledIn13.Controls.Add(this.ledPictureBox2);
            this.ledIn13.Controls.Add(this.ledPictureBox3);
            this.ledIn13.LabelText = "ledIn13";
            this.ledIn13.LabelWidth = 32;
            this.ledIn13.LEDLeftSide = true;
            this.ledIn13.LEDOnOff = false;
            this.ledIn13.LinkedVar = null;
            this.ledIn13.Location = new System.Drawing.Point(76, 136);
            this.ledIn13.Name = "ledIn13";
            this.ledIn13.Size = new System.Drawing.Size(52, 20);
            this.ledIn13.TabIndex = 19;
            // 
            // ledPictureBox2
            // 
            this.ledPictureBox2.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox2.Image")));
            this.ledPictureBox2.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox2.Name = "ledPictureBox2";
            this.ledPictureBox2.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox2.TabIndex = 1;
            this.ledPictureBox2.TabStop = false;
            // 
            // ledPictureBox3
            // 
            this.ledPictureBox3.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox3.Image")));
            this.ledPictureBox3.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox3.Name = "ledPictureBox3";
            this.ledPictureBox3.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox3.TabIndex = 1;
            this.ledPictureBox3.TabStop = false;
            //
            // DigitalsControl
            //
            this.Controls.Add(this.groupBoxDigitals);
            this.Name = "DigitalsControl";
            this.Size = new System.Drawing.Size(200, 208);
            this.groupBoxDigitals.ResumeLayout(false);
            this.ledIn12.ResumeLayout(false);
            this.ledIn13.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn0;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn1;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn2;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn3;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn4;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn5;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn6;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn7;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn8;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn9;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn11;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn10;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledOut2;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledOut1;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledOut0;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledOut3;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDigitals;
        /// <summary>
        /// ledIn12 and ledIn13 each host picture boxes as child controls, which is why they alone
        /// also get SuspendLayout and ResumeLayout in InitializeComponent.
        /// </summary>
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn12;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox1;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledIn13;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox2;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox3;
        /// <summary>
        /// Stays null until InitializeComponent runs, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region SP (Special change handling and synchronisation)

        /// <summary>
        /// Base initialisation
        /// </summary>
        protected override void InitSP()
        {
            // The help bookmark of each LED is set to the same translation key that is assigned
            // to its label below.
            ledIn0.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI00.ID;
            ledIn1.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI01.ID;
            ledIn2.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI02.ID;
            ledIn3.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI03.ID;
            ledIn4.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI04.ID;
            ledIn5.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI05.ID;
            ledIn6.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI06.ID;
            ledIn7.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI07.ID;
            ledIn8.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI08.ID;
            ledIn9.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI09.ID;
            ledIn11.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI11.ID;
            ledIn10.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI10.ID;
            ledOut2.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsO02.ID;
            ledOut1.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsO01.ID;
            ledOut0.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsO00.ID;
            ledOut3.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsO03.ID;
            ledIn12.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI12.ID;
            ledIn13.HelpInfo.Bookmark = Translations.OutputPageOperateDigitalsI13.ID;
            

            // The base initialisation runs between the bookmark assignment and the key assignment.
            base.InitSP();


            // Keys are assigned once here. Changing or removing one changes the label text only;
            // the matching bookmark above must be changed with it.
            ledIn0.LabelTranslationKey = Translations.OutputPageOperateDigitalsI00.ID;
            ledIn1.LabelTranslationKey = Translations.OutputPageOperateDigitalsI01.ID;
            ledIn2.LabelTranslationKey = Translations.OutputPageOperateDigitalsI02.ID;
            ledIn3.LabelTranslationKey = Translations.OutputPageOperateDigitalsI03.ID;
            ledIn4.LabelTranslationKey = Translations.OutputPageOperateDigitalsI04.ID;
            ledIn5.LabelTranslationKey = Translations.OutputPageOperateDigitalsI05.ID;
            ledIn6.LabelTranslationKey = Translations.OutputPageOperateDigitalsI06.ID;
            ledIn7.LabelTranslationKey = Translations.OutputPageOperateDigitalsI07.ID;
            ledIn8.LabelTranslationKey = Translations.OutputPageOperateDigitalsI08.ID;
            ledIn9.LabelTranslationKey = Translations.OutputPageOperateDigitalsI09.ID;
            ledIn11.LabelTranslationKey = Translations.OutputPageOperateDigitalsI11.ID;
            ledIn10.LabelTranslationKey = Translations.OutputPageOperateDigitalsI10.ID;
            ledOut2.LabelTranslationKey = Translations.OutputPageOperateDigitalsO02.ID;
            ledOut1.LabelTranslationKey = Translations.OutputPageOperateDigitalsO01.ID;
            ledOut0.LabelTranslationKey = Translations.OutputPageOperateDigitalsO00.ID;
            ledOut3.LabelTranslationKey = Translations.OutputPageOperateDigitalsO03.ID;
            // The group box caption also comes from a translation key, but it gets no help
            // bookmark in the list above.
            groupBoxDigitals.TranslationKey = Translations.OutputPageOperateDigitals.ID;
            ledIn12.LabelTranslationKey = Translations.OutputPageOperateDigitalsI12.ID;
            ledIn13.LabelTranslationKey = Translations.OutputPageOperateDigitalsI13.ID;

            // The LEDs are read once here and then change when the device reports a new value.
            Params.Drives.Device.Data.DigitalInputs.ValueChanged += new System.EventHandler(DigitalInputs_ValueChanged);
            Params.Drives.Device.Data.DigitalOutputs.ValueChanged += new System.EventHandler(DigitalOutputs_ValueChanged);
            UpdateDigitalsInput();
            UpdateDigitalsOutput();
        }

        protected override void CleanupSP()
        {
            // New delegates are built here, but delegates with the same target and method compare
            // equal, so these lines remove exactly the handlers added in InitSP. If InitSP never
            // ran, the removal does nothing.
            Params.Drives.Device.Data.DigitalInputs.ValueChanged -= new System.EventHandler(DigitalInputs_ValueChanged);
            Params.Drives.Device.Data.DigitalOutputs.ValueChanged -= new System.EventHandler(DigitalOutputs_ValueChanged);
            base.CleanupSP();
        }


        /// <summary>
        /// Each handler redraws only its own LED set and ignores the sender and the event
        /// arguments.
        /// </summary>
        private void DigitalOutputs_ValueChanged(object sender, EventArgs e)
        {
            UpdateDigitalsOutput();
        }

        private void DigitalInputs_ValueChanged(object sender, EventArgs e)
        {
            UpdateDigitalsInput();
        }

        /// <summary>
        /// Output bit n drives ledOut n for bits 0 to 3, and higher bits are ignored. For example,
        /// value 10 (binary 1010) turns ledOut1 and ledOut3 on and ledOut0 and ledOut2 off.
        /// </summary>
        private void UpdateDigitalsOutput()
        {
            long val = Params.Drives.Device.Data.DigitalOutputs.Value;

            // 1 << n is computed as an int and widened to long for the AND. The result is greater
            // than zero exactly when that one bit is set in val.
            ledOut0.LEDOnOff = ((val & (1 << 0)) > 0);
            ledOut1.LEDOnOff = ((val & (1 << 1)) > 0);
            ledOut2.LEDOnOff = ((val & (1 << 2)) > 0);
            ledOut3.LEDOnOff = ((val & (1 << 3)) > 0);
        }

        /// <summary>
        /// Input LEDs do not follow the bit numbers directly: ledIn k reads bit k+1 for k from 0 to
        /// 11, so bit 0 is not shown. ledIn12 and ledIn13 read bits 21 and 22, and bits 13 to 20
        /// are not shown either. For example, value 6 (bits 1 and 2) lights ledIn0 and ledIn1 only.
        /// </summary>
        private void UpdateDigitalsInput()
        {
            long val = Params.Drives.Device.Data.DigitalInputs.Value;

            ledIn0.LEDOnOff  = ((val & (1 << 1)) > 0);
            ledIn1.LEDOnOff  = ((val & (1 << 2)) > 0);
            ledIn2.LEDOnOff  = ((val & (1 << 3)) > 0);
            ledIn3.LEDOnOff  = ((val & (1 << 4)) > 0);
            ledIn4.LEDOnOff  = ((val & (1 << 5)) > 0);
            ledIn5.LEDOnOff  = ((val & (1 << 6)) > 0);
            ledIn6.LEDOnOff  = ((val & (1 << 7)) > 0);
            ledIn7.LEDOnOff  = ((val & (1 << 8)) > 0);
            ledIn8.LEDOnOff  = ((val & (1 << 9)) > 0);
            ledIn9.LEDOnOff  = ((val & (1 << 10)) > 0);
            // ledIn10 reads bit 11 and ledIn11 reads bit 12, following the k+1 rule even though
            // their field declarations are listed in swapped order.
            ledIn10.LEDOnOff = ((val & (1 << 11)) > 0);
            ledIn11.LEDOnOff = ((val & (1 << 12)) > 0);
            // For example, value 0x200000 (bit 21 only) lights ledIn12 and turns every other input
            // LED off, since each assignment writes both the on and the off state.
            ledIn12.LEDOnOff = ((val & (1 << 21)) > 0);
            ledIn13.LEDOnOff = ((val & (1 << 22)) > 0);
        }

        #endregion

    }
}
