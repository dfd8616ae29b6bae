/*
 * Shows and edits one axis's E50 diagnosis message settings: a delay trackbar with positions 0 to
 * 6 and two non-editable time values bound to the axis's parameter variables. InitSP sets
 * translation keys, binds the value panels and subscribes to changes of the delay, the device's
 * E50 support flag and the online status. CleanupSP removes those same three handlers, so both
 * lists must be changed together. The trackbar and the delay parameter are kept in step both ways:
 * scrolling writes the parameter, and a parameter change rewrites the trackbar. The group box
 * paint handler draws connector lines from the trackbar to the two time boxes.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  using Zallevia.Common;
  using Zallevia.Common.Translation;
  using Zallevia.EditorSDK;
  using Zallevia.EditorSDK.Data;
  using Zallevia.EditorSDK.Forms;
  using Zallevia.TORNETOR.Interfaces.Gui;
  using Zallevia.TORNETOR.PlugInBase.Drives;
  using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
  using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
  using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
  using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;

  using Button = Zallevia.EditorSDK.Forms.Button;
  using GroupBox = Zallevia.EditorSDK.Forms.GroupBox;
  using Label = Zallevia.EditorSDK.Forms.Label;

  /// <summary>
  /// Also exposes a single cached PNU item for export through IPNUExportable.
  /// </summary>
  public class OptionsDiagnosisConfigureMessagesPage : AxisMainPage, IPNUExportable
  {
    #region fields

    #region Member-Controls

    private Label labelDelayE50;
    private TrackBar trackBarDelayE50;
    private Label label0;
    private Label label1;
    private Label label6;
    private Label label5;
    private Label label4;
    private Label label3;
    private Label label2;
    private GroupBox gbT2;
    private MessageUserControl messageUserControl2;
    private ValuePanel valuePanelMaxTimeForMinimumPressure;
    private GroupBox gbT1;
    private MessageUserControl messageUserControl1;
    private ValuePanel valuePanelMaxTimeForPressureRise;
    private InfoControl infoControl0;
    private GroupBox groupBoxOperatingPressureTooLow;
    private Button btnDefault;

    #endregion

    /// <summary>
    /// Container created in InitializeComponent and handed to the SDK group boxes.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #endregion

    #region constructors
    
    /// <summary>
    /// Default Constructor for OptionsDiagnosisConfigureMessagesPage
    /// </summary>
    public OptionsDiagnosisConfigureMessagesPage()
    {
      //
      // The InitializeComponent() call is required for Windows Forms designer support.
      //
      this.InitializeComponent();

      this.ContextMenu = this.MainContextMenu;

      this.HelpInfo.HelpFile = "OptionsDiagnosisPage";
      this.HelpInfo.Bookmark = "OptionsDiagnosisConfigureMessagesPage";

      this.valuePanelMaxTimeForMinimumPressure.HelpInfo.Bookmark = "MaxTimeForMinimumPressure";
      this.valuePanelMaxTimeForPressureRise.HelpInfo.Bookmark = "MaxTimeForPressureRise";

      this.btnDefault.HelpInfo.Bookmark = "OptionsDiagnosisConfigureMessagesPageSetDefault";
    }

    #endregion

    #region properties

    /// <summary>
    /// Builds a new adapter on every read, with one synchronisation unit that pairs the delay
    /// label's translation ID with the full name of this axis's delay variable.
    /// </summary>
    public override CommunicationAdapter CommunicationAdapter
    {
      get
      {
        // The untyped list is converted to a SynchronisationUnit array below, because the adapter
        // constructor takes a typed array.
        var list = new ArrayList();
        list.Add(
          new SynchronisationUnit(
            Translations.OptionsDiagnosisConfigureMessagesDelayE50Label.ID,
            Params.CMAX.Axis[this.AxisIndex].OptionsData.Diagnosis.Messages.E50.Delay.FullName,
            null));

        return new TabPageCommunicationAdapter(Translations.OptionsName.ID, Translations.OptionsDiagnosisConfigureMessagesTabPage.ID, new[] { UploadMethod }, new[] { DownloadMethod }, (SynchronisationUnit[])list.ToArray(typeof(SynchronisationUnit)));
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// The axis options data must be valid before the base checks are consulted; if it is not, the
    /// page is invalid whatever the base would say.
    /// </summary>
    public override bool IsValid()
    {
      if (!Params.CMAX.Axis[this.AxisIndex].OptionsData.GetVar().Valid)
      {
        return false;
      }

      return base.IsValid();
    }
    protected override void InitSP()
    {
      base.InitSP();

      this.InfoLabelTranslationKey = Translations.OptionsInfoTitle.ID;

      this.groupBoxOperatingPressureTooLow.TranslationKey = Translations.OptionsDiagnosisConfigureMessagesOperatingPressureTooLowGroupBox.ID;

      this.labelDelayE50.TranslationKey = Translations.OptionsDiagnosisConfigureMessagesDelayE50Label.ID;
      this.valuePanelMaxTimeForPressureRise.LabelTranslationKey = Translations.OptionsDiagnosisConfigureMessagesMaxTimeForPressureRiseValuePanel.ID;
      this.valuePanelMaxTimeForMinimumPressure.LabelTranslationKey = Translations.OptionsDiagnosisConfigureMessagesMaxTimeForMinimumPressureValuePanel.ID;
      this.infoControl0.TranslationKey = Translations.OptionsDiagnosisConfigureMessagesE50NotSupported.ID;
      this.messageUserControl1.MessageTranslationKey = Translations.OptionsDiagnosisConfigureMessagesE50InfoTime1.ID;
      this.messageUserControl2.MessageTranslationKey = Translations.OptionsDiagnosisConfigureMessagesE50InfoTime2.ID;
      this.btnDefault.TranslationKey = Translations.OptionsDiagnosisConfigureMessagesSetDefault.ID;

      this.valuePanelMaxTimeForPressureRise.ValueVarLink = Params.CMAX.Axis[this.AxisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForPressureRise;
      this.valuePanelMaxTimeForMinimumPressure.ValueVarLink = Params.CMAX.Axis[this.AxisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForMinimumPressure;

      this.valuePanelMaxTimeForPressureRise.UnitType = "TimeSecondsWithDigits";
      this.valuePanelMaxTimeForMinimumPressure.UnitType = "TimeSecondsWithDigits";

      // Online uses AsyncValueChanged while the other two use ValueChanged; each one must be
      // removed with the same event in CleanupSP.
      Params.CMAX.Axis[this.AxisIndex].OptionsData.Diagnosis.Messages.E50.Delay.ValueChanged += this.DelayValueChanged;
      Params.Runtime.DeviceSupports.DiagnosisOptionsE50Configuration.ValueChanged += this.DiagnosisOptionsE50ConfigurationValueChanged;
      Params.Drives.Device.Status.Online.AsyncValueChanged += this.OnlineValueChanged;

      // Events only report later changes, so the trackbar and the enabled state are synced once
      // here from the current values.
      this.UpdateTrackbarValue();
      this.UpdateE50ConfigurationControls();
    }
    /// <summary>
    /// Unsubscribing is required because the Params objects outlive the page; a handler left
    /// attached keeps the page referenced and still gets called.
    /// </summary>
    protected override void CleanupSP()
    {
      Params.CMAX.Axis[this.AxisIndex].OptionsData.Diagnosis.Messages.E50.Delay.ValueChanged -= this.DelayValueChanged;
      Params.Runtime.DeviceSupports.DiagnosisOptionsE50Configuration.ValueChanged -= this.DiagnosisOptionsE50ConfigurationValueChanged;
      Params.Drives.Device.Status.Online.AsyncValueChanged -= this.OnlineValueChanged;

      base.CleanupSP();
    }
    /// <summary>
    /// The page writes no defaults itself; the reset is a command for this axis, sent through the
    /// service provider.
    /// </summary>
    protected override void ResetPage()
    {
      this.ServiceProvider.SendCommand(Manager.CommandsManager.GetResetPageOptionsDiagnosisConfigureMessagesCommand(this.AxisIndex), CommandEventArgs.Empty);
    }

    private void UpdateE50ConfigurationControls()
    {
      // Only the combination online and unsupported locks the controls. Example: offline with the
      // support flag false gives notSupported false, so everything stays enabled. Online with the
      // flag false disables the trackbar and the button and shows the info icon.
      var notSupported = Params.Drives.Device.Status.Online.Value && (!Params.Runtime.DeviceSupports.DiagnosisOptionsE50Configuration.Value);

      this.trackBarDelayE50.Enabled = !notSupported;
      this.btnDefault.Enabled = !notSupported;
      this.infoControl0.Visible = notSupported;
    }
    private void UpdateTrackbarValue()
    {
      // TrackBar.Value throws ArgumentOutOfRangeException for values outside Minimum..Maximum,
      // which the designer sets to 0..6.
      this.trackBarDelayE50.Value = Params.CMAX.Axis[this.AxisIndex].OptionsData.Diagnosis.Messages.E50.Delay.Value;
    }
    private void OnlineValueChanged(object sender, EventArgs e)
    {
      this.UpdateE50ConfigurationControls();
    }
    private void DiagnosisOptionsE50ConfigurationValueChanged(object sender, EventArgs e)
    {
      this.UpdateE50ConfigurationControls();
    }
    private void DelayValueChanged(object sender, EventArgs e)
    {
      this.UpdateTrackbarValue();
    }
    /// <summary>
    /// Fires only for user scrolling, so programmatic sets in UpdateTrackbarValue do not write back
    /// through here.
    /// </summary>
    private void TrackBarDelayE50Scroll(object sender, EventArgs e)
    {
      Params.CMAX.Axis[this.AxisIndex].OptionsData.Diagnosis.Messages.E50.Delay.Value = this.trackBarDelayE50.Value;
    }

    #endregion

    #region IPNUExportable Members

    public string PageTranslationKey
    {
      get { return "OptionsDiagnosisConfigureMessagesPage"; }
    }
    /// <summary>
    /// The page is exported as node index 0.
    /// </summary>
    public int ExportNodeIndex
    {
      get { return 0; }
    }

    /// <summary>
    /// The inherited pnuItems field is filled on first access and the same collection is returned
    /// afterwards.
    /// </summary>
    public override PNUItemCollection PNUItems
    {
      get
      {
        if (pnuItems == null)
        {
          pnuItems = new PNUItemCollection();
          pnuItems.Add(new PNUItem(1144, 1));
        }
        return pnuItems;
      }
    }

    #endregion

    /// <summary>
    /// Drawn on the group box's own Graphics. The trackbar, gbT1 and gbT2 are children of that
    /// group box, so their Location values are already in the coordinate space being drawn on.
    /// </summary>
    private void groupBoxOperatingPressureTooLow_Paint(object sender, PaintEventArgs e)
    {
      base.OnPaint(e);
      this.DrawLines(e.Graphics);
    }

    private void DrawLines(Graphics graphics)
    {
      // The pen is created on every paint and disposed after drawing.
      var pen = new Pen(Color.Black);
      // With the designer layout: the trackbar at (206,28) and 302 wide gives p0 (513,38). gbT1 at
      // (9,79), 625x116, gives p1 (659,38), p3 (659,137) and p4 (639,137). gbT2 at (9,197) gives
      // p5 (659,255) and p6 (639,255).
      var p0 = new Point(this.trackBarDelayE50.Location.X + this.trackBarDelayE50.Width + 5, this.trackBarDelayE50.Location.Y + 10);
      var p1 = new Point(this.gbT1.Location.X + this.gbT1.Width + 25, p0.Y);
      var p3 = new Point(p1.X, this.gbT1.Location.Y + (this.gbT1.Height / 2));
      var p4 = new Point(this.gbT1.Location.X + this.gbT1.Width + 5, p3.Y);
      var p5 = new Point(p3.X, this.gbT2.Location.Y + (this.gbT2.Height / 2));
      var p6 = new Point(this.gbT2.Location.X + this.gbT2.Width + 5, p5.Y);

      // The round anchor marks the start of the horizontal line leaving the trackbar.
      pen.StartCap = System.Drawing.Drawing2D.LineCap.RoundAnchor;
      graphics.DrawLine(pen, p0, p1);

      // StartCap is cleared before the vertical segment so only the first line gets the round
      // start.
      pen.StartCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
      graphics.DrawLine(pen, p1, p5);

      // EndCap is set only now, so just the two short horizontal branches end in arrows pointing
      // left into gbT1 and gbT2.
      pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
      graphics.DrawLine(pen, p3, p4);
      graphics.DrawLine(pen, p5, p6);
      pen.Dispose();
    }

    /// <summary>
    /// Has the same effect as ResetPage, that is a reset command for this axis.
    /// </summary>
    private void BtnDefaultClick(object sender, EventArgs e)
    {
      this.ResetPage();
    }

    #region Windows Forms Designer generated code
    
    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsDiagnosisConfigureMessagesPage));
      this.groupBoxOperatingPressureTooLow = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.btnDefault = new Zallevia.EditorSDK.Forms.Button();
      this.infoControl0 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
      this.gbT2 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.messageUserControl2 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.MessageUserControl();
      this.valuePanelMaxTimeForMinimumPressure = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.gbT1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.messageUserControl1 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.MessageUserControl();
      this.valuePanelMaxTimeForPressureRise = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.label6 = new Zallevia.EditorSDK.Forms.Label();
			this.label5 = new Zallevia.EditorSDK.Forms.Label();
			this.label4 = new Zallevia.EditorSDK.Forms.Label();
			this.label3 = new Zallevia.EditorSDK.Forms.Label();
			this.label2 = new Zallevia.EditorSDK.Forms.Label();
			this.label1 = new Zallevia.EditorSDK.Forms.Label();
			this.label0 = new Zallevia.EditorSDK.Forms.Label();
			this.labelDelayE50 = new Zallevia.EditorSDK.Forms.Label();
			this.trackBarDelayE50 = new System.Windows.Forms.TrackBar();
      this.groupBoxOperatingPressureTooLow.SuspendLayout();
      this.gbT2.SuspendLayout();
      this.gbT1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarDelayE50)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBoxOperatingPressureTooLow
      // 
      this.groupBoxOperatingPressureTooLow.ComponentsEnabled = true;
      this.groupBoxOperatingPressureTooLow.Controls.Add(this.btnDefault);
      this.groupBoxOperatingPressureTooLow.Controls.Add(this.infoControl0);
      this.groupBoxOperatingPressureTooLow.Controls.Add(this.gbT2);
      this.groupBoxOperatingPressureTooLow.Controls.Add(this.gbT1);
      this.groupBoxOperatingPressureTooLow.Controls.Add(this.label6);
      this.groupBoxOperatingPressureTooLow.Controls.Add(this.label5);
      this.groupBoxOperatingPressureTooLow.Controls.Add(this.label4);
      this.groupBoxOperatingPressureTooLow.Controls.Add(this.label3);
      this.groupBoxOperatingPressureTooLow.Controls.Add(this.label2);
      this.groupBoxOperatingPressureTooLow.Controls.Add(this.label1);
      this.groupBoxOperatingPressureTooLow.Controls.Add(this.label0);
      this.groupBoxOperatingPressureTooLow.Controls.Add(this.labelDelayE50);
			this.groupBoxOperatingPressureTooLow.Controls.Add(this.trackBarDelayE50);
      this.groupBoxOperatingPressureTooLow.Location = new System.Drawing.Point(8, 8);
      this.groupBoxOperatingPressureTooLow.Name = "groupBoxOperatingPressureTooLow";
      this.groupBoxOperatingPressureTooLow.Size = new System.Drawing.Size(690, 353);
      this.groupBoxOperatingPressureTooLow.TabIndex = 35;
      this.groupBoxOperatingPressureTooLow.TabStop = false;
      this.groupBoxOperatingPressureTooLow.Text = "E50: Operating pressure is too low";
      this.groupBoxOperatingPressureTooLow.TranslationKey = null;
      this.groupBoxOperatingPressureTooLow.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBoxOperatingPressureTooLow_Paint);
      // 
      // btnDefault
      // 
      this.btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDefault.AutoSize = true;
      this.btnDefault.Command = null;
      this.btnDefault.Location = new System.Drawing.Point(559, 51);
      this.btnDefault.MouseDownCommand = null;
      this.btnDefault.MouseUpCommand = null;
      this.btnDefault.Name = "btnDefault";
      this.btnDefault.Size = new System.Drawing.Size(75, 23);
      this.btnDefault.TabIndex = 1014;
      this.btnDefault.Text = "btnDefault";
      this.btnDefault.UseVisualStyleBackColor = true;
      this.btnDefault.Click += new System.EventHandler(this.BtnDefaultClick);
      // 
      // infoControl0
      // 
      this.infoControl0.AutoSize = true;
      this.infoControl0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl0.BackgroundImage")));
      this.infoControl0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.infoControl0.Command = null;
      this.infoControl0.Cursor = System.Windows.Forms.Cursors.Hand;
      this.infoControl0.LinkedVar = null;
      this.infoControl0.Location = new System.Drawing.Point(95, 53);
      this.infoControl0.Name = "infoControl0";
      this.infoControl0.Size = new System.Drawing.Size(16, 16);
      this.infoControl0.TabIndex = 1013;
      this.infoControl0.TranslationKey = null;
      // 
      // gbT2
      // 
      this.gbT2.ComponentsEnabled = true;
      this.gbT2.Controls.Add(this.messageUserControl2);
      this.gbT2.Controls.Add(this.valuePanelMaxTimeForMinimumPressure);
			this.gbT2.Location = new System.Drawing.Point(9, 197);
      this.gbT2.Name = "gbT2";
      this.gbT2.Size = new System.Drawing.Size(625, 116);
      this.gbT2.TabIndex = 1012;
      this.gbT2.TabStop = false;
      this.gbT2.TranslationKey = null;
      // 
      // messageUserControl2
      // 
      this.messageUserControl2.BackColor = System.Drawing.SystemColors.Control;
      this.messageUserControl2.Command = null;
      this.messageUserControl2.LinkedVar = null;
      this.messageUserControl2.Location = new System.Drawing.Point(6, 52);
      this.messageUserControl2.MessageForeColor = System.Drawing.SystemColors.ControlText;
      this.messageUserControl2.MessageText = "•Wenn nach ENABLE=1 innerhalb dieser Zeit der Minimaldruck in den Kammern nicht e" +
          "rreicht wird, wird E50 gemeldet. ";
      this.messageUserControl2.MessageTextFontSize = 8.25F;
      this.messageUserControl2.MessageTranslationKey = null;
      this.messageUserControl2.MessageType = Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.MessageUserControl.MessageTypes.Information;
      this.messageUserControl2.Name = "messageUserControl2";
      this.messageUserControl2.Size = new System.Drawing.Size(613, 60);
      this.messageUserControl2.TabIndex = 1011;
      this.messageUserControl2.Translate = true;
      // 
      // valuePanelMaxTimeForMinimumPressure
      // 
      this.valuePanelMaxTimeForMinimumPressure.Command = null;
      this.valuePanelMaxTimeForMinimumPressure.DisplayFormat.ReadOnly = false;
      this.valuePanelMaxTimeForMinimumPressure.Editable = false;
      this.valuePanelMaxTimeForMinimumPressure.EditFormat.ReadOnly = false;
      this.valuePanelMaxTimeForMinimumPressure.LabelText = "Max time for minimum pressure:";
      this.valuePanelMaxTimeForMinimumPressure.LabelWidth = 392;
      this.valuePanelMaxTimeForMinimumPressure.LinkedVar = null;
			this.valuePanelMaxTimeForMinimumPressure.Location = new System.Drawing.Point(3, 19);
      this.valuePanelMaxTimeForMinimumPressure.MaxValue = 0;
      this.valuePanelMaxTimeForMinimumPressure.MinValue = 0;
      this.valuePanelMaxTimeForMinimumPressure.Name = "valuePanelMaxTimeForMinimumPressure";
			this.valuePanelMaxTimeForMinimumPressure.Size = new System.Drawing.Size(532, 24);
      this.valuePanelMaxTimeForMinimumPressure.TabIndex = 1010;
			this.valuePanelMaxTimeForMinimumPressure.TabStop = false;
      this.valuePanelMaxTimeForMinimumPressure.UnitText = "s";
      this.valuePanelMaxTimeForMinimumPressure.UnitWidth = 40;
      this.valuePanelMaxTimeForMinimumPressure.ValueBackColor = System.Drawing.SystemColors.Control;
      this.valuePanelMaxTimeForMinimumPressure.ValueText = "";
      // 
      // gbT1
      // 
      this.gbT1.ComponentsEnabled = true;
      this.gbT1.Controls.Add(this.messageUserControl1);
      this.gbT1.Controls.Add(this.valuePanelMaxTimeForPressureRise);
			this.gbT1.Location = new System.Drawing.Point(9, 79);
      this.gbT1.Name = "gbT1";
      this.gbT1.Size = new System.Drawing.Size(625, 116);
      this.gbT1.TabIndex = 1011;
      this.gbT1.TabStop = false;
      this.gbT1.TranslationKey = null;
      // 
      // messageUserControl1
      // 
      this.messageUserControl1.BackColor = System.Drawing.SystemColors.Control;
      this.messageUserControl1.Command = null;
      this.messageUserControl1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.messageUserControl1.LinkedVar = null;
      this.messageUserControl1.Location = new System.Drawing.Point(6, 52);
      this.messageUserControl1.MessageForeColor = System.Drawing.SystemColors.ControlText;
      this.messageUserControl1.MessageText = resources.GetString("messageUserControl1.MessageText");
      this.messageUserControl1.MessageTextFontSize = 8.25F;
      this.messageUserControl1.MessageTranslationKey = null;
      this.messageUserControl1.MessageType = Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.MessageUserControl.MessageTypes.Information;
      this.messageUserControl1.Name = "messageUserControl1";
      this.messageUserControl1.Size = new System.Drawing.Size(613, 60);
      this.messageUserControl1.TabIndex = 1010;
      this.messageUserControl1.Translate = true;
      // 
      // valuePanelMaxTimeForPressureRise
      // 
      this.valuePanelMaxTimeForPressureRise.Command = null;
      this.valuePanelMaxTimeForPressureRise.DisplayFormat.ReadOnly = false;
      this.valuePanelMaxTimeForPressureRise.Editable = false;
      this.valuePanelMaxTimeForPressureRise.EditFormat.ReadOnly = false;
      this.valuePanelMaxTimeForPressureRise.LabelText = "Max time for pressure rise:";
      this.valuePanelMaxTimeForPressureRise.LabelWidth = 392;
      this.valuePanelMaxTimeForPressureRise.LinkedVar = null;
			this.valuePanelMaxTimeForPressureRise.Location = new System.Drawing.Point(3, 19);
      this.valuePanelMaxTimeForPressureRise.MaxValue = 0;
      this.valuePanelMaxTimeForPressureRise.MinValue = 0;
      this.valuePanelMaxTimeForPressureRise.Name = "valuePanelMaxTimeForPressureRise";
			this.valuePanelMaxTimeForPressureRise.Size = new System.Drawing.Size(532, 24);
      this.valuePanelMaxTimeForPressureRise.TabIndex = 1009;
			this.valuePanelMaxTimeForPressureRise.TabStop = false;
      this.valuePanelMaxTimeForPressureRise.UnitText = "s";
      this.valuePanelMaxTimeForPressureRise.UnitWidth = 40;
      this.valuePanelMaxTimeForPressureRise.ValueBackColor = System.Drawing.SystemColors.Control;
      this.valuePanelMaxTimeForPressureRise.ValueText = "";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
	   this.label6.DisplayFormat.ReadOnly = false;
      this.label6.Location = new System.Drawing.Point(489, 56);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(13, 13);
      this.label6.TabIndex = 1007;
      this.label6.Text = "6";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	   this.label6.TextVarLink = null;
	   this.label6.Translate = false;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.DisplayFormat.ReadOnly = false;
      this.label5.Location = new System.Drawing.Point(443, 56);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(13, 13);
      this.label5.TabIndex = 1006;
      this.label5.Text = "5";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label5.TextVarLink = null;
      this.label5.Translate = false;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.DisplayFormat.ReadOnly = false;
      this.label4.Location = new System.Drawing.Point(397, 56);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(13, 13);
      this.label4.TabIndex = 1005;
      this.label4.Text = "4";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label4.TextVarLink = null;
      this.label4.Translate = false;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
	   this.label3.DisplayFormat.ReadOnly = false;
      this.label3.Location = new System.Drawing.Point(351, 56);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(13, 13);
      this.label3.TabIndex = 1004;
      this.label3.Text = "3";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	   this.label3.TextVarLink = null;
	   this.label3.Translate = false;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
	   this.label2.DisplayFormat.ReadOnly = false;
      this.label2.Location = new System.Drawing.Point(305, 56);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(13, 13);
      this.label2.TabIndex = 1003;
      this.label2.Text = "2";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	   this.label2.TextVarLink = null;
	   this.label2.Translate = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
	   this.label1.DisplayFormat.ReadOnly = false;
      this.label1.Location = new System.Drawing.Point(259, 56);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(13, 13);
      this.label1.TabIndex = 1002;
      this.label1.Text = "1";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	   this.label1.TextVarLink = null;
	   this.label1.Translate = false;
      // 
      // label0
      // 
      this.label0.AutoSize = true;
	   this.label0.DisplayFormat.ReadOnly = false;
      this.label0.Location = new System.Drawing.Point(213, 56);
      this.label0.Name = "label0";
      this.label0.Size = new System.Drawing.Size(13, 13);
      this.label0.TabIndex = 4;
      this.label0.Text = "0";
      this.label0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	   this.label0.TextVarLink = null;
	   this.label0.Translate = false;
      // 
      // labelDelayE50
      // 
      this.labelDelayE50.DisplayFormat.ReadOnly = false;
      this.labelDelayE50.Location = new System.Drawing.Point(9, 28);
      this.labelDelayE50.Name = "labelDelayE50";
	   this.labelDelayE50.Size = new System.Drawing.Size(177, 23);
      this.labelDelayE50.TabIndex = 0;
      this.labelDelayE50.Text = "Delay E50:";
	   this.labelDelayE50.TextVarLink = null;
      // 
      // trackBarDelayE50
      // 
      this.trackBarDelayE50.LargeChange = 1;
      this.trackBarDelayE50.Location = new System.Drawing.Point(206, 28);
      this.trackBarDelayE50.Maximum = 6;
      this.trackBarDelayE50.Name = "trackBarDelayE50";
      this.trackBarDelayE50.Size = new System.Drawing.Size(302, 45);
      this.trackBarDelayE50.TabIndex = 1;
      this.trackBarDelayE50.Scroll += new System.EventHandler(this.TrackBarDelayE50Scroll);
      // 
      // OptionsDiagnosisConfigureMessagesPage
      // 
      this.AutoSize = true;
      this.Controls.Add(this.groupBoxOperatingPressureTooLow);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.Events.GotFocusEvent = false;
      this.HelpInfo.Events.MouseDownEvent = true;
      this.HelpInfo.HelpFile = null;
      this.InfoLabelVisible = false;
      this.Name = "OptionsDiagnosisConfigureMessagesPage";
      this.Size = new System.Drawing.Size(1069, 476);
      this.Controls.SetChildIndex(this.groupBoxOperatingPressureTooLow, 0);
      this.groupBoxOperatingPressureTooLow.ResumeLayout(false);
      this.groupBoxOperatingPressureTooLow.PerformLayout();
      this.gbT2.ResumeLayout(false);
      this.gbT1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.trackBarDelayE50)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
