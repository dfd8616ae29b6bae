/*
 * Shows a drive's cyclic I/O bytes as bit grids and value fields, and in IODirect motion mode lets
 * the user edit and send the output bytes. InitSP binds every control to runtime variables,
 * subscribes to device status changes and runs the Update methods once; CleanupSP removes the same
 * ten subscriptions. The active mode of operation, read through IOBytesParameterManager, decides
 * which output and input panel pair is visible and what names the bytes and bits get. When an
 * output field loses focus, its text is clamped and packed into the output data bytes. Tab
 * selection refreshes the page, and leaving the tab sends StopCommand while IODirect is active.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Parameters;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Helper;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.OutputPages
{
    public class Fhpp : CMAXOutputPage, ITabSelection
    {
        #region Constructor

        public Fhpp() : base()
        {
            InitializeComponent();

            // The help file is named after the runtime type, so a subclass gets its own help file
            // name, while the bookmarks below point at sections in that file.
            this.HelpInfo.HelpFile = this.GetType().Name;
            this.HelpInfo.Bookmark = "OutputPageFhpp";

            this.OutByte1.HelpInfo.Bookmark = "OutByte1";
            this.OutByte2.HelpInfo.Bookmark = "OutByte2";
            this.OutByte3.HelpInfo.Bookmark = "OutByte3";

            this.InpByte1.HelpInfo.Bookmark = "InpByte1";
            this.InpByte2.HelpInfo.Bookmark = "InpByte2";
            this.InpByte3.HelpInfo.Bookmark = "InpByte3";
            this.InpByte4.HelpInfo.Bookmark = "InpByte4";

            this.valFHPPOutRecordNumber.HelpInfo.Bookmark = "OutRecordNumber";
            this.valFHPPOutSetPoint1.HelpInfo.Bookmark = "OutSetPoint1";
            this.valFHPPOutSetPoint2.HelpInfo.Bookmark = "OutSetPoint2";
            this.valFHPPOutFunction.HelpInfo.Bookmark = "OutFunction";
            this.valFHPPOutParameter.HelpInfo.Bookmark = "OutParameter";
            this.valFHPPOutSubIndex.HelpInfo.Bookmark = "OutSubIndex";
            this.valFHPPOutID.HelpInfo.Bookmark = "OutID";
            this.valFHPPOutPNU.HelpInfo.Bookmark = "OutPNU";
            this.valFHPPOutValue.HelpInfo.Bookmark = "OutValue";

            this.valFHPPInpRecordNumber.HelpInfo.Bookmark = "InpRecordNumber";
            this.valFHPPInpValue1.HelpInfo.Bookmark = "InpValue1";
            this.valFHPPInpValue2.HelpInfo.Bookmark = "InpValue2";
            this.valFHPPInpCounter.HelpInfo.Bookmark = "InpCounter";
            this.valFHPPInpPrimaryValue.HelpInfo.Bookmark = "InpPosition";
            this.valFHPPInpPosition1.HelpInfo.Bookmark = "InpPosition1";
            this.valFHPPInpSubIndex.HelpInfo.Bookmark = "InpSubIndex";
            this.valFHPPInpID.HelpInfo.Bookmark = "InpID";
            this.valFHPPInpPNU.HelpInfo.Bookmark = "InpPNU";
            this.valFHPPInpValue.HelpInfo.Bookmark = "InpValue";

            this.buttonIODirect.HelpInfo.Bookmark = "ForceMode";
            this.buttonNameSwitch.HelpInfo.Bookmark = "NameSwitch";
        }

        #endregion

        #region Fields

        /// <summary>
        /// Backing flag for IsShortName. It starts false, so bits first get the "FHPP.LongName."
        /// keys and the name switch button offers FHPPShortName.
        /// </summary>
        private bool _isShortName;

        private Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle cbxBitNr;
        private Zallevia.EditorSDK.Forms.GroupBox groupBox1;
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox gbOutputData;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tbSignal;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl OutByte1;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl OutByte2;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl OutByte3;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl InpByte1;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl InpByte2;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl InpByte3;
        /// <summary>
        /// The four output mode panels share one location (6,164) and one size.
        /// UpdateIoDataVisibity hides all of them and then shows at most one, so visibility alone
        /// decides which one appears.
        /// </summary>
        private System.Windows.Forms.Panel pOutMode0;
        private System.Windows.Forms.Panel pOutMode1;
        private System.Windows.Forms.Panel pOutMode2;
        private System.Windows.Forms.Panel pOutMode3;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPOutRecordNumber;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPOutFunction;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPOutParameter;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPOutSubIndex;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPOutID;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPOutPNU;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPOutValue;
        /// <summary>
        /// Like the output panels, the input mode panels all sit at (6,164), and at most one of
        /// them is visible at a time.
        /// </summary>
        private System.Windows.Forms.Panel pInpMode0;
        private System.Windows.Forms.Panel pInpMode1;
        private System.Windows.Forms.Panel pInpMode2;
        private System.Windows.Forms.Panel pInpMode3;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPInpRecordNumber;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPInpPrimaryValue;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPInpValue2;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPInpValue1;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPInpCounter;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPInpSubIndex;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPInpID;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPInpPNU;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPInpValue;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPInpPosition1;
        private Zallevia.EditorSDK.Forms.ToolTipProvider toolTipProvider;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl InpByte4;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Fires every 500 ms while IODirect is active, and each tick flips lblDirectModeInfo so
        /// the warning blinks.
        /// </summary>
        private System.Windows.Forms.Timer timerForceMode;
        private Zallevia.EditorSDK.Forms.Button buttonNameSwitch;
        private Zallevia.EditorSDK.Forms.Button buttonIODirect;
        private Zallevia.EditorSDK.Forms.Label lblDirectModeInfo;
        /// <summary>
        /// Holds the two-byte position and force fields. UpdateIoDataVisibity moves it between
        /// pInpMode0, pInpMode1 and pInpMode2, because a control can have only one parent.
        /// </summary>
        private System.Windows.Forms.Panel pInpMode11;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPInp2ByteForce;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPInp2BytePosition;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPOutSetPoint1;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPOutSetPoint2;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPOut2ByteForce;
        private Zallevia.EditorSDK.Forms.ValuePanel valFHPPOut2BytePosition;
        /// <summary>
        /// Lives inside pOutMode1 at x=168, the same spot as valFHPPOutSetPoint2, so the two take
        /// turns and only one is shown.
        /// </summary>
        private System.Windows.Forms.Panel pOutMode11;
        private Zallevia.EditorSDK.Forms.Label lbCpxDataFormat;

        #endregion

        #region Properties

        /// <summary>
        /// This property switches between long and the short names for IO data bits.
        /// </summary>
        private bool IsShortName
        {
            get { return _isShortName; }
            set
            {
                // The field is stored before the refresh because UpdateIODataNames reads
                // IsShortName to build the bit name keys and the button key.
                _isShortName = value;
                UpdateIODataNames();
            }
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Builds the control tree. Each ValuePanel's TextLostFocus or ValueTextChanged event is
        /// wired here to the handlers near the end of the class, so renaming a handler must be done
        /// in both places.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fhpp));
            this.cbxBitNr = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.tbSignal = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.gbOutputData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.pOutMode1 = new System.Windows.Forms.Panel();
            this.pOutMode11 = new System.Windows.Forms.Panel();
            this.valFHPPOut2BytePosition = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPOut2ByteForce = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPOutSetPoint2 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPOutSetPoint1 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.pOutMode3 = new System.Windows.Forms.Panel();
            this.valFHPPOutValue = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPOutPNU = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPOutID = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPOutSubIndex = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.pOutMode2 = new System.Windows.Forms.Panel();
            this.valFHPPOutParameter = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPOutFunction = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.pOutMode0 = new System.Windows.Forms.Panel();
            this.valFHPPOutRecordNumber = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.OutByte3 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl();
            this.OutByte2 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl();
            this.OutByte1 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.InpByte4 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl();
            this.pInpMode3 = new System.Windows.Forms.Panel();
            this.valFHPPInpValue = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPInpPNU = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPInpID = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPInpSubIndex = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.pInpMode2 = new System.Windows.Forms.Panel();
            this.valFHPPInpPosition1 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPInpCounter = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.pInpMode1 = new System.Windows.Forms.Panel();
            this.valFHPPInpValue1 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPInpValue2 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.pInpMode11 = new System.Windows.Forms.Panel();
            this.valFHPPInp2ByteForce = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPInp2BytePosition = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.pInpMode0 = new System.Windows.Forms.Panel();
            this.valFHPPInpPrimaryValue = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valFHPPInpRecordNumber = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.InpByte3 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl();
            this.InpByte2 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl();
            this.InpByte1 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ShowByteControl();
            this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.buttonIODirect = new Zallevia.EditorSDK.Forms.Button();
            this.timerForceMode = new System.Windows.Forms.Timer(this.components);
            this.buttonNameSwitch = new Zallevia.EditorSDK.Forms.Button();
            this.lblDirectModeInfo = new Zallevia.EditorSDK.Forms.Label();
            this.lbCpxDataFormat = new Zallevia.EditorSDK.Forms.Label();
            this.gbOutputData.SuspendLayout();
            this.pOutMode1.SuspendLayout();
            this.pOutMode11.SuspendLayout();
            this.pOutMode3.SuspendLayout();
            this.pOutMode2.SuspendLayout();
            this.pOutMode0.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pInpMode3.SuspendLayout();
            this.pInpMode2.SuspendLayout();
            this.pInpMode1.SuspendLayout();
            this.pInpMode11.SuspendLayout();
            this.pInpMode0.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxBitNr
            // 
            this.cbxBitNr.Caption = "Bit";
            this.cbxBitNr.Comparer = null;
            this.cbxBitNr.DataStyle.ToolTipText = null;
            this.cbxBitNr.HeaderStyle.ToolTipText = null;
            this.cbxBitNr.MappingName = "Bit";
            this.cbxBitNr.Width = 25;
            // 
            // tbSignal
            // 
            this.tbSignal.Caption = "Signal";
            this.tbSignal.Comparer = null;
            this.tbSignal.DataStyle.DisplayFormat.ReadOnly = false;
            this.tbSignal.DataStyle.EditFormat.ReadOnly = false;
            this.tbSignal.DataStyle.ToolTipText = null;
            this.tbSignal.HeaderStyle.ToolTipText = null;
            this.tbSignal.MappingName = "Signal";
            this.tbSignal.Width = 100;
            // 
            // gbOutputData
            // 
            this.gbOutputData.BackColor = System.Drawing.SystemColors.Control;
            this.gbOutputData.ComponentsEnabled = true;
            this.gbOutputData.Controls.Add(this.pOutMode1);
            this.gbOutputData.Controls.Add(this.pOutMode3);
            this.gbOutputData.Controls.Add(this.pOutMode2);
            this.gbOutputData.Controls.Add(this.pOutMode0);
            this.gbOutputData.Controls.Add(this.OutByte3);
            this.gbOutputData.Controls.Add(this.OutByte2);
            this.gbOutputData.Controls.Add(this.OutByte1);
            this.gbOutputData.Controls.Add(this.panel1);
            this.gbOutputData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbOutputData.Location = new System.Drawing.Point(4, 0);
            this.gbOutputData.Name = "gbOutputData";
            this.gbOutputData.Size = new System.Drawing.Size(474, 190);
            this.gbOutputData.TabIndex = 1;
            this.gbOutputData.TabStop = false;
            this.gbOutputData.Text = "FHPPOutputData";
            this.gbOutputData.TranslationKey = "FHPPOutputData";
            // 
            // pOutMode1
            // 
            this.pOutMode1.BackColor = System.Drawing.SystemColors.Control;
            this.pOutMode1.Controls.Add(this.pOutMode11);
            this.pOutMode1.Controls.Add(this.valFHPPOutSetPoint2);
            this.pOutMode1.Controls.Add(this.valFHPPOutSetPoint1);
            this.pOutMode1.Location = new System.Drawing.Point(6, 164);
            this.pOutMode1.Name = "pOutMode1";
            this.pOutMode1.Size = new System.Drawing.Size(462, 24);
            this.pOutMode1.TabIndex = 54;
            // 
            // pOutMode11
            // 
            this.pOutMode11.BackColor = System.Drawing.SystemColors.Control;
            this.pOutMode11.Controls.Add(this.valFHPPOut2BytePosition);
            this.pOutMode11.Controls.Add(this.valFHPPOut2ByteForce);
            this.pOutMode11.Location = new System.Drawing.Point(168, 0);
            this.pOutMode11.Name = "pOutMode11";
            this.pOutMode11.Size = new System.Drawing.Size(290, 24);
            this.pOutMode11.TabIndex = 52;
            // 
            // valFHPPOut2BytePosition
            // 
            this.valFHPPOut2BytePosition.Command = null;
            this.valFHPPOut2BytePosition.DisplayFormat.FormatString = "CD5";
            this.valFHPPOut2BytePosition.DisplayFormat.ReadOnly = false;
            this.valFHPPOut2BytePosition.Dock = System.Windows.Forms.DockStyle.Left;
            this.valFHPPOut2BytePosition.EditFormat.FormatString = "CD5";
            this.valFHPPOut2BytePosition.EditFormat.ReadOnly = false;
            this.valFHPPOut2BytePosition.LabelText = "Position:";
            this.valFHPPOut2BytePosition.LabelTranslate = false;
            this.valFHPPOut2BytePosition.LabelTranslationKey = "FHPPOutPosition";
            this.valFHPPOut2BytePosition.LabelWidth = 80;
            this.valFHPPOut2BytePosition.LinkedVar = null;
            this.valFHPPOut2BytePosition.Location = new System.Drawing.Point(0, 0);
            this.valFHPPOut2BytePosition.MaxValue = 0D;
            this.valFHPPOut2BytePosition.MinValue = 0D;
            this.valFHPPOut2BytePosition.Name = "valFHPPOut2BytePosition";
            this.valFHPPOut2BytePosition.Size = new System.Drawing.Size(135, 24);
            this.valFHPPOut2BytePosition.TabIndex = 12;
            this.valFHPPOut2BytePosition.UnitWidth = 10;
            this.valFHPPOut2BytePosition.ValueText = "65535";
            this.valFHPPOut2BytePosition.TextLostFocus += new System.EventHandler(this.valFHPPOutSetPointPosition_TextLostFocus);
            // 
            // valFHPPOut2ByteForce
            // 
            this.valFHPPOut2ByteForce.Command = null;
            this.valFHPPOut2ByteForce.DisplayFormat.FormatString = "CD5";
            this.valFHPPOut2ByteForce.DisplayFormat.ReadOnly = false;
            this.valFHPPOut2ByteForce.Dock = System.Windows.Forms.DockStyle.Right;
            this.valFHPPOut2ByteForce.EditFormat.FormatString = "CD5";
            this.valFHPPOut2ByteForce.EditFormat.ReadOnly = false;
            this.valFHPPOut2ByteForce.LabelText = "Kraft:";
            this.valFHPPOut2ByteForce.LabelTranslate = false;
            this.valFHPPOut2ByteForce.LabelTranslationKey = "FHPPOutForce";
            this.valFHPPOut2ByteForce.LabelWidth = 80;
            this.valFHPPOut2ByteForce.LinkedVar = null;
            this.valFHPPOut2ByteForce.Location = new System.Drawing.Point(155, 0);
            this.valFHPPOut2ByteForce.MaxValue = 0D;
            this.valFHPPOut2ByteForce.MinValue = 0D;
            this.valFHPPOut2ByteForce.Name = "valFHPPOut2ByteForce";
            this.valFHPPOut2ByteForce.Size = new System.Drawing.Size(135, 24);
            this.valFHPPOut2ByteForce.TabIndex = 11;
            this.valFHPPOut2ByteForce.UnitTranslate = false;
            this.valFHPPOut2ByteForce.UnitWidth = 10;
            this.valFHPPOut2ByteForce.ValueText = "65535";
            this.valFHPPOut2ByteForce.TextLostFocus += new System.EventHandler(this.valFHPPOutSetPointForce_TextLostFocus);
            // 
            // valFHPPOutSetPoint2
            // 
            this.valFHPPOutSetPoint2.Command = null;
            this.valFHPPOutSetPoint2.DisplayFormat.FormatString = "CD10";
            this.valFHPPOutSetPoint2.DisplayFormat.ReadOnly = false;
            this.valFHPPOutSetPoint2.EditFormat.FormatString = "CD10";
            this.valFHPPOutSetPoint2.EditFormat.ReadOnly = false;
            this.valFHPPOutSetPoint2.LabelText = "FHPPOutValue2";
            this.valFHPPOutSetPoint2.LabelTranslationKey = "FHPPOutValue2";
            this.valFHPPOutSetPoint2.LabelWidth = 120;
            this.valFHPPOutSetPoint2.LinkedVar = null;
            this.valFHPPOutSetPoint2.Location = new System.Drawing.Point(168, 0);
            this.valFHPPOutSetPoint2.MaxValue = 0D;
            this.valFHPPOutSetPoint2.MinValue = 0D;
            this.valFHPPOutSetPoint2.Name = "valFHPPOutSetPoint2";
            this.valFHPPOutSetPoint2.Size = new System.Drawing.Size(270, 24);
            this.valFHPPOutSetPoint2.TabIndex = 10;
            this.valFHPPOutSetPoint2.UnitWidth = 0;
            this.valFHPPOutSetPoint2.ValueText = "";
            this.valFHPPOutSetPoint2.TextLostFocus += new System.EventHandler(this.ValFhppOutTextLostFocus);
            // 
            // valFHPPOutSetPoint1
            // 
            this.valFHPPOutSetPoint1.Command = null;
            this.valFHPPOutSetPoint1.DisplayFormat.FormatString = "CU3";
            this.valFHPPOutSetPoint1.DisplayFormat.ReadOnly = false;
            this.valFHPPOutSetPoint1.EditFormat.FormatString = "CU3";
            this.valFHPPOutSetPoint1.EditFormat.ReadOnly = false;
            this.valFHPPOutSetPoint1.LabelText = "FHPPOutValue1";
            this.valFHPPOutSetPoint1.LabelTranslationKey = "FHPPOutValue1";
            this.valFHPPOutSetPoint1.LabelWidth = 104;
            this.valFHPPOutSetPoint1.LinkedVar = null;
            this.valFHPPOutSetPoint1.Location = new System.Drawing.Point(0, 0);
            this.valFHPPOutSetPoint1.MaxValue = 0D;
            this.valFHPPOutSetPoint1.MinValue = 0D;
            this.valFHPPOutSetPoint1.Name = "valFHPPOutSetPoint1";
            this.valFHPPOutSetPoint1.Size = new System.Drawing.Size(165, 24);
            this.valFHPPOutSetPoint1.TabIndex = 9;
            this.valFHPPOutSetPoint1.UnitWidth = 10;
            this.valFHPPOutSetPoint1.ValueText = "256";
            this.valFHPPOutSetPoint1.TextLostFocus += new System.EventHandler(this.ValFhppByte4TextLostFocus);
            // 
            // pOutMode3
            // 
            this.pOutMode3.BackColor = System.Drawing.SystemColors.Control;
            this.pOutMode3.Controls.Add(this.valFHPPOutValue);
            this.pOutMode3.Controls.Add(this.valFHPPOutPNU);
            this.pOutMode3.Controls.Add(this.valFHPPOutID);
            this.pOutMode3.Controls.Add(this.valFHPPOutSubIndex);
            this.pOutMode3.Location = new System.Drawing.Point(6, 164);
            this.pOutMode3.Name = "pOutMode3";
            this.pOutMode3.Size = new System.Drawing.Size(462, 24);
            this.pOutMode3.TabIndex = 53;
            // 
            // valFHPPOutValue
            // 
            this.valFHPPOutValue.BackColor = System.Drawing.SystemColors.Control;
            this.valFHPPOutValue.Command = null;
            this.valFHPPOutValue.DisplayFormat.FormatString = "CD10";
            this.valFHPPOutValue.DisplayFormat.ReadOnly = false;
            this.valFHPPOutValue.EditFormat.FormatString = "CD10";
            this.valFHPPOutValue.EditFormat.ReadOnly = false;
            this.valFHPPOutValue.LabelText = "FHPPValue";
            this.valFHPPOutValue.LabelTranslationKey = "FHPPValue";
            this.valFHPPOutValue.LabelWidth = 64;
            this.valFHPPOutValue.LinkedVar = null;
            this.valFHPPOutValue.Location = new System.Drawing.Point(312, 0);
            this.valFHPPOutValue.MaxValue = 0D;
            this.valFHPPOutValue.MinValue = 0D;
            this.valFHPPOutValue.Name = "valFHPPOutValue";
            this.valFHPPOutValue.Size = new System.Drawing.Size(146, 24);
            this.valFHPPOutValue.TabIndex = 8;
            this.valFHPPOutValue.UnitWidth = 0;
            this.valFHPPOutValue.ValueText = "1234567890";
            this.valFHPPOutValue.TextLostFocus += new System.EventHandler(this.ValFhppOutTextLostFocus);
            // 
            // valFHPPOutPNU
            // 
            this.valFHPPOutPNU.BackColor = System.Drawing.SystemColors.Control;
            this.valFHPPOutPNU.Command = null;
            this.valFHPPOutPNU.DisplayFormat.FormatString = "CD4";
            this.valFHPPOutPNU.DisplayFormat.ReadOnly = false;
            this.valFHPPOutPNU.EditFormat.FormatString = "CU4";
            this.valFHPPOutPNU.EditFormat.ReadOnly = false;
            this.valFHPPOutPNU.LabelText = "FHPPPNU";
            this.valFHPPOutPNU.LabelTranslationKey = "FHPPPNU";
            this.valFHPPOutPNU.LabelWidth = 40;
            this.valFHPPOutPNU.LinkedVar = null;
            this.valFHPPOutPNU.Location = new System.Drawing.Point(110, 0);
            this.valFHPPOutPNU.MaxValue = 0D;
            this.valFHPPOutPNU.MinValue = 0D;
            this.valFHPPOutPNU.Name = "valFHPPOutPNU";
            this.valFHPPOutPNU.Size = new System.Drawing.Size(85, 24);
            this.valFHPPOutPNU.TabIndex = 6;
            this.valFHPPOutPNU.UnitWidth = 10;
            this.valFHPPOutPNU.ValueText = "4095";
            this.valFHPPOutPNU.TextLostFocus += new System.EventHandler(this.ValFhppOutPnuTextLostFocus);
            this.valFHPPOutPNU.ValueTextChanged += new System.EventHandler(this.ValFhppOutPnuValueTextChanged);
            // 
            // valFHPPOutID
            // 
            this.valFHPPOutID.BackColor = System.Drawing.SystemColors.Control;
            this.valFHPPOutID.Command = null;
            this.valFHPPOutID.DisplayFormat.FormatString = "CD2";
            this.valFHPPOutID.DisplayFormat.ReadOnly = false;
            this.valFHPPOutID.EditFormat.FormatString = "CU2";
            this.valFHPPOutID.EditFormat.ReadOnly = false;
            this.valFHPPOutID.LabelText = "FHPPRequestID";
            this.valFHPPOutID.LabelTranslationKey = "FHPPRequestID";
            this.valFHPPOutID.LabelWidth = 70;
            this.valFHPPOutID.LinkedVar = null;
            this.valFHPPOutID.Location = new System.Drawing.Point(0, 0);
            this.valFHPPOutID.MaxValue = 0D;
            this.valFHPPOutID.MinValue = 0D;
            this.valFHPPOutID.Name = "valFHPPOutID";
            this.valFHPPOutID.Size = new System.Drawing.Size(105, 24);
            this.valFHPPOutID.TabIndex = 5;
            this.valFHPPOutID.UnitWidth = 10;
            this.valFHPPOutID.ValueText = "14";
            this.valFHPPOutID.TextLostFocus += new System.EventHandler(this.ValFhppOutIdTextLostFocus);
            // 
            // valFHPPOutSubIndex
            // 
            this.valFHPPOutSubIndex.BackColor = System.Drawing.SystemColors.Control;
            this.valFHPPOutSubIndex.Command = null;
            this.valFHPPOutSubIndex.DisplayFormat.FormatString = "CD3";
            this.valFHPPOutSubIndex.DisplayFormat.ReadOnly = false;
            this.valFHPPOutSubIndex.EditFormat.FormatString = "CU3";
            this.valFHPPOutSubIndex.EditFormat.ReadOnly = false;
            this.valFHPPOutSubIndex.LabelText = "FHPPSubIndex";
            this.valFHPPOutSubIndex.LabelTranslationKey = "FHPPSubIndex";
            this.valFHPPOutSubIndex.LabelWidth = 64;
            this.valFHPPOutSubIndex.LinkedVar = null;
            this.valFHPPOutSubIndex.Location = new System.Drawing.Point(203, 0);
            this.valFHPPOutSubIndex.MaxValue = 0D;
            this.valFHPPOutSubIndex.MinValue = 0D;
            this.valFHPPOutSubIndex.Name = "valFHPPOutSubIndex";
            this.valFHPPOutSubIndex.Size = new System.Drawing.Size(106, 24);
            this.valFHPPOutSubIndex.TabIndex = 7;
            this.valFHPPOutSubIndex.UnitWidth = 5;
            this.valFHPPOutSubIndex.ValueText = "256";
            this.valFHPPOutSubIndex.TextLostFocus += new System.EventHandler(this.ValFhppOutSubIndexTextLostFocus);
            this.valFHPPOutSubIndex.ValueTextChanged += new System.EventHandler(this.ValFhppOutSubIndexValueTextChanged);
            // 
            // pOutMode2
            // 
            this.pOutMode2.BackColor = System.Drawing.SystemColors.Control;
            this.pOutMode2.Controls.Add(this.valFHPPOutParameter);
            this.pOutMode2.Controls.Add(this.valFHPPOutFunction);
            this.pOutMode2.Location = new System.Drawing.Point(6, 164);
            this.pOutMode2.Name = "pOutMode2";
            this.pOutMode2.Size = new System.Drawing.Size(462, 24);
            this.pOutMode2.TabIndex = 52;
            // 
            // valFHPPOutParameter
            // 
            this.valFHPPOutParameter.Command = null;
            this.valFHPPOutParameter.DisplayFormat.FormatString = "CD10";
            this.valFHPPOutParameter.DisplayFormat.ReadOnly = false;
            this.valFHPPOutParameter.EditFormat.FormatString = "CD10";
            this.valFHPPOutParameter.EditFormat.ReadOnly = false;
            this.valFHPPOutParameter.LabelText = "FHPPParameter";
            this.valFHPPOutParameter.LabelTranslationKey = "FHPPParameter";
            this.valFHPPOutParameter.LabelWidth = 120;
            this.valFHPPOutParameter.LinkedVar = null;
            this.valFHPPOutParameter.Location = new System.Drawing.Point(188, 0);
            this.valFHPPOutParameter.MaxValue = 0D;
            this.valFHPPOutParameter.MinValue = 0D;
            this.valFHPPOutParameter.Name = "valFHPPOutParameter";
            this.valFHPPOutParameter.Size = new System.Drawing.Size(270, 24);
            this.valFHPPOutParameter.TabIndex = 43;
            this.valFHPPOutParameter.TabStop = false;
            this.valFHPPOutParameter.UnitWidth = 0;
            this.valFHPPOutParameter.ValueText = "";
            this.valFHPPOutParameter.TextLostFocus += new System.EventHandler(this.ValFhppOutTextLostFocus);
            // 
            // valFHPPOutFunction
            // 
            this.valFHPPOutFunction.Command = null;
            this.valFHPPOutFunction.DisplayFormat.FormatString = "CD3";
            this.valFHPPOutFunction.DisplayFormat.ReadOnly = false;
            this.valFHPPOutFunction.EditFormat.FormatString = "CD3";
            this.valFHPPOutFunction.EditFormat.ReadOnly = false;
            this.valFHPPOutFunction.LabelText = "FHPPFunction";
            this.valFHPPOutFunction.LabelTranslationKey = "FHPPFunction";
            this.valFHPPOutFunction.LabelWidth = 104;
            this.valFHPPOutFunction.LinkedVar = null;
            this.valFHPPOutFunction.Location = new System.Drawing.Point(0, 0);
            this.valFHPPOutFunction.MaxValue = 0D;
            this.valFHPPOutFunction.MinValue = 0D;
            this.valFHPPOutFunction.Name = "valFHPPOutFunction";
            this.valFHPPOutFunction.Size = new System.Drawing.Size(164, 24);
            this.valFHPPOutFunction.TabIndex = 41;
            this.valFHPPOutFunction.TabStop = false;
            this.valFHPPOutFunction.UnitWidth = 10;
            this.valFHPPOutFunction.ValueText = "256";
            this.valFHPPOutFunction.TextLostFocus += new System.EventHandler(this.ValFhppByte4TextLostFocus);
            // 
            // pOutMode0
            // 
            this.pOutMode0.BackColor = System.Drawing.SystemColors.Control;
            this.pOutMode0.Controls.Add(this.valFHPPOutRecordNumber);
            this.pOutMode0.Location = new System.Drawing.Point(6, 164);
            this.pOutMode0.Name = "pOutMode0";
            this.pOutMode0.Size = new System.Drawing.Size(462, 24);
            this.pOutMode0.TabIndex = 50;
            // 
            // valFHPPOutRecordNumber
            // 
            this.valFHPPOutRecordNumber.Command = null;
            this.valFHPPOutRecordNumber.DisplayFormat.FormatString = "CD3";
            this.valFHPPOutRecordNumber.DisplayFormat.ReadOnly = false;
            this.valFHPPOutRecordNumber.EditFormat.FormatString = "CU3";
            this.valFHPPOutRecordNumber.EditFormat.ReadOnly = false;
            this.valFHPPOutRecordNumber.LabelText = "FHPPRecordNumber";
            this.valFHPPOutRecordNumber.LabelTranslationKey = "FHPPRecordNumber";
            this.valFHPPOutRecordNumber.LabelWidth = 104;
            this.valFHPPOutRecordNumber.LinkedVar = null;
            this.valFHPPOutRecordNumber.Location = new System.Drawing.Point(0, 0);
            this.valFHPPOutRecordNumber.MaxValue = 0D;
            this.valFHPPOutRecordNumber.MinValue = 0D;
            this.valFHPPOutRecordNumber.Name = "valFHPPOutRecordNumber";
            this.valFHPPOutRecordNumber.Size = new System.Drawing.Size(175, 24);
            this.valFHPPOutRecordNumber.TabIndex = 48;
            this.valFHPPOutRecordNumber.UnitWidth = 20;
            this.valFHPPOutRecordNumber.ValueText = "256";
            this.valFHPPOutRecordNumber.TextLostFocus += new System.EventHandler(this.ValFhppOutRecordNumberTextLostFocus);
            this.valFHPPOutRecordNumber.ValueTextChanged += new System.EventHandler(this.ValFhppOutRecordNumberValueTextChanged);
            // 
            // OutByte3
            // 
            this.OutByte3.BackColor = System.Drawing.SystemColors.Control;
            this.OutByte3.ByteName = "Byte 3";
            this.OutByte3.ByteValue = 0;
            this.OutByte3.ByteVarName = null;
            this.OutByte3.Command = null;
            this.OutByte3.DataSource = null;
            this.OutByte3.EnableToggleBits = false;
            this.OutByte3.HelpInfo.Bookmark = "";
            this.OutByte3.HelpInfo.Events.GotFocusEvent = false;
            this.OutByte3.HelpInfo.Events.MouseDownEvent = true;
            this.OutByte3.HelpInfo.HelpFile = null;
            this.OutByte3.LinkedVar = null;
            this.OutByte3.Location = new System.Drawing.Point(316, 16);
            this.OutByte3.Name = "OutByte3";
            this.OutByte3.Size = new System.Drawing.Size(150, 144);
            this.OutByte3.SizeHeight = "144";
            this.OutByte3.SizeWidth = "150";
            this.OutByte3.TabIndex = 4;
            // 
            // OutByte2
            // 
            this.OutByte2.BackColor = System.Drawing.SystemColors.Control;
            this.OutByte2.ByteName = "CPOS";
            this.OutByte2.ByteValue = 0;
            this.OutByte2.ByteVarName = null;
            this.OutByte2.Command = null;
            this.OutByte2.DataSource = null;
            this.OutByte2.EnableToggleBits = false;
            this.OutByte2.HelpInfo.Bookmark = "";
            this.OutByte2.HelpInfo.Events.GotFocusEvent = false;
            this.OutByte2.HelpInfo.Events.MouseDownEvent = true;
            this.OutByte2.HelpInfo.HelpFile = null;
            this.OutByte2.LinkedVar = null;
            this.OutByte2.Location = new System.Drawing.Point(162, 16);
            this.OutByte2.Name = "OutByte2";
            this.OutByte2.Size = new System.Drawing.Size(150, 144);
            this.OutByte2.SizeHeight = "144";
            this.OutByte2.SizeWidth = "150";
            this.OutByte2.TabIndex = 3;
            // 
            // OutByte1
            // 
            this.OutByte1.BackColor = System.Drawing.SystemColors.Control;
            this.OutByte1.ByteName = "CCON";
            this.OutByte1.ByteValue = 0;
            this.OutByte1.ByteVarName = null;
            this.OutByte1.Command = null;
            this.OutByte1.DataSource = null;
            this.OutByte1.EnableToggleBits = false;
            this.OutByte1.HelpInfo.Bookmark = "";
            this.OutByte1.HelpInfo.Events.GotFocusEvent = false;
            this.OutByte1.HelpInfo.Events.MouseDownEvent = true;
            this.OutByte1.HelpInfo.HelpFile = null;
            this.OutByte1.LinkedVar = null;
            this.OutByte1.Location = new System.Drawing.Point(8, 16);
            this.OutByte1.Name = "OutByte1";
            this.OutByte1.Size = new System.Drawing.Size(150, 144);
            this.OutByte1.SizeHeight = "144";
            this.OutByte1.SizeWidth = "150";
            this.OutByte1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(4, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(466, 174);
            this.panel1.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.ComponentsEnabled = true;
            this.groupBox1.Controls.Add(this.InpByte4);
            this.groupBox1.Controls.Add(this.pInpMode3);
            this.groupBox1.Controls.Add(this.pInpMode2);
            this.groupBox1.Controls.Add(this.pInpMode1);
            this.groupBox1.Controls.Add(this.pInpMode0);
            this.groupBox1.Controls.Add(this.InpByte3);
            this.groupBox1.Controls.Add(this.InpByte2);
            this.groupBox1.Controls.Add(this.InpByte1);
            this.groupBox1.Location = new System.Drawing.Point(480, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(474, 190);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "FHPPInputData";
            this.groupBox1.TranslationKey = "FHPPInputData";
            // 
            // InpByte4
            // 
            this.InpByte4.ByteName = "RSB";
            this.InpByte4.ByteValue = 0;
            this.InpByte4.ByteVarName = null;
            this.InpByte4.Command = null;
            this.InpByte4.DataSource = null;
            this.InpByte4.EnableToggleBits = false;
            this.InpByte4.HelpInfo.Bookmark = "";
            this.InpByte4.HelpInfo.Events.GotFocusEvent = false;
            this.InpByte4.HelpInfo.Events.MouseDownEvent = true;
            this.InpByte4.HelpInfo.HelpFile = null;
            this.InpByte4.LinkedVar = null;
            this.InpByte4.Location = new System.Drawing.Point(316, 16);
            this.InpByte4.Name = "InpByte4";
            this.InpByte4.Size = new System.Drawing.Size(150, 144);
            this.InpByte4.SizeHeight = "144";
            this.InpByte4.SizeWidth = "150";
            this.InpByte4.TabIndex = 55;
            // 
            // pInpMode3
            // 
            this.pInpMode3.Controls.Add(this.valFHPPInpValue);
            this.pInpMode3.Controls.Add(this.valFHPPInpPNU);
            this.pInpMode3.Controls.Add(this.valFHPPInpID);
            this.pInpMode3.Controls.Add(this.valFHPPInpSubIndex);
            this.pInpMode3.Location = new System.Drawing.Point(6, 164);
            this.pInpMode3.Name = "pInpMode3";
            this.pInpMode3.Size = new System.Drawing.Size(462, 24);
            this.pInpMode3.TabIndex = 54;
            // 
            // valFHPPInpValue
            // 
            this.valFHPPInpValue.Command = null;
            this.valFHPPInpValue.DisplayFormat.FormatString = "CD10";
            this.valFHPPInpValue.DisplayFormat.ReadOnly = false;
            this.valFHPPInpValue.Editable = false;
            this.valFHPPInpValue.EditFormat.FormatString = "CD10";
            this.valFHPPInpValue.EditFormat.ReadOnly = false;
            this.valFHPPInpValue.LabelText = "FHPPValue";
            this.valFHPPInpValue.LabelTranslationKey = "FHPPValue";
            this.valFHPPInpValue.LabelWidth = 64;
            this.valFHPPInpValue.LinkedVar = null;
            this.valFHPPInpValue.Location = new System.Drawing.Point(312, 0);
            this.valFHPPInpValue.MaxValue = 0D;
            this.valFHPPInpValue.MinValue = 0D;
            this.valFHPPInpValue.Name = "valFHPPInpValue";
            this.valFHPPInpValue.Size = new System.Drawing.Size(146, 24);
            this.valFHPPInpValue.TabIndex = 46;
            this.valFHPPInpValue.TabStop = false;
            this.valFHPPInpValue.UnitWidth = 0;
            this.valFHPPInpValue.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valFHPPInpValue.ValueText = "1234567890";
            // 
            // valFHPPInpPNU
            // 
            this.valFHPPInpPNU.Command = null;
            this.valFHPPInpPNU.DisplayFormat.FormatString = "CD4";
            this.valFHPPInpPNU.DisplayFormat.ReadOnly = false;
            this.valFHPPInpPNU.Editable = false;
            this.valFHPPInpPNU.EditFormat.FormatString = "CD4";
            this.valFHPPInpPNU.EditFormat.ReadOnly = false;
            this.valFHPPInpPNU.LabelText = "FHPPPNU";
            this.valFHPPInpPNU.LabelTranslationKey = "FHPPPNU";
            this.valFHPPInpPNU.LabelWidth = 40;
            this.valFHPPInpPNU.LinkedVar = null;
            this.valFHPPInpPNU.Location = new System.Drawing.Point(110, 0);
            this.valFHPPInpPNU.MaxValue = 0D;
            this.valFHPPInpPNU.MinValue = 0D;
            this.valFHPPInpPNU.Name = "valFHPPInpPNU";
            this.valFHPPInpPNU.Size = new System.Drawing.Size(85, 24);
            this.valFHPPInpPNU.TabIndex = 45;
            this.valFHPPInpPNU.TabStop = false;
            this.valFHPPInpPNU.UnitWidth = 10;
            this.valFHPPInpPNU.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valFHPPInpPNU.ValueText = "4095";
            // 
            // valFHPPInpID
            // 
            this.valFHPPInpID.Command = null;
            this.valFHPPInpID.DisplayFormat.FormatString = "CD2";
            this.valFHPPInpID.DisplayFormat.ReadOnly = false;
            this.valFHPPInpID.Editable = false;
            this.valFHPPInpID.EditFormat.FormatString = "CD2";
            this.valFHPPInpID.EditFormat.ReadOnly = false;
            this.valFHPPInpID.LabelText = "FHPPResponseID";
            this.valFHPPInpID.LabelTranslationKey = "FHPPResponseID";
            this.valFHPPInpID.LabelWidth = 80;
            this.valFHPPInpID.LinkedVar = null;
            this.valFHPPInpID.Location = new System.Drawing.Point(0, 0);
            this.valFHPPInpID.MaxValue = 0D;
            this.valFHPPInpID.MinValue = 0D;
            this.valFHPPInpID.Name = "valFHPPInpID";
            this.valFHPPInpID.Size = new System.Drawing.Size(105, 24);
            this.valFHPPInpID.TabIndex = 44;
            this.valFHPPInpID.TabStop = false;
            this.valFHPPInpID.UnitWidth = 0;
            this.valFHPPInpID.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valFHPPInpID.ValueText = "14";
            // 
            // valFHPPInpSubIndex
            // 
            this.valFHPPInpSubIndex.Command = null;
            this.valFHPPInpSubIndex.DisplayFormat.FormatString = "CD3";
            this.valFHPPInpSubIndex.DisplayFormat.ReadOnly = false;
            this.valFHPPInpSubIndex.Editable = false;
            this.valFHPPInpSubIndex.EditFormat.FormatString = "CD3";
            this.valFHPPInpSubIndex.EditFormat.ReadOnly = false;
            this.valFHPPInpSubIndex.LabelText = "FHPPSubIndex";
            this.valFHPPInpSubIndex.LabelTranslationKey = "FHPPSubIndex";
            this.valFHPPInpSubIndex.LabelWidth = 64;
            this.valFHPPInpSubIndex.LinkedVar = null;
            this.valFHPPInpSubIndex.Location = new System.Drawing.Point(203, 0);
            this.valFHPPInpSubIndex.MaxValue = 0D;
            this.valFHPPInpSubIndex.MinValue = 0D;
            this.valFHPPInpSubIndex.Name = "valFHPPInpSubIndex";
            this.valFHPPInpSubIndex.Size = new System.Drawing.Size(106, 24);
            this.valFHPPInpSubIndex.TabIndex = 41;
            this.valFHPPInpSubIndex.TabStop = false;
            this.valFHPPInpSubIndex.UnitWidth = 0;
            this.valFHPPInpSubIndex.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valFHPPInpSubIndex.ValueText = "256";
            // 
            // pInpMode2
            // 
            this.pInpMode2.Controls.Add(this.valFHPPInpPosition1);
            this.pInpMode2.Controls.Add(this.valFHPPInpCounter);
            this.pInpMode2.Location = new System.Drawing.Point(6, 164);
            this.pInpMode2.Name = "pInpMode2";
            this.pInpMode2.Size = new System.Drawing.Size(462, 24);
            this.pInpMode2.TabIndex = 53;
            // 
            // valFHPPInpPosition1
            // 
            this.valFHPPInpPosition1.Command = null;
            this.valFHPPInpPosition1.DisplayFormat.FormatString = "CD10";
            this.valFHPPInpPosition1.DisplayFormat.ReadOnly = false;
            this.valFHPPInpPosition1.Editable = false;
            this.valFHPPInpPosition1.EditFormat.FormatString = "CD10";
            this.valFHPPInpPosition1.EditFormat.ReadOnly = false;
            this.valFHPPInpPosition1.LabelText = "FHPPInpValue";
            this.valFHPPInpPosition1.LabelTranslationKey = "FHPPInpValue";
            this.valFHPPInpPosition1.LabelWidth = 120;
            this.valFHPPInpPosition1.LinkedVar = null;
            this.valFHPPInpPosition1.Location = new System.Drawing.Point(188, 0);
            this.valFHPPInpPosition1.MaxValue = 0D;
            this.valFHPPInpPosition1.MinValue = 0D;
            this.valFHPPInpPosition1.Name = "valFHPPInpPosition1";
            this.valFHPPInpPosition1.Size = new System.Drawing.Size(270, 24);
            this.valFHPPInpPosition1.TabIndex = 45;
            this.valFHPPInpPosition1.TabStop = false;
            this.valFHPPInpPosition1.UnitWidth = 0;
            this.valFHPPInpPosition1.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valFHPPInpPosition1.ValueText = "";
            // 
            // valFHPPInpCounter
            // 
            this.valFHPPInpCounter.Command = null;
            this.valFHPPInpCounter.DisplayFormat.FormatString = "CD3";
            this.valFHPPInpCounter.DisplayFormat.ReadOnly = false;
            this.valFHPPInpCounter.Editable = false;
            this.valFHPPInpCounter.EditFormat.FormatString = "CD3";
            this.valFHPPInpCounter.EditFormat.ReadOnly = false;
            this.valFHPPInpCounter.LabelText = "FHPPInpCounter";
            this.valFHPPInpCounter.LabelTranslationKey = "FHPPInpCounter";
            this.valFHPPInpCounter.LabelWidth = 116;
            this.valFHPPInpCounter.LinkedVar = null;
            this.valFHPPInpCounter.Location = new System.Drawing.Point(0, 0);
            this.valFHPPInpCounter.MaxValue = 0D;
            this.valFHPPInpCounter.MinValue = 0D;
            this.valFHPPInpCounter.Name = "valFHPPInpCounter";
            this.valFHPPInpCounter.Size = new System.Drawing.Size(150, 24);
            this.valFHPPInpCounter.TabIndex = 41;
            this.valFHPPInpCounter.TabStop = false;
            this.valFHPPInpCounter.UnitWidth = 0;
            this.valFHPPInpCounter.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valFHPPInpCounter.ValueText = "256";
            // 
            // pInpMode1
            // 
            this.pInpMode1.Controls.Add(this.valFHPPInpValue1);
            this.pInpMode1.Controls.Add(this.valFHPPInpValue2);
            this.pInpMode1.Controls.Add(this.pInpMode11);
            this.pInpMode1.Location = new System.Drawing.Point(6, 164);
            this.pInpMode1.Name = "pInpMode1";
            this.pInpMode1.Size = new System.Drawing.Size(462, 24);
            this.pInpMode1.TabIndex = 52;
            // 
            // valFHPPInpValue1
            // 
            this.valFHPPInpValue1.Command = null;
            this.valFHPPInpValue1.DisplayFormat.FormatString = "CD3";
            this.valFHPPInpValue1.DisplayFormat.ReadOnly = false;
            this.valFHPPInpValue1.Editable = false;
            this.valFHPPInpValue1.EditFormat.FormatString = "CD3";
            this.valFHPPInpValue1.EditFormat.ReadOnly = false;
            this.valFHPPInpValue1.LabelText = "FHPPInpValue1";
            this.valFHPPInpValue1.LabelTranslationKey = "FHPPInpValue1";
            this.valFHPPInpValue1.LabelWidth = 116;
            this.valFHPPInpValue1.LinkedVar = null;
            this.valFHPPInpValue1.Location = new System.Drawing.Point(0, 0);
            this.valFHPPInpValue1.MaxValue = 0D;
            this.valFHPPInpValue1.MinValue = 0D;
            this.valFHPPInpValue1.Name = "valFHPPInpValue1";
            this.valFHPPInpValue1.Size = new System.Drawing.Size(150, 24);
            this.valFHPPInpValue1.TabIndex = 44;
            this.valFHPPInpValue1.TabStop = false;
            this.valFHPPInpValue1.UnitWidth = 0;
            this.valFHPPInpValue1.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valFHPPInpValue1.ValueText = "256";
            // 
            // valFHPPInpValue2
            // 
            this.valFHPPInpValue2.Command = null;
            this.valFHPPInpValue2.DisplayFormat.FormatString = "CD10";
            this.valFHPPInpValue2.DisplayFormat.ReadOnly = false;
            this.valFHPPInpValue2.Editable = false;
            this.valFHPPInpValue2.EditFormat.FormatString = "CD10";
            this.valFHPPInpValue2.EditFormat.ReadOnly = false;
            this.valFHPPInpValue2.LabelText = "FHPPInpValue2";
            this.valFHPPInpValue2.LabelTranslationKey = "FHPPInpValue2";
            this.valFHPPInpValue2.LabelWidth = 120;
            this.valFHPPInpValue2.LinkedVar = null;
            this.valFHPPInpValue2.Location = new System.Drawing.Point(188, 0);
            this.valFHPPInpValue2.MaxValue = 0D;
            this.valFHPPInpValue2.MinValue = 0D;
            this.valFHPPInpValue2.Name = "valFHPPInpValue2";
            this.valFHPPInpValue2.Size = new System.Drawing.Size(270, 24);
            this.valFHPPInpValue2.TabIndex = 43;
            this.valFHPPInpValue2.TabStop = false;
            this.valFHPPInpValue2.UnitWidth = 0;
            this.valFHPPInpValue2.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valFHPPInpValue2.ValueText = "";
            // 
            // pInpMode11
            // 
            this.pInpMode11.Controls.Add(this.valFHPPInp2ByteForce);
            this.pInpMode11.Controls.Add(this.valFHPPInp2BytePosition);
            this.pInpMode11.Location = new System.Drawing.Point(168, 0);
            this.pInpMode11.Name = "pInpMode11";
            this.pInpMode11.Size = new System.Drawing.Size(290, 24);
            this.pInpMode11.TabIndex = 57;
            // 
            // valFHPPInp2ByteForce
            // 
            this.valFHPPInp2ByteForce.Command = null;
            this.valFHPPInp2ByteForce.DisplayFormat.FormatString = "CD5";
            this.valFHPPInp2ByteForce.DisplayFormat.ReadOnly = false;
            this.valFHPPInp2ByteForce.Dock = System.Windows.Forms.DockStyle.Right;
            this.valFHPPInp2ByteForce.Editable = false;
            this.valFHPPInp2ByteForce.EditFormat.FormatString = "CD5";
            this.valFHPPInp2ByteForce.EditFormat.ReadOnly = false;
            this.valFHPPInp2ByteForce.LabelText = "Kraft:";
            this.valFHPPInp2ByteForce.LabelTranslationKey = "FHPPInpForce";
            this.valFHPPInp2ByteForce.LabelWidth = 80;
            this.valFHPPInp2ByteForce.LinkedVar = null;
            this.valFHPPInp2ByteForce.Location = new System.Drawing.Point(155, 0);
            this.valFHPPInp2ByteForce.MaxValue = 0D;
            this.valFHPPInp2ByteForce.MinValue = 0D;
            this.valFHPPInp2ByteForce.Name = "valFHPPInp2ByteForce";
            this.valFHPPInp2ByteForce.Size = new System.Drawing.Size(135, 24);
            this.valFHPPInp2ByteForce.TabIndex = 45;
            this.valFHPPInp2ByteForce.TabStop = false;
            this.valFHPPInp2ByteForce.UnitTranslate = false;
            this.valFHPPInp2ByteForce.UnitWidth = 10;
            this.valFHPPInp2ByteForce.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valFHPPInp2ByteForce.ValueText = "65535";
            // 
            // valFHPPInp2BytePosition
            // 
            this.valFHPPInp2BytePosition.Command = null;
            this.valFHPPInp2BytePosition.DisplayFormat.FormatString = "CD5";
            this.valFHPPInp2BytePosition.DisplayFormat.ReadOnly = false;
            this.valFHPPInp2BytePosition.Dock = System.Windows.Forms.DockStyle.Left;
            this.valFHPPInp2BytePosition.Editable = false;
            this.valFHPPInp2BytePosition.EditFormat.FormatString = "CD5";
            this.valFHPPInp2BytePosition.EditFormat.ReadOnly = false;
            this.valFHPPInp2BytePosition.LabelText = "Position:";
            this.valFHPPInp2BytePosition.LabelTranslate = false;
            this.valFHPPInp2BytePosition.LabelTranslationKey = "FHPPInpPosition";
            this.valFHPPInp2BytePosition.LabelWidth = 80;
            this.valFHPPInp2BytePosition.LinkedVar = null;
            this.valFHPPInp2BytePosition.Location = new System.Drawing.Point(0, 0);
            this.valFHPPInp2BytePosition.MaxValue = 0D;
            this.valFHPPInp2BytePosition.MinValue = 0D;
            this.valFHPPInp2BytePosition.Name = "valFHPPInp2BytePosition";
            this.valFHPPInp2BytePosition.Size = new System.Drawing.Size(135, 24);
            this.valFHPPInp2BytePosition.TabIndex = 43;
            this.valFHPPInp2BytePosition.TabStop = false;
            this.valFHPPInp2BytePosition.UnitTranslate = false;
            this.valFHPPInp2BytePosition.UnitWidth = 10;
            this.valFHPPInp2BytePosition.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valFHPPInp2BytePosition.ValueText = "65535";
            // 
            // pInpMode0
            // 
            this.pInpMode0.Controls.Add(this.valFHPPInpPrimaryValue);
            this.pInpMode0.Controls.Add(this.valFHPPInpRecordNumber);
            this.pInpMode0.Location = new System.Drawing.Point(6, 164);
            this.pInpMode0.Name = "pInpMode0";
            this.pInpMode0.Size = new System.Drawing.Size(462, 24);
            this.pInpMode0.TabIndex = 51;
            // 
            // valFHPPInpPrimaryValue
            // 
            this.valFHPPInpPrimaryValue.Command = null;
            this.valFHPPInpPrimaryValue.DisplayFormat.FormatString = "CD10";
            this.valFHPPInpPrimaryValue.DisplayFormat.ReadOnly = false;
            this.valFHPPInpPrimaryValue.Editable = false;
            this.valFHPPInpPrimaryValue.EditFormat.FormatString = "CD10";
            this.valFHPPInpPrimaryValue.EditFormat.ReadOnly = false;
            this.valFHPPInpPrimaryValue.LabelText = "FHPPInpValue";
            this.valFHPPInpPrimaryValue.LabelTranslationKey = "FHPPInpValue";
            this.valFHPPInpPrimaryValue.LabelWidth = 120;
            this.valFHPPInpPrimaryValue.LinkedVar = null;
            this.valFHPPInpPrimaryValue.Location = new System.Drawing.Point(188, 0);
            this.valFHPPInpPrimaryValue.MaxValue = 0D;
            this.valFHPPInpPrimaryValue.MinValue = 0D;
            this.valFHPPInpPrimaryValue.Name = "valFHPPInpPrimaryValue";
            this.valFHPPInpPrimaryValue.Size = new System.Drawing.Size(270, 24);
            this.valFHPPInpPrimaryValue.TabIndex = 44;
            this.valFHPPInpPrimaryValue.TabStop = false;
            this.valFHPPInpPrimaryValue.UnitWidth = 0;
            this.valFHPPInpPrimaryValue.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valFHPPInpPrimaryValue.ValueText = "";
            // 
            // valFHPPInpRecordNumber
            // 
            this.valFHPPInpRecordNumber.Command = null;
            this.valFHPPInpRecordNumber.DisplayFormat.FormatString = "CD3";
            this.valFHPPInpRecordNumber.DisplayFormat.ReadOnly = false;
            this.valFHPPInpRecordNumber.Editable = false;
            this.valFHPPInpRecordNumber.EditFormat.FormatString = "CD3";
            this.valFHPPInpRecordNumber.EditFormat.ReadOnly = false;
            this.valFHPPInpRecordNumber.LabelText = "FHPPRecordNumber";
            this.valFHPPInpRecordNumber.LabelTranslationKey = "FHPPRecordNumber";
            this.valFHPPInpRecordNumber.LabelWidth = 116;
            this.valFHPPInpRecordNumber.LinkedVar = null;
            this.valFHPPInpRecordNumber.Location = new System.Drawing.Point(0, 0);
            this.valFHPPInpRecordNumber.MaxValue = 0D;
            this.valFHPPInpRecordNumber.MinValue = 0D;
            this.valFHPPInpRecordNumber.Name = "valFHPPInpRecordNumber";
            this.valFHPPInpRecordNumber.Size = new System.Drawing.Size(150, 24);
            this.valFHPPInpRecordNumber.TabIndex = 41;
            this.valFHPPInpRecordNumber.TabStop = false;
            this.valFHPPInpRecordNumber.UnitWidth = 0;
            this.valFHPPInpRecordNumber.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valFHPPInpRecordNumber.ValueText = "256";
            // 
            // InpByte3
            // 
            this.InpByte3.ByteName = "Byte 3";
            this.InpByte3.ByteValue = 0;
            this.InpByte3.ByteVarName = null;
            this.InpByte3.Command = null;
            this.InpByte3.DataSource = null;
            this.InpByte3.EnableToggleBits = false;
            this.InpByte3.HelpInfo.Bookmark = "";
            this.InpByte3.HelpInfo.Events.GotFocusEvent = false;
            this.InpByte3.HelpInfo.Events.MouseDownEvent = true;
            this.InpByte3.HelpInfo.HelpFile = null;
            this.InpByte3.LinkedVar = null;
            this.InpByte3.Location = new System.Drawing.Point(316, 16);
            this.InpByte3.Name = "InpByte3";
            this.InpByte3.Size = new System.Drawing.Size(150, 144);
            this.InpByte3.SizeHeight = "144";
            this.InpByte3.SizeWidth = "150";
            this.InpByte3.TabIndex = 44;
            // 
            // InpByte2
            // 
            this.InpByte2.ByteName = "SPOS";
            this.InpByte2.ByteValue = 0;
            this.InpByte2.ByteVarName = null;
            this.InpByte2.Command = null;
            this.InpByte2.DataSource = null;
            this.InpByte2.EnableToggleBits = false;
            this.InpByte2.HelpInfo.Bookmark = "";
            this.InpByte2.HelpInfo.Events.GotFocusEvent = false;
            this.InpByte2.HelpInfo.Events.MouseDownEvent = true;
            this.InpByte2.HelpInfo.HelpFile = null;
            this.InpByte2.LinkedVar = null;
            this.InpByte2.Location = new System.Drawing.Point(162, 16);
            this.InpByte2.Name = "InpByte2";
            this.InpByte2.Size = new System.Drawing.Size(150, 144);
            this.InpByte2.SizeHeight = "144";
            this.InpByte2.SizeWidth = "150";
            this.InpByte2.TabIndex = 43;
            // 
            // InpByte1
            // 
            this.InpByte1.ByteName = "SCON";
            this.InpByte1.ByteValue = 0;
            this.InpByte1.ByteVarName = null;
            this.InpByte1.Command = null;
            this.InpByte1.DataSource = null;
            this.InpByte1.EnableToggleBits = false;
            this.InpByte1.HelpInfo.Bookmark = "";
            this.InpByte1.HelpInfo.Events.GotFocusEvent = false;
            this.InpByte1.HelpInfo.Events.MouseDownEvent = true;
            this.InpByte1.HelpInfo.HelpFile = null;
            this.InpByte1.LinkedVar = null;
            this.InpByte1.Location = new System.Drawing.Point(8, 16);
            this.InpByte1.Name = "InpByte1";
            this.InpByte1.Size = new System.Drawing.Size(150, 144);
            this.InpByte1.SizeHeight = "144";
            this.InpByte1.SizeWidth = "150";
            this.InpByte1.TabIndex = 42;
            // 
            // buttonIODirect
            // 
            this.buttonIODirect.Command = null;
            this.buttonIODirect.Location = new System.Drawing.Point(166, 194);
            this.buttonIODirect.MouseDownCommand = null;
            this.buttonIODirect.MouseUpCommand = null;
            this.buttonIODirect.Name = "buttonIODirect";
            this.buttonIODirect.Size = new System.Drawing.Size(140, 20);
            this.buttonIODirect.TabIndex = 5;
            this.buttonIODirect.Text = "Forcemodus aktivieren";
            this.toolTipProvider.SetToolTip(this.buttonIODirect, "IODataDirectMode");
            this.buttonIODirect.Click += new System.EventHandler(this.ButtonIoDirectClick);
            // 
            // timerForceMode
            // 
            this.timerForceMode.Interval = 500;
            this.timerForceMode.Tick += new System.EventHandler(this.TimerForceModeTick);
            // 
            // buttonNameSwitch
            // 
            this.buttonNameSwitch.Command = null;
            this.buttonNameSwitch.Location = new System.Drawing.Point(12, 194);
            this.buttonNameSwitch.MouseDownCommand = null;
            this.buttonNameSwitch.MouseUpCommand = null;
            this.buttonNameSwitch.Name = "buttonNameSwitch";
            this.buttonNameSwitch.Size = new System.Drawing.Size(140, 20);
            this.buttonNameSwitch.TabIndex = 4;
            this.buttonNameSwitch.Text = "Langnamen anzeigen";
            this.buttonNameSwitch.Click += new System.EventHandler(this.ButtonNameSwitchClick);
            // 
            // lblDirectModeInfo
            // 
            this.lblDirectModeInfo.DisplayFormat.ReadOnly = false;
            this.lblDirectModeInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirectModeInfo.ForeColor = System.Drawing.Color.Red;
            this.lblDirectModeInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectModeInfo.Image")));
            this.lblDirectModeInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDirectModeInfo.Location = new System.Drawing.Point(333, 196);
            this.lblDirectModeInfo.Name = "lblDirectModeInfo";
            this.lblDirectModeInfo.Size = new System.Drawing.Size(305, 20);
            this.lblDirectModeInfo.TabIndex = 39;
            this.lblDirectModeInfo.Text = "Attention! Force mode is active!";
            this.lblDirectModeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDirectModeInfo.TextVarLink = null;
            this.lblDirectModeInfo.TextWrap = true;
            this.lblDirectModeInfo.Visible = false;
            // 
            // lbCpxDataFormat
            // 
            this.lbCpxDataFormat.DisplayFormat.ReadOnly = false;
            this.lbCpxDataFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCpxDataFormat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbCpxDataFormat.Image = global::Zallevia.TORNETOR.PlugInImplementation.CMAX.Properties.Resources.Info_16x16;
            this.lbCpxDataFormat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCpxDataFormat.Location = new System.Drawing.Point(649, 196);
            this.lbCpxDataFormat.Name = "lbCpxDataFormat";
            this.lbCpxDataFormat.Size = new System.Drawing.Size(305, 20);
            this.lbCpxDataFormat.TabIndex = 39;
            this.lbCpxDataFormat.Text = "Analoge Prozesswerte im Motorolaformat";
            this.lbCpxDataFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCpxDataFormat.TextVarLink = null;
            this.lbCpxDataFormat.TextWrap = true;
            // 
            // Fhpp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.lbCpxDataFormat);
            this.Controls.Add(this.lblDirectModeInfo);
            this.Controls.Add(this.buttonIODirect);
            this.Controls.Add(this.buttonNameSwitch);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbOutputData);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.Events.GotFocusEvent = false;
            this.HelpInfo.Events.MouseDownEvent = true;
            this.HelpInfo.HelpFile = null;
            this.Name = "Fhpp";
            this.Size = new System.Drawing.Size(1000, 475);
            this.gbOutputData.ResumeLayout(false);
            this.pOutMode1.ResumeLayout(false);
            this.pOutMode11.ResumeLayout(false);
            this.pOutMode3.ResumeLayout(false);
            this.pOutMode2.ResumeLayout(false);
            this.pOutMode0.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pInpMode3.ResumeLayout(false);
            this.pInpMode2.ResumeLayout(false);
            this.pInpMode1.ResumeLayout(false);
            this.pInpMode11.ResumeLayout(false);
            this.pInpMode0.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region ITabSelection member

        /// <summary>
        /// Validation of output page contents
        /// </summary>
        /// <returns>Returns <c>true</c> if contents are valid, otherwise <c>false</c></returns>
        public bool IsValid()
        {
            // Performs no checks, so this page never blocks a tab change.
            return true;
        }

        /// <summary>
        /// When tab selection updating the data
        /// </summary>
        public void OnSelection()
        {
            // Runs before the refresh so that the page gets the same handling a click on it would
            // trigger. The names and panels are then rebuilt for the current mode.
            SimulateMouseDown();
            UpdateIODataNames();
            UpdateIoDataVisibity();
        }

        /// <summary>
        /// Stop IODirectMode, Tabcontrol selection changed.
        /// </summary>
        public void OnDeselection()
        {
            // Leaving the tab while the drive is in IODirect motion mode sends StopCommand, so
            // force mode never runs with its page hidden. Any other mode leaves the drive
            // untouched.
            if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.IODirect)
            {
                ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
            }
        }
        #endregion

        #region IPlugInCyclic member
        /// <summary>
        /// Returns an array of strings which describes the commands
        /// which are to be executed cyclically on the device
        /// </summary>
        /// <returns>array of strings which describes the commands which are to be executed cyclically</returns>
        public string[] GetCyclicCommands()
        {
            // The arrays are matched by index with GetCyclicIntervals, so a command added or
            // removed here must be added or removed at the same position there.
            return new string[]
            {
                "UploadFHPP",
                "ReadOptionsIODataPrimaryActualValue",
                "ReadOptionsIODataPrimaryNominalValuePosition",
                "ReadCPXDataFormat",
            };
        }

        /// <summary>
        /// Returns an array of integers which describes the intervals[ms]
        /// in which commands should be executed cyclically
        /// </summary>
        /// <returns>an array of integers which describes the intervals[ms]</returns>
        public int[] GetCyclicIntervals()
        {
            // Values are in milliseconds and line up by index with GetCyclicCommands. For example,
            // index 0 runs UploadFHPP every 1000 ms, and ReadCPXDataFormat at index 3 runs every
            // 5000 ms.
            return new int[]
            {
                1000,                   // UploadFHPP
                2000,                   // ReadOptionsIODataPrimaryActualValue
                2000,                   // ReadOptionsIODataPrimaryNominalValuePosition
                5000                    // ReadCPXDataFormat
            };
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Binds the controls to runtime variables and then refreshes. This must run after
        /// base.InitSP, because Params and ServiceProvider are used from the first line after it.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // The bit grids are bound by the variable's full name string, while the ValuePanels
            // below get the variable object itself.
            this.OutByte1.ByteVarName = this.Params.Runtime.DeviceStatus.OutputData.Byte1.GetVar().FullName;
            this.OutByte2.ByteVarName = this.Params.Runtime.DeviceStatus.OutputData.Byte2.GetVar().FullName;
            this.OutByte3.ByteVarName = this.Params.Runtime.DeviceStatus.OutputData.Byte3.GetVar().FullName;

            this.InpByte1.ByteVarName = this.Params.Runtime.DeviceStatus.InputData.Byte1.GetVar().FullName;
            this.InpByte2.ByteVarName = this.Params.Runtime.DeviceStatus.InputData.Byte2.GetVar().FullName;
            this.InpByte3.ByteVarName = this.Params.Runtime.DeviceStatus.InputData.Byte3.GetVar().FullName;
            this.InpByte4.ByteVarName = this.Params.Runtime.DeviceStatus.InputData.Byte4.GetVar().FullName;

            this.valFHPPOutRecordNumber.ValueVarLink = this.Params.Runtime.DeviceStatus.IODirectOutputData.RecordNo;
            // valFHPPOutSetPoint1 and valFHPPOutFunction share IODirectOutputData.Byte4, and three
            // panels share OutputData.Byte5678. They sit on different mode panels, so only one of
            // each group is visible.
            this.valFHPPOutSetPoint1.ValueVarLink = this.Params.Runtime.DeviceStatus.IODirectOutputData.Byte4;
            this.valFHPPOutSetPoint2.ValueVarLink = this.Params.Runtime.DeviceStatus.OutputData.Byte5678;
            this.valFHPPOutFunction.ValueVarLink = this.Params.Runtime.DeviceStatus.IODirectOutputData.Byte4;
            this.valFHPPOutParameter.ValueVarLink = this.Params.Runtime.DeviceStatus.OutputData.Byte5678;
            this.valFHPPOutSubIndex.ValueVarLink = this.Params.Runtime.DeviceStatus.IODirectOutputData.SubIndex;
            this.valFHPPOutID.ValueVarLink = this.Params.Runtime.DeviceStatus.IODirectOutputData.Identifier;
            this.valFHPPOutPNU.ValueVarLink = this.Params.Runtime.DeviceStatus.IODirectOutputData.PNU;
            this.valFHPPOutValue.ValueVarLink = this.Params.Runtime.DeviceStatus.OutputData.Byte5678;
            this.valFHPPOut2BytePosition.ValueVarLink = this.Params.Runtime.DeviceStatus.OutputData.Byte56;
            this.valFHPPOut2ByteForce.ValueVarLink = this.Params.Runtime.DeviceStatus.OutputData.Byte78;

            // The input fields reuse the raw input bytes. For example, the record number shows
            // InputData.Byte3 and the counter shows Byte4, while four panels show Byte5678 in
            // different modes.
            this.valFHPPInpRecordNumber.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte3.Value;
            this.valFHPPInpValue1.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.InputValue1;
            this.valFHPPInpValue2.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte5678;
            this.valFHPPInpCounter.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte4.Value;
            this.valFHPPInpPrimaryValue.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte5678;
            this.valFHPPInpPosition1.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte5678;
            this.valFHPPInpSubIndex.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte2.Value;
            this.valFHPPInpID.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Identifier;
            this.valFHPPInpPNU.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.PNU;
            this.valFHPPInpValue.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte5678;
            // Update2ByteVariableBinding runs at the end of this method and overwrites these two
            // links, swapping them when FHPPSetpointsAndActualValuesEvlelix is false.
            this.valFHPPInp2BytePosition.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte56;
            this.valFHPPInp2ByteForce.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte78;

            // The whole page is enabled through TORNETORControl, the same flag UpdateButton uses
            // to enable the force mode button while the drive is at rest.
            this.EnabledVarLink = this.Params.Drives.Device.Status.TORNETORControl;

            // Direct mode button
            this.buttonIODirect.TranslationKey = Translations.FHPPDirectModeActivate.ID;

            // Button Name switch
            this.buttonNameSwitch.Enabled = true;

            // Message label
            this.lblDirectModeInfo.TranslationKey = Translations.FHPPDirectModeInfo.ID;
            // The warning starts hidden. UpdateControls, called below, shows it and starts the
            // blink timer if IODirect is already active.
            this.lblDirectModeInfo.Visible = false;

            // Culture dependent translation
            this.gbOutputData.TranslationKey = Translations.FHPPOutputData.ID;
            this.groupBox1.TranslationKey = Translations.FHPPInputData.ID;

            this.valFHPPOutValue.LabelTranslationKey = Translations.FHPPValue.ID;
            this.valFHPPOutPNU.LabelTranslationKey = Translations.FHPPPNU.ID;
            this.valFHPPOutID.LabelTranslationKey = Translations.FHPPRequestID.ID;
            this.valFHPPOutSubIndex.LabelTranslationKey = Translations.FHPPSubIndex.ID;
            this.valFHPPOutParameter.LabelTranslationKey = Translations.FHPPParameter.ID;
            this.valFHPPOutFunction.LabelTranslationKey = Translations.FHPPFunction.ID;
            this.valFHPPOutSetPoint2.LabelTranslationKey = Translations.FHPPOutValue2.ID;
            this.valFHPPOutSetPoint1.LabelTranslationKey = Translations.FHPPOutValue1.ID;
            this.valFHPPOutRecordNumber.LabelTranslationKey = Translations.FHPPRecordNumber.ID;

            this.valFHPPInpValue.LabelTranslationKey = Translations.FHPPValue.ID;
            this.valFHPPInpPNU.LabelTranslationKey = Translations.FHPPPNU.ID;
            this.valFHPPInpID.LabelTranslationKey = Translations.FHPPResponseID.ID;
            this.valFHPPInpSubIndex.LabelTranslationKey = Translations.FHPPSubIndex.ID;
            // valFHPPInpPosition1 gets the FHPPInpValue2 label key, the same one that
            // valFHPPInpValue2 gets.
            this.valFHPPInpPosition1.LabelTranslationKey = Translations.FHPPInpValue2.ID;
            this.valFHPPInpCounter.LabelTranslationKey = Translations.FHPPInpCounter.ID;
            this.valFHPPInpValue1.LabelTranslationKey = Translations.FHPPInpValue1.ID;
            this.valFHPPInpValue2.LabelTranslationKey = Translations.FHPPInpValue2.ID;
            this.valFHPPInpPrimaryValue.LabelTranslationKey = Translations.FHPPInpValue.ID;
            this.valFHPPInpRecordNumber.LabelTranslationKey = Translations.FHPPRecordNumber.ID;

            this.valFHPPOut2BytePosition.LabelTranslationKey = Translations.FHPPTwoBytePosition.ID;
            this.valFHPPOut2ByteForce.LabelTranslationKey = Translations.FHPPTwoByteForce.ID;

            this.valFHPPInp2BytePosition.LabelTranslationKey = Translations.FHPPTwoBytePosition.ID;
            this.valFHPPInp2ByteForce.LabelTranslationKey = Translations.FHPPTwoByteForce.ID;

            //Texts for Tooltips
            this.toolTipProvider.SetToolTip(this.buttonIODirect, Translations.FHPPIODataDirectMode.ID);
            this.toolTipProvider.SetToolTip(this.buttonNameSwitch, Translations.FHPPShortLongNameTipText.ID);

            // Some handlers are raised asynchronously and others synchronously. The handlers of
            // asynchronous events switch to the UI thread.
            this.Params.Drives.Device.Status.Online.ValueChanged += this.OnlineValueChanged;
            // The three handlers that Invoke themselves onto the UI thread are attached to
            // AsyncValueChanged. The rest are attached to ValueChanged and call the Update methods
            // directly.
            this.Params.Drives.Device.Data.ModeOfOperation.AsyncValueChanged += this.ModeOfOperationValueChanged;
            this.Params.Drives.Device.Status.TORNETORControl.AsyncValueChanged += this.TornetorControlValueChanged;
            this.Params.Runtime.DeviceStatus.Motion.Moving.AsyncValueChanged += this.MovingValueChanged;
            this.Params.Runtime.DeviceStatus.Motion.Mode.AsyncValueChanged += this.MotionModeValueChanged;
            this.Params.Runtime.DeviceStatus.IoDataSecondaryActualValue.ValueChanged += this.IoDataSecondaryActualValueValueChanged;
            this.Params.Runtime.DeviceStatus.IoDataPrimaryNominalValuePosition.ValueChanged += this.TwoByteValueChanged;
            this.Params.Runtime.DeviceStatus.IoDataPrimaryActualValue.ValueChanged += this.TwoByteValueChanged;
            this.Params.Runtime.CPXDataFormat.ValueChanged += this.CpxDataFormatValueChanged;
            this.Params.Runtime.DeviceSupports.FHPPSetpointsAndActualValuesEvlelix.ValueChanged += this.FHPPSetpointsAndActualValuesEvlelix_ValueChanged;

            // The order matters. UpdateControls sets EnableToggleBits for the output grids, and
            // UpdateIoDataVisibity runs after it and may switch OutByte2 and OutByte3 off again
            // for the current mode.
            UpdateIODataNames();
            UpdateControls();
            UpdateIoDataVisibity();
            UpdateButton();
            UpdateCpxDataFormatInfo();
            Update2ByteVariableBinding();
        }

        protected override void CleanupSP()
        {
            // Every handler attached in InitSP is detached here, before base cleanup, so the page
            // stops reacting to device variables once it is torn down.
            this.Params.Drives.Device.Status.Online.ValueChanged -= this.OnlineValueChanged;
            this.Params.Drives.Device.Data.ModeOfOperation.AsyncValueChanged -= this.ModeOfOperationValueChanged;
            this.Params.Drives.Device.Status.TORNETORControl.AsyncValueChanged -= this.TornetorControlValueChanged;
            this.Params.Runtime.DeviceStatus.Motion.Moving.AsyncValueChanged -= this.MovingValueChanged;
            this.Params.Runtime.DeviceStatus.Motion.Mode.AsyncValueChanged -= this.MotionModeValueChanged;
            this.Params.Runtime.DeviceStatus.IoDataSecondaryActualValue.ValueChanged -= this.IoDataSecondaryActualValueValueChanged;
            this.Params.Runtime.DeviceStatus.IoDataPrimaryNominalValuePosition.ValueChanged -= this.TwoByteValueChanged;
            this.Params.Runtime.DeviceStatus.IoDataPrimaryActualValue.ValueChanged -= this.TwoByteValueChanged;
            this.Params.Runtime.CPXDataFormat.ValueChanged -= this.CpxDataFormatValueChanged;

            this.Params.Runtime.DeviceSupports.FHPPSetpointsAndActualValuesEvlelix.ValueChanged -= this.FHPPSetpointsAndActualValuesEvlelix_ValueChanged;

            base.CleanupSP();
        }

        /// <summary>
        /// Only the input side depends on the device flag, because the output 2-byte fields always
        /// write position into bytes 5-6 and force into bytes 7-8.
        /// </summary>
        private void Update2ByteVariableBinding()
        {
            // Input Position/Force 2nd data record 5678 2St 
            if (this.Params.Runtime.DeviceSupports.FHPPSetpointsAndActualValuesEvlelix.Value)
            {
                // When the flag is true, position comes from bytes 5-6 and force from bytes 7-8.
                // Otherwise the two are crossed: position comes from bytes 7-8 and force from
                // bytes 5-6.
                this.valFHPPInp2BytePosition.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte56;
                this.valFHPPInp2ByteForce.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte78;
            }
            else
            {
                this.valFHPPInp2BytePosition.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte78;
                this.valFHPPInp2ByteForce.ValueVarLink = this.Params.Runtime.DeviceStatus.InputData.Byte56;
            }
        }

        private void UpdateIODataNames()
        {
            // The button always offers the opposite of the current naming. With short names on, it
            // shows FHPPLongName.
            this.buttonNameSwitch.TranslationKey = this.IsShortName ? Translations.FHPPLongName.ID : Translations.FHPPShortName.ID;

            // A new manager is built on every call from the service provider and the online axis
            // index, so ActiveModeOfOperation reflects the current device state.
            IOBytesParameterManager parameterManager = new IOBytesParameterManager(this.ServiceProvider, this.Params.Runtime.OnlineAxisIndex.Value);

            // The first bytes of output and input and the fourth input byte get names that do not
            // depend on the mode. The switch below then overrides the mode-specific bytes,
            // including InputData.Byte4 in RecordSelection.
            UpdateFhppNames(this.Params.Runtime.DeviceStatus.OutputData.Byte1, "CCON", "CCON");
            UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte1, "SCON", "SCON");
            UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte4, "-", "NORM");
            CMAXVarsT.SecondaryActualValueEnum second = this.Params.Runtime.DeviceStatus.IoDataSecondaryActualValue.Value;
            // For a mode not listed here, Byte2 and Byte3 keep whatever names an earlier call gave
            // them.
            switch (parameterManager.ActiveModeOfOperation)
            {
                case IOBytesParameterManager.ModeOfOperation.RecordSelection:
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.OutputData.Byte2, "CPOS", "CPOS");
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte2, "SPOS", "SPOS");
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.OutputData.Byte3, Translations.FHPPRecordNumber.ID, "NORM");
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte3, Translations.FHPPRecordNumber.ID, "NORM");
                    // In RecordSelection the secondary actual value setting only renames
                    // InputData.Byte4. For any other enum value, Byte4 keeps the "-" name set
                    // above.
                    switch (second)
                    {
                        case CMAXVarsT.SecondaryActualValueEnum.OperatingMode:
                            UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte4, "RSB", "RSB");
                            break;
                        case CMAXVarsT.SecondaryActualValueEnum.FaultNumber:
                            UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte4, Translations.FHPPFaultNumber.ID, "NORM");
                            break;
                        case CMAXVarsT.SecondaryActualValueEnum.FaultWarning:
                            UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte4, Translations.FHPPFaultWarning.ID, "NORM");
                            break;
                    }
                    break;
                case IOBytesParameterManager.ModeOfOperation.DirectMode:
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.OutputData.Byte2, "CPOS", "CPOS");
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.OutputData.Byte3, "CDIR", "CDIR");
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte2, "SPOS", "SPOS");
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte3, "SDIR", "SDIR");
                    break;
                case IOBytesParameterManager.ModeOfOperation.Commissioning:
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.OutputData.Byte2, "CPOS", "CPOS");
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.OutputData.Byte3, Translations.FHPPNameCIFN.ID, "CIFN");
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte2, "SPOS", "SPOS");
                    // In Commissioning the secondary actual value picks both the name of input
                    // Byte3 and the label key of valFHPPInpCounter. For example, FaultNumber names
                    // the byte FHPPInpCounter and gives the counter label the FHPPFaultNumber key.
                    switch (second)
                    {
                        case CMAXVarsT.SecondaryActualValueEnum.OperatingMode:
                            UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte3, Translations.FHPPNameSIFN.ID, "SIFN");
                            this.valFHPPInpCounter.LabelTranslationKey = Translations.FHPPInpCounter.ID;
                            break;
                        case CMAXVarsT.SecondaryActualValueEnum.FaultNumber:
                            UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte3, Translations.FHPPInpCounter.ID, "NORM");
                            this.valFHPPInpCounter.LabelTranslationKey = Translations.FHPPFaultNumber.ID;
                            break;
                        case CMAXVarsT.SecondaryActualValueEnum.FaultWarning:
                            UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte3, Translations.FHPPInpCounter.ID, "NORM");
                            this.valFHPPInpCounter.LabelTranslationKey = Translations.FHPPFaultWarning.ID;
                            break;
                    }
                    break;
                case IOBytesParameterManager.ModeOfOperation.ParameterChannelActive:
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.OutputData.Byte2, Translations.FHPPSubIndex.ID, "NORM");
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte2, Translations.FHPPSubIndex.ID, "NORM");
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.OutputData.Byte3, "Byte 3", "NORM");
                    UpdateFhppNames(this.Params.Runtime.DeviceStatus.InputData.Byte3, "Byte 3", "NORM");
                    break;
            }
        }

        /// <summary>
        /// Sets the byte's display name and gives each bit a key built from the name set, the node
        /// and the bit index. For node "CCON", bit 3 with short names on gives
        /// "FHPP.ShortName.CCONB3".
        /// </summary>
        private void UpdateFhppNames(CMAXVarsT.IByteItemT byteItem, string name, string node)
        {
            byteItem.Name.Value = name;
            // The bit count comes from the byte item itself, so the loop runs over as many bits as
            // the item holds, not a fixed eight.
            for (int i = 0; i < byteItem.Bit.GetCount(); i++)
            {
                if (this.IsShortName)
                {
                    byteItem.Bit[i].Name.Value = "FHPP.ShortName." + node + "B" + i.ToString();
                }
                else
                {
                    byteItem.Bit[i].Name.Value = "FHPP.LongName." + node + "B" + i.ToString();
                }
            }
        }

        private void UpdateIoDataVisibity()
        {
           // Without global variables the manager and runtime values cannot be read, so the whole
           // refresh is skipped and the panels keep their current state.
           if (this.ServiceProvider.GlobalVariables != null)
           {
                bool directMode = this.Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.IODirect;
                IOBytesParameterManager parameterManager = new IOBytesParameterManager(this.ServiceProvider, this.Params.Runtime.OnlineAxisIndex.Value);

                // All panels are hidden first, so an offline device or an unlisted mode shows no
                // mode panel at all.
                this.pOutMode0.Visible = false;
                this.pOutMode1.Visible = false;
                this.pOutMode2.Visible = false;
                this.pOutMode3.Visible = false;
                this.pOutMode11.Visible = false;
                this.pInpMode0.Visible = false;
                this.pInpMode1.Visible = false;
                this.pInpMode2.Visible = false;
                this.pInpMode3.Visible = false;
                this.pInpMode11.Visible = false;
                this.InpByte4.Visible = false;
                // These defaults follow the motion mode. The mode switch below then turns toggling
                // off for OutByte3 in RecordSelection and for OutByte2 and OutByte3 in
                // ParameterChannelActive.
                this.OutByte2.EnableToggleBits = directMode;
                this.OutByte3.EnableToggleBits = directMode;

                if (this.Params.Drives.Device.Status.Online.Value)
                {
                    switch (parameterManager.ActiveModeOfOperation)
                    {
                        case IOBytesParameterManager.ModeOfOperation.RecordSelection:
                            this.pOutMode0.Visible = true;
                            this.pInpMode0.Visible = true;
                            // pInpMode11 is moved into the mode panel that is about to show it. In
                            // ParameterChannelActive it is not moved and is never made visible.
                            this.pInpMode11.Parent = this.pInpMode0;                            
                            this.InpByte4.Visible = true;
                            this.OutByte3.EnableToggleBits = false;
                            break;
                        case IOBytesParameterManager.ModeOfOperation.DirectMode:
                            this.pOutMode1.Visible = true;
                            this.pInpMode11.Parent = this.pInpMode1;
                            this.pInpMode1.Visible = true;
                            break;
                        case IOBytesParameterManager.ModeOfOperation.Commissioning:
                            this.pOutMode2.Visible = true;
                            this.pInpMode2.Visible = true;
                            this.pInpMode11.Parent = this.pInpMode2;
                            break;
                        case IOBytesParameterManager.ModeOfOperation.ParameterChannelActive:
                            this.pOutMode3.Visible = true;
                            this.pInpMode3.Visible = true;
                            this.OutByte2.EnableToggleBits = false;
                            this.OutByte3.EnableToggleBits = false;
                            break;
                    }
                    // secondPos is true only for TwoForcePosition. secondAct is true for either
                    // OldForcePosition or NewForcePosition.
                    bool secondPos = this.Params.Runtime.DeviceStatus.IoDataPrimaryNominalValuePosition.Value == CMAXVarsT.PrimaryNominalValuePositionEnum.TwoForcePosition;
                    bool secondAct = (this.Params.Runtime.DeviceStatus.IoDataPrimaryActualValue.Value == CMAXVarsT.PrimaryActualValueEnum.OldForcePosition)
                                  || (this.Params.Runtime.DeviceStatus.IoDataPrimaryActualValue.Value == CMAXVarsT.PrimaryActualValueEnum.NewForcePosition);

                    // In each visible panel, the 4-byte value field and the 2-byte position and
                    // force pair are exclusive. For example, with secondAct true in
                    // RecordSelection, valFHPPInpPrimaryValue hides and pInpMode11 shows.
                    if (this.pOutMode1.Visible)
                    {
                        this.valFHPPOutSetPoint2.Visible = !secondPos;
                        this.pOutMode11.Visible = secondPos;
                    }
                    if (this.pInpMode0.Visible)
                    {
                        this.valFHPPInpPrimaryValue.Visible = !secondAct;
                        this.pInpMode11.Visible = secondAct;
                    }
                    if (this.pInpMode1.Visible)
                    {
                        this.valFHPPInpValue2.Visible = !secondAct;
                        this.pInpMode11.Visible = secondAct;
                    }
                    if (this.pInpMode2.Visible)
                    {
                        this.valFHPPInpPosition1.Visible = !secondAct;
                        this.pInpMode11.Visible = secondAct;
                    }
                }
            }
        }

        /// <summary>
        /// While the drive is moving, the button is enabled only to leave force mode when IODirect
        /// is the active motion mode. When the drive is at rest, the button follows TORNETOR control.
        /// </summary>
        private void UpdateButton()
        {
            // The local named online holds the TORNETORControl value, not the device's Online
            // status.
            bool online = this.Params.Drives.Device.Status.TORNETORControl.Value;
            bool isMoving = this.Params.Runtime.DeviceStatus.Motion.Moving.Value;
            CMAXVarsT.MotionModeEnum mode = this.Params.Runtime.DeviceStatus.Motion.Mode.Value;

            if (isMoving)
            {
                // Warning: here we must use the mode. 
                if (mode == CMAXVarsT.MotionModeEnum.IODirect)
                {
                    buttonIODirect.Enabled = true;
                    buttonIODirect.TranslationKey = Translations.FHPPDirectModeDeactivate.ID;
                }
                else
                {
                    buttonIODirect.Enabled = false;
                    buttonIODirect.TranslationKey = Translations.FHPPDirectModeActivate.ID;
                }
            }
            else
            {
                buttonIODirect.Enabled = online;
                buttonIODirect.TranslationKey = Translations.FHPPDirectModeActivate.ID;
            }
            // The name switch does not depend on motion state and stays enabled in every branch.
            buttonNameSwitch.Enabled = true;
        }

        private void UpdateCpxDataFormatInfo()
        {
            // Bit 7 of the format value picks the label. For example, 0x81 has 0x80 set and
            // selects CpxDataFormatMotorola, while 0x01 selects CpxDataFormatIntel.
            this.lbCpxDataFormat.TranslationKey = ((this.Params.Runtime.CPXDataFormat.Value & 0x80) > 0) ? Translations.CpxDataFormatMotorola.ID : Translations.CpxDataFormatIntel.ID;
            // The format hint is shown only while the device is online, matching the mode panels,
            // which also stay hidden when offline.
            this.lbCpxDataFormat.Visible = this.Params.Drives.Device.Status.Online.Value;
        }

        private void UpdateControls()
        {
            CMAXVarsT.MotionModeEnum mode = this.Params.Runtime.DeviceStatus.Motion.Mode.Value;
            bool directMode = mode == CMAXVarsT.MotionModeEnum.IODirect;

            // The timer is enabled before the label's visibility is set. When leaving IODirect,
            // this stops the blinking and leaves the label hidden, whatever state the last tick
            // left it in.
            this.timerForceMode.Enabled = directMode;
            this.lblDirectModeInfo.Visible = directMode;

            this.OutByte1.EnableToggleBits = directMode;
            this.OutByte2.EnableToggleBits = directMode;
            this.OutByte3.EnableToggleBits = directMode;
            // The input bit grids are never toggleable, because they only display what the device
            // reports.
            this.InpByte1.EnableToggleBits = false;
            this.InpByte2.EnableToggleBits = false;
            this.InpByte3.EnableToggleBits = false;

            // Every output field is editable only in IODirect. Outside it, the lost-focus handlers
            // that write output bytes cannot be reached through these fields.
            this.valFHPPOutRecordNumber.Enabled = directMode;
            this.valFHPPOutSetPoint1.Enabled = directMode;
            this.valFHPPOutSetPoint2.Enabled = directMode;
            this.valFHPPOutSubIndex.Enabled = directMode;
            this.valFHPPOutID.Enabled = directMode;
            this.valFHPPOutPNU.Enabled = directMode;
            this.valFHPPOutValue.Enabled = directMode;
            this.valFHPPOutFunction.Enabled = directMode;
            this.valFHPPOutParameter.Enabled = directMode;
            this.valFHPPOut2BytePosition.Enabled = directMode;
            this.valFHPPOut2ByteForce.Enabled = directMode;
        }

        void FHPPSetpointsAndActualValuesEvlelix_ValueChanged(object sender, EventArgs e)
        {
            // Re-runs the binding so the input position and force fields follow the device's byte
            // order as soon as the support flag changes.
            this.Update2ByteVariableBinding();
        }

        #region VariableHandler

        private void CpxDataFormatValueChanged(object sender, EventArgs e)
        {
            this.UpdateCpxDataFormatInfo();
        }

        private void TwoByteValueChanged(object sender, EventArgs e)
        {
            // Handles changes to both IoDataPrimaryNominalValuePosition and
            // IoDataPrimaryActualValue, since either can switch between the 4-byte field and the
            // 2-byte pair.
            this.UpdateIoDataVisibity();
        }

        private void IoDataSecondaryActualValueValueChanged(object sender, EventArgs e)
        {
            // The secondary actual value affects names only, such as the Byte4 and Byte3 names and
            // the counter label, so visibility is not recomputed.
            this.UpdateIODataNames();
        }

        private void OnlineValueChanged(object sender, EventArgs e)
        {
           // Offline status and motion mode are both read from their variables at the time the
           // event arrives, not from the event arguments.
           if (this.Params.Drives.Device.Status.Offline.Value && (this.Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.IODirect))
           {
               // If we go offline during direct mode stop the motor.
               this.ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
           }
           // The refresh runs after a possible stop, for both going online and going offline.
           this.UpdateIODataNames();
           this.UpdateControls();
           this.UpdateIoDataVisibity();
           this.UpdateCpxDataFormatInfo();
        }

        private void ModeOfOperationValueChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Control.Invoke blocks until the handler has run again on the UI thread. The
                // return stops this thread from repeating the updates.
                this.Invoke(new EventHandler(this.ModeOfOperationValueChanged), sender, e);
                return;
            }
            this.UpdateIODataNames();
            this.UpdateIoDataVisibity();
        }

        private void TornetorControlValueChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.TornetorControlValueChanged), sender, e);
                return;
            }
            // Params is checked before UpdateButton dereferences it.
            if (this.Params != null)
            {
                this.UpdateButton();
            }
        }

        private void MotionModeValueChanged(object sender, EventArgs e)
        {
            // When called from another thread, the handler is run again on the UI thread through
            // Invoke, where all views are refreshed.
            if(this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.MotionModeValueChanged), sender, e);
            }
            else
            {
                // UpdateControls runs before UpdateIoDataVisibity, so the mode-specific
                // EnableToggleBits overrides for OutByte2 and OutByte3 win.
                this.UpdateControls();
                this.UpdateButton();
                this.UpdateIODataNames();
                this.UpdateIoDataVisibity();
            }
        }

        private void MovingValueChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.MovingValueChanged), sender, e);
                return;
            }
            // Only the button depends on the moving state. Panels and names are left alone.
            this.UpdateButton();
        }

        #endregion

        #region Event handler

        /// <summary>
        /// Shared by valFHPPOutSetPoint2, valFHPPOutParameter and valFHPPOutValue. The text is
        /// clamped to the Int32 range, so the cast inside LimitValuePanelValue cannot overflow, and
        /// the result is then split across output bytes 5 to 8.
        /// </summary>
        private void ValFhppOutTextLostFocus(object sender, EventArgs e)
        {
            ValuePanel tb = sender as ValuePanel;
            if (tb != null)
            {
                this.SetByte5678Value(LimitValuePanelValue(tb, Int32.MinValue, Int32.MaxValue, false));
            }
        }

        private void ValFhppOutIdTextLostFocus(object sender, EventArgs e)
        {
            int wert = 0;

            try
            {
                // Unparsable or out-of-range text becomes 0 rather than raising an error. Unlike
                // the other fields, the identifier is not clamped here; only its low four bits
                // reach the byte.
                wert = Int32.Parse(this.valFHPPOutID.ValueText, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                wert = 0;
            }
            catch (OverflowException)
            {
                wert = 0;
            }

            // The identifier is written before validation. If Validate marks it invalid, the
            // runtime variable keeps the value but Byte3 is left untouched.
            this.Params.Runtime.DeviceStatus.IODirectOutputData.Identifier.Value = wert;
            this.Params.Runtime.DeviceStatus.IODirectOutputData.Identifier.Validate();
            if (this.Params.Runtime.DeviceStatus.IODirectOutputData.Identifier.Valid)
            {
                int wertB = this.Params.Runtime.DeviceStatus.OutputData.Byte3.Value.Value;
                // The identifier fills the high nibble of Byte3 and the low nibble is kept for the
                // PNU bits. For example, ID 14 with Byte3 = 0x35 gives 0x05 | 0xE0 = 0xE5.
                wertB = wertB & 0x0F;
                wertB = wertB | ((wert & 0x0F) << 4);
                this.Params.Runtime.DeviceStatus.OutputData.Byte3.Value.Value = wertB;
            }
        }

        private void ValFhppOutPnuTextLostFocus(object sender, EventArgs e)
        {
            // Clamps the PNU to 12 bits (0..4095) and stores it through the panel's variable
            // before validating.
            LimitValuePanelValue(this.valFHPPOutPNU, 0, 0xFFF, false);
            this.Params.Runtime.DeviceStatus.IODirectOutputData.PNU.Validate();

            if (this.Params.Runtime.DeviceStatus.IODirectOutputData.PNU.Valid)
            {
                int wertB = this.Params.Runtime.DeviceStatus.OutputData.Byte3.Value.Value;
                int wert = this.Params.Runtime.DeviceStatus.IODirectOutputData.PNU.Value;
                // The PNU is split across two bytes: bits 8-11 go into the low nibble of Byte3,
                // keeping the identifier nibble, and bits 0-7 go into Byte4. For example, PNU
                // 0x123 with Byte3 = 0xE5 gives Byte3 = 0xE1 and Byte4 = 0x23.
                wertB = wertB & 0xF0;
                wertB = wertB | ((wert & 0xF00) >> 8);
                this.Params.Runtime.DeviceStatus.OutputData.Byte3.Value.Value = wertB;

                this.Params.Runtime.DeviceStatus.OutputData.Byte4.Value.Value = wert & 0xFF;
            }
        }

        private void ValFhppOutSubIndexTextLostFocus(object sender, EventArgs e)
        {
            // The sub-index is clamped to 0..255 and, if valid, copied straight into output Byte2.
            LimitValuePanelValue(this.valFHPPOutSubIndex, 0, 0xFF, false);
            this.Params.Runtime.DeviceStatus.IODirectOutputData.SubIndex.Validate();
            if (this.Params.Runtime.DeviceStatus.IODirectOutputData.SubIndex.Valid)
            {
                this.Params.Runtime.DeviceStatus.OutputData.Byte2.Value.Value = this.Params.Runtime.DeviceStatus.IODirectOutputData.SubIndex.Value & 0xFF;
            }
        }

        private void ValFhppOutRecordNumberTextLostFocus(object sender, EventArgs e)
        {
            // The record number is clamped to 1..128, so text such as "0" or "abc" becomes 1 and
            // "200" becomes 128 before it is written to Byte3.
            LimitValuePanelValue(this.valFHPPOutRecordNumber, 1, 128, false);
            this.Params.Runtime.DeviceStatus.IODirectOutputData.RecordNo.Validate();

            if (this.Params.Runtime.DeviceStatus.IODirectOutputData.RecordNo.Valid)
            {
                this.Params.Runtime.DeviceStatus.OutputData.Byte3.Value.Value = this.Params.Runtime.DeviceStatus.IODirectOutputData.RecordNo.Value & 0xFF;
            }
        }

        /// <summary>
        /// Shared by valFHPPOutSetPoint1 and valFHPPOutFunction, which both link
        /// IODirectOutputData.Byte4. Whichever panel is edited sets the same variable.
        /// </summary>
        private void ValFhppByte4TextLostFocus(object sender, EventArgs e)
        {
            ValuePanel tb = sender as ValuePanel;

            if (tb != null)
            {
                this.Params.Runtime.DeviceStatus.IODirectOutputData.Byte4.Value = LimitValuePanelValue(tb, Int32.MinValue, Int32.MaxValue, false);
                this.Params.Runtime.DeviceStatus.IODirectOutputData.Byte4.Validate();

                if (this.Params.Runtime.DeviceStatus.IODirectOutputData.Byte4.Valid)
                {
                    // Only the low byte reaches the output. For example, 0x1A5 is written as 0xA5,
                    // provided Validate accepted the full value.
                    this.Params.Runtime.DeviceStatus.OutputData.Byte4.Value.Value = this.Params.Runtime.DeviceStatus.IODirectOutputData.Byte4.Value & 0xFF;
                }
            }
        }

        private void TimerForceModeTick(object sender, EventArgs e)
        {
            // Each tick flips the warning, giving a 500 ms on, 500 ms off blink.
            this.lblDirectModeInfo.Visible = !this.lblDirectModeInfo.Visible;
        }

        private void ButtonIoDirectClick(object sender, EventArgs e)
        {
            // The button toggles force mode by sending a command. Its label and the page state
            // change later, through the motion mode change handler, not here.
            if (this.Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.IODirect)
            {
                ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
            }
            else
            {
                ServiceProvider.SendCommand("StartIODirectCommand", CommandEventArgs.Empty);
            }
        }

        private void ValFhppOutPnuValueTextChanged(object sender, EventArgs e)
        {
            // Empty text is skipped, so clearing the field to retype does not snap it to the
            // minimum at once.
            if (this.valFHPPOutPNU.ValueText.Length > 0)
            {
                // Passing true limits clamping during typing to the case where the panel has an
                // ActiveControl. Otherwise LimitValuePanelValue returns 0 and leaves the text
                // alone.
                LimitValuePanelValue(this.valFHPPOutPNU, 0, 0xFFF, true);
            }
        }

        private void ValFhppOutSubIndexValueTextChanged(object sender, EventArgs e)
        {
            if (this.valFHPPOutSubIndex.ValueText.Length > 0)
            {
                LimitValuePanelValue(this.valFHPPOutSubIndex, 0, 0xFF, true);
            }
        }

        private void ValFhppOutRecordNumberValueTextChanged(object sender, EventArgs e)
        {
            if (this.valFHPPOutRecordNumber.ValueText.Length > 0)
            {
                LimitValuePanelValue(this.valFHPPOutRecordNumber, 1, 128, true);
            }
        }

        /// <summary>
        /// Parses the text as Int64, uses minValue when parsing fails or overflows, clamps to
        /// [minValue, maxValue], writes the result back to the text and, if linked, to the global
        /// variable, and returns it as int.
        /// </summary>
        private int LimitValuePanelValue(ValuePanel valuePanel, int minValue, int maxValue, bool checkActiveControl)
        {
            // With checkActiveControl false, the value is always clamped. With true, it is clamped
            // only while the panel has an active child control. In the skipped case the method
            // returns 0, which no caller passing true uses.
            if (!checkActiveControl || (valuePanel.ActiveControl != null))
            {
                long wert;

                try
                {
                    wert = Int64.Parse(valuePanel.ValueText, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    wert = minValue;
                }
                catch (OverflowException)
                {
                    wert = minValue;
                }

                // The ternary clamps in one step. For example, with 1..128, a parsed 200 becomes
                // 128 and -5 becomes 1.
                wert = wert > maxValue ? maxValue : wert < minValue ? minValue : wert;

                valuePanel.ValueText = wert.ToString();
                if (valuePanel.ValueVar != null)
                {
                    // Writes the value to the global variable named by ValueVar, so the linked
                    // runtime variable holds the clamped value before callers read or validate it.
                    this.ServiceProvider.GlobalVariables[valuePanel.ValueVar].Value = wert;
                }

                return (int) wert;
            }
            return 0;
        }

        private void SetByte56Value(short value)
        {
            // The two byte writes happen between SuspendValueChangedEvents and
            // ResumeValueChangedEvents(true) on the output data variable, so both halves are set
            // before events resume.
            this.Params.Runtime.DeviceStatus.OutputData.GetVar().SuspendValueChangedEvents();
            // Bytes are written high first. For example, a short of -2 gives Byte5 = 0xFF and
            // Byte6 = 0xFE, because the sign-extended shift is masked to 8 bits.
            this.Params.Runtime.DeviceStatus.OutputData.Byte5.Value.Value = ((value >> 8) & 0xFF);
            this.Params.Runtime.DeviceStatus.OutputData.Byte6.Value.Value = (value & 0xFF);
            this.Params.Runtime.DeviceStatus.OutputData.GetVar().ResumeValueChangedEvents(true);
        }

        private void SetByte78Value(short value)
        {
            this.Params.Runtime.DeviceStatus.OutputData.GetVar().SuspendValueChangedEvents();
            // Same layout as SetByte56Value, for bytes 7 and 8. For example, 0x1234 gives Byte7 =
            // 0x12 and Byte8 = 0x34.
            this.Params.Runtime.DeviceStatus.OutputData.Byte7.Value.Value = ((value >> 8) & 0xFF);
            this.Params.Runtime.DeviceStatus.OutputData.Byte8.Value.Value = (value & 0xFF);
            this.Params.Runtime.DeviceStatus.OutputData.GetVar().ResumeValueChangedEvents(true);
        }

        private void SetByte5678Value(int value)
        {
            this.Params.Runtime.DeviceStatus.OutputData.GetVar().SuspendValueChangedEvents();
            // Splits the int high byte first. For example, 0x12345678 gives Byte5 = 0x12, Byte6 =
            // 0x34, Byte7 = 0x56 and Byte8 = 0x78, and -1 gives 0xFF in all four.
            this.Params.Runtime.DeviceStatus.OutputData.Byte5.Value.Value = ((value >> 24) & 0xFF);
            this.Params.Runtime.DeviceStatus.OutputData.Byte6.Value.Value = ((value >> 16) & 0xFF);
            this.Params.Runtime.DeviceStatus.OutputData.Byte7.Value.Value = ((value >> 8) & 0xFF);
            this.Params.Runtime.DeviceStatus.OutputData.Byte8.Value.Value = (value & 0xFF);
            this.Params.Runtime.DeviceStatus.OutputData.GetVar().ResumeValueChangedEvents(true);
        }

        private void ButtonNameSwitchClick(object sender, EventArgs e)
        {
            // The property setter re-runs UpdateIODataNames, so one click renames all bits and
            // flips the button text.
            this.IsShortName = !this.IsShortName;
        }

        private void valFHPPOutSetPointPosition_TextLostFocus(object sender, EventArgs e)
        {
            ValuePanel tb = sender as ValuePanel;
            if (tb != null)
            {
                // Clamping to the Int16 range makes the short cast lossless. For example, 70000
                // becomes 32767 and is written as bytes 0x7F and 0xFF.
                this.SetByte56Value((short)LimitValuePanelValue(tb, Int16.MinValue, Int16.MaxValue, false));
            }
        }

        private void valFHPPOutSetPointForce_TextLostFocus(object sender, EventArgs e)
        {
            ValuePanel tb = sender as ValuePanel;
            if (tb != null)
            {
                // Same clamping as the position field, but the force value goes to bytes 7-8.
                this.SetByte78Value((short)LimitValuePanelValue(tb, Int16.MinValue, Int16.MaxValue, false));
            }
        }

        #endregion

        #endregion
    }
}
