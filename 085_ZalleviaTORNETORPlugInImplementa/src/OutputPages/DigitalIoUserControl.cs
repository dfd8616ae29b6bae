/*
 * Shows the drive's digital inputs and outputs as three rows of LEDs in one group box: inputs
 * 0..7, inputs 8..13 and outputs 0..3. The constructor trims the bit counts the designer set.
 * InitSP gives each LED row a mapping adapter that picks its bits, and LinkOnlineAxisIndex binds
 * the rows to the first device's input and output variables. Both input rows read the same inputs
 * variable and differ only in their adapters. The analog input flag decides how many upper inputs
 * are shown, and a change handler keeps that in step until UnlinkOnlineAxisIndex removes it.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    public class DigitalIoUserControl : OnlineAxisUserControl
    {
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDigitalIO;
        private Zallevia.EditorSDK.Forms.Label labelDot2;
        private Zallevia.EditorSDK.Forms.Label labelDot1;
        private Zallevia.EditorSDK.Forms.Label labelBit3;
        private Zallevia.EditorSDK.Forms.Label labelBit4;
        private Zallevia.EditorSDK.Forms.Label labelDIN2;
        private Zallevia.EditorSDK.Forms.Label labelBit0;
        private Zallevia.EditorSDK.Forms.Label labelBit7;
        private LEDByteControl ledByteDOUT;
        private LEDByteControl ledByteDIN2;
        private LEDByteControl ledByteDIN1;
        private Zallevia.EditorSDK.Forms.Label labelDOUT;
        private Zallevia.EditorSDK.Forms.Label labelDIN1;

        // Required designer variable.
        private IContainer components = null;

        /// <summary>
        /// Overrides the designer defaults of eight square LEDs per row: the second input row
        /// starts at six bits, and the output row gets four round LEDs.
        /// </summary>
        public DigitalIoUserControl()
        {
            InitializeComponent();
            ledByteDIN2.NumberOfBits = 6;
            ledByteDOUT.NumberOfBits = 4;
            ledByteDOUT.LEDColor = LEDByteControl.LEDColors.Round;
        }

        protected override void InitSP()
        {
            // The base InitSP already calls LinkOnlineAxisIndex, so the value variables are bound
            // before the adapters below replace the designer's default adapters.
            base.InitSP();
            ledByteDIN1.MappingAdapter = new Inputs0To7LEDMappingAdapter();
            ledByteDIN2.MappingAdapter = new Inputs8To13LEDMappingAdapter();
            ledByteDOUT.MappingAdapter = new OuputsLEDMappingAdapter();

            groupBoxDigitalIO.TranslationKey = Translations.OutputPageOperateDigitals.ID;

            UpdateDigitalsInputVisibility();
        }

        protected override void LinkOnlineAxisIndex()
        {
            base.LinkOnlineAxisIndex();
            // Device index 0 is fixed here, and both input rows share the inputs variable, relying
            // on their adapters to show different bits of it.
            ledByteDIN1.ValueVar = Params.Drives.MultiDevice[0].Data.DigitalInputs.FullName;
            ledByteDIN2.ValueVar = Params.Drives.MultiDevice[0].Data.DigitalInputs.FullName;
            ledByteDOUT.ValueVar = Params.Drives.MultiDevice[0].Data.DigitalOutputs.FullName;

            // The handler added here is removed in UnlinkOnlineAxisIndex, which the base class
            // calls from CleanupSP.
            Params.Cmmx.Axis.Controller.Interface.Analog.Input.AnalogInputUsed.AsyncValueChanged += AnalogInputUsedAsyncValueChanged;
            UpdateDigitalsInputVisibility();
        }

        protected override void UnlinkOnlineAxisIndex()
        {
            base.UnlinkOnlineAxisIndex();
            Params.Cmmx.Axis.Controller.Interface.Analog.Input.AnalogInputUsed.AsyncValueChanged -= AnalogInputUsedAsyncValueChanged;
        }

        private void AnalogInputUsedAsyncValueChanged(object sender, EventArgs e)
        {
            UpdateDigitalsInputVisibility();
        }

        /// <summary>
        /// With the analog input in use, the second row shrinks to four LEDs labeled DIN 8..11;
        /// otherwise it shows six, labeled DIN 8..13. The text set here replaces the designer text,
        /// which ends in a colon.
        /// </summary>
        private void UpdateDigitalsInputVisibility()
        {
            if (Params.Cmmx.Axis.Controller.Interface.Analog.Input.AnalogInputUsed.Value)
            {
                ledByteDIN2.NumberOfBits = 4;
                labelDIN2.Text = "DIN 8..11";
            }
            else
            {
                ledByteDIN2.NumberOfBits = 6;
                labelDIN2.Text = "DIN 8..13";
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            components = new Container();
            DefaultLEDMappingAdapter defaultLEDMappingAdapter1 = new DefaultLEDMappingAdapter();
            DefaultLEDMappingAdapter defaultLEDMappingAdapter2 = new DefaultLEDMappingAdapter();
            DefaultLEDMappingAdapter defaultLEDMappingAdapter3 = new DefaultLEDMappingAdapter();
            this.groupBoxDigitalIO = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelDot2 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDot1 = new Zallevia.EditorSDK.Forms.Label();
            this.labelBit3 = new Zallevia.EditorSDK.Forms.Label();
            this.labelBit4 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDIN2 = new Zallevia.EditorSDK.Forms.Label();
            this.labelBit0 = new Zallevia.EditorSDK.Forms.Label();
            this.labelBit7 = new Zallevia.EditorSDK.Forms.Label();
            this.ledByteDOUT = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl();
            this.ledByteDIN2 = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl();
            this.ledByteDIN1 = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl();
            this.labelDOUT = new Zallevia.EditorSDK.Forms.Label();
            this.labelDIN1 = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxDigitalIO.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDigitalIO
            // 
            this.groupBoxDigitalIO.ComponentsEnabled = true;
            this.groupBoxDigitalIO.Controls.Add(this.labelDot2);
            this.groupBoxDigitalIO.Controls.Add(this.labelDot1);
            this.groupBoxDigitalIO.Controls.Add(this.labelBit3);
            this.groupBoxDigitalIO.Controls.Add(this.labelBit4);
            this.groupBoxDigitalIO.Controls.Add(this.labelDIN2);
            this.groupBoxDigitalIO.Controls.Add(this.labelBit0);
            this.groupBoxDigitalIO.Controls.Add(this.labelBit7);
            this.groupBoxDigitalIO.Controls.Add(this.ledByteDOUT);
            this.groupBoxDigitalIO.Controls.Add(this.ledByteDIN2);
            this.groupBoxDigitalIO.Controls.Add(this.ledByteDIN1);
            this.groupBoxDigitalIO.Controls.Add(this.labelDOUT);
            this.groupBoxDigitalIO.Controls.Add(this.labelDIN1);
            this.groupBoxDigitalIO.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDigitalIO.Name = "groupBoxDigitalIO";
            this.groupBoxDigitalIO.Size = new System.Drawing.Size(200, 216);
            this.groupBoxDigitalIO.TabIndex = 5;
            this.groupBoxDigitalIO.TabStop = false;
            this.groupBoxDigitalIO.Text = "groupBoxDigitalIO";
            this.groupBoxDigitalIO.TranslationKey = null;
            // 
            // labelDot2
            // 
            this.labelDot2.DisplayFormat.ReadOnly = false;
            this.labelDot2.Location = new System.Drawing.Point(152, 16);
            this.labelDot2.Name = "labelDot2";
            this.labelDot2.Size = new System.Drawing.Size(24, 16);
            this.labelDot2.TabIndex = 24;
            this.labelDot2.Text = "..";
            this.labelDot2.TextAlign = ContentAlignment.TopCenter;
            this.labelDot2.TextVarLink = null;
            this.labelDot2.Translate = false;
            // 
            // labelDot1
            // 
            this.labelDot1.DisplayFormat.ReadOnly = false;
            this.labelDot1.Location = new System.Drawing.Point(92, 16);
            this.labelDot1.Name = "labelDot1";
            this.labelDot1.Size = new System.Drawing.Size(24, 16);
            this.labelDot1.TabIndex = 23;
            this.labelDot1.Text = "..";
            this.labelDot1.TextAlign = ContentAlignment.TopCenter;
            this.labelDot1.TextVarLink = null;
            this.labelDot1.Translate = false;
            // 
            // labelBit3
            // 
            this.labelBit3.DisplayFormat.ReadOnly = false;
            this.labelBit3.Location = new System.Drawing.Point(136, 16);
            this.labelBit3.Name = "labelBit3";
            this.labelBit3.Size = new System.Drawing.Size(12, 16);
            this.labelBit3.TabIndex = 22;
            this.labelBit3.Text = "3";
            this.labelBit3.TextVarLink = null;
            this.labelBit3.Translate = false;
            // 
            // labelBit4
            // 
            this.labelBit4.DisplayFormat.ReadOnly = false;
            this.labelBit4.Location = new System.Drawing.Point(120, 16);
            this.labelBit4.Name = "labelBit4";
            this.labelBit4.Size = new System.Drawing.Size(12, 16);
            this.labelBit4.TabIndex = 21;
            this.labelBit4.Text = "4";
            this.labelBit4.TextVarLink = null;
            this.labelBit4.Translate = false;
            // 
            // labelDIN2
            // 
            this.labelDIN2.DisplayFormat.ReadOnly = false;
            this.labelDIN2.Location = new System.Drawing.Point(8, 52);
            this.labelDIN2.Name = "labelDIN2";
            this.labelDIN2.Size = new System.Drawing.Size(64, 16);
            this.labelDIN2.TabIndex = 16;
            this.labelDIN2.Text = "DIN 8..13:";
            this.labelDIN2.TextAlign = ContentAlignment.MiddleLeft;
            this.labelDIN2.TextVarLink = null;
            this.labelDIN2.Translate = false;
            // 
            // labelBit0
            // 
            this.labelBit0.DisplayFormat.ReadOnly = false;
            this.labelBit0.Location = new System.Drawing.Point(180, 16);
            this.labelBit0.Name = "labelBit0";
            this.labelBit0.Size = new System.Drawing.Size(12, 16);
            this.labelBit0.TabIndex = 15;
            this.labelBit0.Text = "0";
            this.labelBit0.TextVarLink = null;
            this.labelBit0.Translate = false;
            // 
            // labelBit7
            // 
            this.labelBit7.DisplayFormat.ReadOnly = false;
            this.labelBit7.Location = new System.Drawing.Point(76, 16);
            this.labelBit7.Name = "labelBit7";
            this.labelBit7.Size = new System.Drawing.Size(12, 16);
            this.labelBit7.TabIndex = 14;
            this.labelBit7.Text = "7";
            this.labelBit7.TextVarLink = null;
            this.labelBit7.Translate = false;
            // 
            // ledByteDOUT
            // 
            this.ledByteDOUT.Command = null;
            this.ledByteDOUT.LinkedVar = null;
            this.ledByteDOUT.LEDColor = LEDByteControl.LEDColors.Square;
            this.ledByteDOUT.Location = new System.Drawing.Point(76, 72);
            this.ledByteDOUT.MappingAdapter = defaultLEDMappingAdapter1;
            this.ledByteDOUT.Name = "ledByteDOUT";
            this.ledByteDOUT.NumberOfBits = 8;
            this.ledByteDOUT.Size = new System.Drawing.Size(116, 16);
            this.ledByteDOUT.TabIndex = 11;
            this.ledByteDOUT.ValueVar = null;
            // 
            // ledByteDIN2
            // 
            this.ledByteDIN2.Command = null;
            this.ledByteDIN2.LinkedVar = null;
            this.ledByteDIN2.LEDColor = LEDByteControl.LEDColors.Square;
            this.ledByteDIN2.Location = new System.Drawing.Point(76, 52);
            this.ledByteDIN2.MappingAdapter = defaultLEDMappingAdapter2;
            this.ledByteDIN2.Name = "ledByteDIN2";
            this.ledByteDIN2.NumberOfBits = 8;
            this.ledByteDIN2.Size = new System.Drawing.Size(116, 16);
            this.ledByteDIN2.TabIndex = 10;
            this.ledByteDIN2.ValueVar = null;
            // 
            // ledByteDIN1
            // 
            this.ledByteDIN1.Command = null;
            this.ledByteDIN1.LinkedVar = null;
            this.ledByteDIN1.LEDColor = LEDByteControl.LEDColors.Square;
            this.ledByteDIN1.Location = new System.Drawing.Point(76, 32);
            this.ledByteDIN1.MappingAdapter = defaultLEDMappingAdapter3;
            this.ledByteDIN1.Name = "ledByteDIN1";
            this.ledByteDIN1.NumberOfBits = 8;
            this.ledByteDIN1.Size = new System.Drawing.Size(116, 16);
            this.ledByteDIN1.TabIndex = 9;
            this.ledByteDIN1.ValueVar = null;
            // 
            // labelDOUT
            // 
            this.labelDOUT.DisplayFormat.ReadOnly = false;
            this.labelDOUT.Location = new System.Drawing.Point(8, 72);
            this.labelDOUT.Name = "labelDOUT";
            this.labelDOUT.Size = new System.Drawing.Size(64, 16);
            this.labelDOUT.TabIndex = 4;
            this.labelDOUT.Text = "DOUT 0..3:";
            this.labelDOUT.TextAlign = ContentAlignment.MiddleLeft;
            this.labelDOUT.TextVarLink = null;
            this.labelDOUT.Translate = false;
            // 
            // labelDIN1
            // 
            this.labelDIN1.DisplayFormat.ReadOnly = false;
            this.labelDIN1.Location = new System.Drawing.Point(8, 32);
            this.labelDIN1.Name = "labelDIN1";
            this.labelDIN1.Size = new System.Drawing.Size(64, 16);
            this.labelDIN1.TabIndex = 0;
            this.labelDIN1.Text = "DIN 0..7:";
            this.labelDIN1.TextAlign = ContentAlignment.MiddleLeft;
            this.labelDIN1.TextVarLink = null;
            this.labelDIN1.Translate = false;
            // 
            // DigitalIoUserControl
            // 
            this.Controls.Add(this.groupBoxDigitalIO);
            this.Name = "DigitalIoUserControl";
            this.Size = new System.Drawing.Size(209, 230);
            this.groupBoxDigitalIO.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
