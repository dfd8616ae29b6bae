using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
  partial class OutputPageOperate
  {

    #region Component Designer generated code

    private System.ComponentModel.IContainer components = null;

    private Zallevia.EditorSDK.Forms.GroupBox groupBoxDigitalIO;
    private Zallevia.EditorSDK.Forms.Label labelDIN1;
    private Zallevia.EditorSDK.Forms.Label labelDOUT;
    private TORNETOR.PlugInBase.Drives.Forms.LEDByteControl ledByteDIN1;
    private Zallevia.EditorSDK.Forms.Label labelDOUT_O2;
    private Zallevia.EditorSDK.Forms.Label labelDIN_O2;
    private Zallevia.EditorSDK.Forms.Label labelDIN2;
    private Zallevia.EditorSDK.Forms.Label labelBit0;
    private Zallevia.EditorSDK.Forms.Label labelBit7;
    private Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl ledByteDOUT_O1;
    private Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl ledByteDIN_O1;
    private Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl ledByteDOUT;
    private Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl ledByteDIN2;
    private Zallevia.EditorSDK.Forms.Label labelDOUT_O1;
    private Zallevia.EditorSDK.Forms.Label labelDIN_O1;
    #endregion

    private Zallevia.EditorSDK.Forms.Label labelDot2;
    private Zallevia.EditorSDK.Forms.Label labelDot1;
    private Zallevia.EditorSDK.Forms.Label labelBit3;
    private Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl ledByteDOUT_O2;
    private Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl ledByteDIN_O2;
    private Zallevia.EditorSDK.Forms.Label labelBit4;
    private DockableOperateControl dockableOperateControl;

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

  #region initialize

    private void InitializeComponent()
    {
      // -- create controls
      //
      this.components = new System.ComponentModel.Container();
      #region variable declarations for controls

      this.groupBoxDigitalIO = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.labelDIN1 = new Zallevia.EditorSDK.Forms.Label();
      this.labelDIN2 = new Zallevia.EditorSDK.Forms.Label();
      this.labelDOUT = new Zallevia.EditorSDK.Forms.Label();
      this.labelDIN_O1 = new Zallevia.EditorSDK.Forms.Label();
      this.labelDOUT_O1 = new Zallevia.EditorSDK.Forms.Label();
      this.labelDIN_O2 = new Zallevia.EditorSDK.Forms.Label();
      this.labelDOUT_O2 = new Zallevia.EditorSDK.Forms.Label();
      this.labelBit0 = new Zallevia.EditorSDK.Forms.Label();
      this.labelDot1 = new Zallevia.EditorSDK.Forms.Label();
      this.labelBit3 = new Zallevia.EditorSDK.Forms.Label();
      this.labelBit4 = new Zallevia.EditorSDK.Forms.Label();
      this.labelDot2 = new Zallevia.EditorSDK.Forms.Label();
      this.labelBit7 = new Zallevia.EditorSDK.Forms.Label();
      this.ledByteDOUT_O2 = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl();
      this.ledByteDIN_O2 = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl();
      this.ledByteDOUT_O1 = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl();
      this.ledByteDIN_O1 = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl();
      this.ledByteDOUT = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl();
      this.ledByteDIN2 = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl();
      this.ledByteDIN1 = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl();
      this.deviceStateControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.DeviceStateControl();
      this.dockableOperateControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.DockableOperateControl();
      #endregion

      #region create MappingAdapters

      // mapping adapters for the 'LEDs'
      DefaultLEDMappingAdapter colorsDIN2 = new DefaultLEDMappingAdapter();
      DefaultLEDMappingAdapter colorsDOUT_O2 = new DefaultLEDMappingAdapter();
      DefaultLEDMappingAdapter colorsDIN_O2 = new DefaultLEDMappingAdapter();
      DefaultLEDMappingAdapter colorsDOUT_O1 = new DefaultLEDMappingAdapter();
      DefaultLEDMappingAdapter colorsDIN_O1 = new DefaultLEDMappingAdapter();
      DefaultLEDMappingAdapter colorsDOUT = new DefaultLEDMappingAdapter();
      DefaultLEDMappingAdapter colorsDIN1 = new DefaultLEDMappingAdapter();

      #endregion

      #region suspend controls layout

      this.groupBoxDigitalIO.SuspendLayout();
      this.SuspendLayout();

      #endregion

      //
      // init groupBoxDigitalIO
      //
      this.groupBoxDigitalIO.ComponentsEnabled = true;
      this.groupBoxDigitalIO.Controls.Add(this.labelDot2);
      this.groupBoxDigitalIO.Controls.Add(this.labelDot1);
      this.groupBoxDigitalIO.Controls.Add(this.labelBit3);
      this.groupBoxDigitalIO.Controls.Add(this.labelBit4);
      this.groupBoxDigitalIO.Controls.Add(this.ledByteDOUT_O2);
      this.groupBoxDigitalIO.Controls.Add(this.ledByteDIN_O2);
      this.groupBoxDigitalIO.Controls.Add(this.labelDOUT_O2);
      this.groupBoxDigitalIO.Controls.Add(this.labelDIN_O2);
      this.groupBoxDigitalIO.Controls.Add(this.labelDIN2);
      this.groupBoxDigitalIO.Controls.Add(this.labelBit0);
      this.groupBoxDigitalIO.Controls.Add(this.labelBit7);
      this.groupBoxDigitalIO.Controls.Add(this.ledByteDOUT_O1);
      this.groupBoxDigitalIO.Controls.Add(this.ledByteDIN_O1);
      this.groupBoxDigitalIO.Controls.Add(this.ledByteDOUT);
      this.groupBoxDigitalIO.Controls.Add(this.ledByteDIN2);
      this.groupBoxDigitalIO.Controls.Add(this.ledByteDIN1);
      this.groupBoxDigitalIO.Controls.Add(this.labelDOUT_O1);
      this.groupBoxDigitalIO.Controls.Add(this.labelDIN_O1);
      this.groupBoxDigitalIO.Controls.Add(this.labelDOUT);
      this.groupBoxDigitalIO.Controls.Add(this.labelDIN1);
      this.groupBoxDigitalIO.Location = new System.Drawing.Point(816, 0);
      this.groupBoxDigitalIO.Name = "groupBoxDigitalIO";
      this.groupBoxDigitalIO.Size = new System.Drawing.Size(200, 216);
      this.groupBoxDigitalIO.TabIndex = 3;
      this.groupBoxDigitalIO.TabStop = false;
      this.groupBoxDigitalIO.Text = "groupBoxDigitalIO";
      //
      // labelDot2
      //
      this.labelDot2.Location = new System.Drawing.Point(152, 16);
      this.labelDot2.Name = "labelDot2";
      this.labelDot2.Size = new System.Drawing.Size(24, 16);
      this.labelDot2.TabIndex = 24;
      this.labelDot2.Text = "..";
      this.labelDot2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.labelDot2.TextVarLink = null;
      this.labelDot2.Translate = false;
      //
      // labelDot1
      //
      this.labelDot1.Location = new System.Drawing.Point(92, 16);
      this.labelDot1.Name = "labelDot1";
      this.labelDot1.Size = new System.Drawing.Size(24, 16);
      this.labelDot1.TabIndex = 23;
      this.labelDot1.Text = "..";
      this.labelDot1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.labelDot1.TextVarLink = null;
      this.labelDot1.Translate = false;
      //
      // labelBit3
      //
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
      this.labelBit4.Location = new System.Drawing.Point(120, 16);
      this.labelBit4.Name = "labelBit4";
      this.labelBit4.Size = new System.Drawing.Size(12, 16);
      this.labelBit4.TabIndex = 21;
      this.labelBit4.Text = "4";
      this.labelBit4.TextVarLink = null;
      this.labelBit4.Translate = false;
      // 
      // ledByteDOUT_O2
      // 
      this.ledByteDOUT_O2.Command = null;
      this.ledByteDOUT_O2.LEDColor = Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl.LEDColors.RedLEDOn;
      this.ledByteDOUT_O2.LinkedVar = null;
      this.ledByteDOUT_O2.Location = new System.Drawing.Point(76, 168);
      this.ledByteDOUT_O2.MappingAdapter = colorsDOUT_O2;
      this.ledByteDOUT_O2.Name = "ledByteDOUT_O2";
      this.ledByteDOUT_O2.NumberOfBits = 8;
      this.ledByteDOUT_O2.Size = new System.Drawing.Size(116, 16);
      this.ledByteDOUT_O2.TabIndex = 20;
      this.ledByteDOUT_O2.ValueVar = null;
      // 
      // ledByteDIN_O2
      // 
      this.ledByteDIN_O2.Command = null;
      this.ledByteDIN_O2.LEDColor = Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl.LEDColors.RedLEDOn;
      this.ledByteDIN_O2.LinkedVar = null;
      this.ledByteDIN_O2.Location = new System.Drawing.Point(76, 148);
      this.ledByteDIN_O2.MappingAdapter = colorsDIN_O2;
      this.ledByteDIN_O2.Name = "ledByteDIN_O2";
      this.ledByteDIN_O2.NumberOfBits = 8;
      this.ledByteDIN_O2.Size = new System.Drawing.Size(116, 16);
      this.ledByteDIN_O2.TabIndex = 19;
      this.ledByteDIN_O2.ValueVar = null;
      //
      // labelDOUT_O2
      //
      this.labelDOUT_O2.Location = new System.Drawing.Point(8, 168);
      this.labelDOUT_O2.Name = "labelDOUT_O2";
      this.labelDOUT_O2.Size = new System.Drawing.Size(64, 16);
      this.labelDOUT_O2.TabIndex = 18;
      this.labelDOUT_O2.Text = "DOUT_02:";
      this.labelDOUT_O2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelDOUT_O2.TextVarLink = null;
      this.labelDOUT_O2.Translate = false;
      //
      // labelDIN_O2
      //
      this.labelDIN_O2.Location = new System.Drawing.Point(8, 148);
      this.labelDIN_O2.Name = "labelDIN_O2";
      this.labelDIN_O2.Size = new System.Drawing.Size(64, 16);
      this.labelDIN_O2.TabIndex = 17;
      this.labelDIN_O2.Text = "DIN_02:";
      this.labelDIN_O2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelDIN_O2.TextVarLink = null;
      this.labelDIN_O2.Translate = false;
      //
      // labelDIN2
      //
      this.labelDIN2.Location = new System.Drawing.Point(8, 52);
      this.labelDIN2.Name = "labelDIN2";
      this.labelDIN2.Size = new System.Drawing.Size(64, 16);
      this.labelDIN2.TabIndex = 16;
      this.labelDIN2.Text = "DIN 8..13:";
      this.labelDIN2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelDIN2.TextVarLink = null;
      this.labelDIN2.Translate = false;
      //
      // labelBit0
      //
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
      this.labelBit7.Location = new System.Drawing.Point(76, 16);
      this.labelBit7.Name = "labelBit7";
      this.labelBit7.Size = new System.Drawing.Size(12, 16);
      this.labelBit7.TabIndex = 14;
      this.labelBit7.Text = "7";
      this.labelBit7.TextVarLink = null;
      this.labelBit7.Translate = false;
      // 
      // ledByteDOUT_O1
      // 
      this.ledByteDOUT_O1.Command = null;
      this.ledByteDOUT_O1.LEDColor = Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl.LEDColors.RedLEDOn;
      this.ledByteDOUT_O1.LinkedVar = null;
      this.ledByteDOUT_O1.Location = new System.Drawing.Point(76, 120);
      this.ledByteDOUT_O1.MappingAdapter = colorsDOUT_O1;
      this.ledByteDOUT_O1.Name = "ledByteDOUT_O1";
      this.ledByteDOUT_O1.NumberOfBits = 8;
      this.ledByteDOUT_O1.Size = new System.Drawing.Size(116, 16);
      this.ledByteDOUT_O1.TabIndex = 13;
      this.ledByteDOUT_O1.ValueVar = null;
      // 
      // ledByteDIN_O1
      // 
      this.ledByteDIN_O1.Command = null;
      this.ledByteDIN_O1.LEDColor = Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl.LEDColors.RedLEDOn;
      this.ledByteDIN_O1.LinkedVar = null;
      this.ledByteDIN_O1.Location = new System.Drawing.Point(76, 100);
      this.ledByteDIN_O1.MappingAdapter = colorsDIN_O1;
      this.ledByteDIN_O1.Name = "ledByteDIN_O1";
      this.ledByteDIN_O1.NumberOfBits = 8;
      this.ledByteDIN_O1.Size = new System.Drawing.Size(116, 16);
      this.ledByteDIN_O1.TabIndex = 12;
      this.ledByteDIN_O1.ValueVar = null;
      // 
      // ledByteDOUT
      // 
      this.ledByteDOUT.Command = null;
      this.ledByteDOUT.LEDColor = Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl.LEDColors.RedLEDOn;
      this.ledByteDOUT.LinkedVar = null;
      this.ledByteDOUT.Location = new System.Drawing.Point(76, 72);
      this.ledByteDOUT.MappingAdapter = colorsDOUT;
      this.ledByteDOUT.Name = "ledByteDOUT";
      this.ledByteDOUT.NumberOfBits = 8;
      this.ledByteDOUT.Size = new System.Drawing.Size(116, 16);
      this.ledByteDOUT.TabIndex = 11;
      this.ledByteDOUT.ValueVar = null;
      // 
      // ledByteDIN2
      // 
      this.ledByteDIN2.Command = null;
      this.ledByteDIN2.LEDColor = Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl.LEDColors.RedLEDOn;
      this.ledByteDIN2.LinkedVar = null;
      this.ledByteDIN2.Location = new System.Drawing.Point(76, 52);
      this.ledByteDIN2.MappingAdapter = colorsDIN2;
      this.ledByteDIN2.Name = "ledByteDIN2";
      this.ledByteDIN2.NumberOfBits = 8;
      this.ledByteDIN2.Size = new System.Drawing.Size(116, 16);
      this.ledByteDIN2.TabIndex = 10;
      this.ledByteDIN2.ValueVar = null;
      // 
      // ledByteDIN1
      // 
      this.ledByteDIN1.Command = null;
      this.ledByteDIN1.LEDColor = Zallevia.TORNETOR.PlugInBase.Drives.Forms.LEDByteControl.LEDColors.RedLEDOn;
      this.ledByteDIN1.LinkedVar = null;
      this.ledByteDIN1.Location = new System.Drawing.Point(76, 32);
      this.ledByteDIN1.MappingAdapter = colorsDIN1;
      this.ledByteDIN1.Name = "ledByteDIN1";
      this.ledByteDIN1.NumberOfBits = 8;
      this.ledByteDIN1.Size = new System.Drawing.Size(116, 16);
      this.ledByteDIN1.TabIndex = 9;
      this.ledByteDIN1.ValueVar = null;
      //
      // labelDOUT_O1
      //
      this.labelDOUT_O1.Location = new System.Drawing.Point(8, 120);
      this.labelDOUT_O1.Name = "labelDOUT_O1";
      this.labelDOUT_O1.Size = new System.Drawing.Size(64, 16);
      this.labelDOUT_O1.TabIndex = 8;
      this.labelDOUT_O1.Text = "DOUT_01:";
      this.labelDOUT_O1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelDOUT_O1.TextVarLink = null;
      this.labelDOUT_O1.Translate = false;
      //
      // labelDIN_O1
      //
      this.labelDIN_O1.Location = new System.Drawing.Point(8, 100);
      this.labelDIN_O1.Name = "labelDIN_O1";
      this.labelDIN_O1.Size = new System.Drawing.Size(64, 16);
      this.labelDIN_O1.TabIndex = 6;
      this.labelDIN_O1.Text = "DIN_01:";
      this.labelDIN_O1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelDIN_O1.TextVarLink = null;
      this.labelDIN_O1.Translate = false;
      //
      // labelDOUT
      //
      this.labelDOUT.Location = new System.Drawing.Point(8, 72);
      this.labelDOUT.Name = "labelDOUT";
      this.labelDOUT.Size = new System.Drawing.Size(64, 16);
      this.labelDOUT.TabIndex = 4;
      this.labelDOUT.Text = "DOUT 0..3:";
      this.labelDOUT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelDOUT.TextVarLink = null;
      this.labelDOUT.Translate = false;
      //
      // labelDIN1
      //
      this.labelDIN1.Location = new System.Drawing.Point(8, 32);
      this.labelDIN1.Name = "labelDIN1";
      this.labelDIN1.Size = new System.Drawing.Size(64, 16);
      this.labelDIN1.TabIndex = 0;
      this.labelDIN1.Text = "DIN 0..7:";
      this.labelDIN1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelDIN1.TextVarLink = null;
      this.labelDIN1.Translate = false;
      // 
      // deviceStateControl
      // 
      this.deviceStateControl.Command = null;
      this.deviceStateControl.HelpInfo.HelpFile = "DeviceStateControl";
      this.deviceStateControl.LinkedVar = null;
      this.deviceStateControl.Location = new System.Drawing.Point(8, 0);
      this.deviceStateControl.Name = "deviceStateControl";
      this.deviceStateControl.Size = new System.Drawing.Size(376, 216);
      this.deviceStateControl.TabIndex = 0;
      // 
      // dockableOperateControl
      // 
      this.dockableOperateControl.Command = null;
      this.dockableOperateControl.LinkedVar = null;
      this.dockableOperateControl.Location = new System.Drawing.Point(390, 0);
      this.dockableOperateControl.Name = "dockableOperateControl";
      this.dockableOperateControl.Size = new System.Drawing.Size(420, 216);
      this.dockableOperateControl.TabIndex = 6;
      this.dockableOperateControl.UndockedVar = null;
      // 
      // OutputPageOperate
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScroll = true;
      this.Controls.Add(this.dockableOperateControl);
      this.Controls.Add(this.groupBoxDigitalIO);
      this.Controls.Add(this.deviceStateControl);
      this.Name = "OutputPageOperate";
      this.Size = new System.Drawing.Size(1021, 220);

      #region resume controls layout
      this.groupBoxDigitalIO.ResumeLayout(false);
      this.ResumeLayout(false);
      #endregion
    }

    #endregion
  }
}
