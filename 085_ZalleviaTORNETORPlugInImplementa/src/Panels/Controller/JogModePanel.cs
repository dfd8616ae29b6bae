/*
 * Provides the jog-mode settings page for one axis: seven value panels in three group boxes, plus
 * a help picture. The configuration constructor sets translation keys first and help bookmarks
 * second, because each value panel's bookmark is copied from its translation key. InitSP then
 * binds each panel to its jog-mode parameter and unit type for AxisIndex. The CommunicationAdapter
 * getter builds a new adapter on every read, pairing those seven panels with this axis's jog-mode
 * upload and download methods. IsValid fails whenever the jog-mode parameter block is invalid.
 */
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller
{
  /// <summary>
  /// Inherits AxisIndex, Params, HelpInfo and the InitSP hook from AxisPage, so every binding below
  /// is resolved per axis.
  /// </summary>
  public class JogModePanel : AxisPage
  {
    #region Define components

    /// <summary>
    /// Container handed to the picture box and group box constructors in InitializeComponent and
    /// disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxCrawling;
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxJogParameters;
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxSwitchAfterTeach;
    private Zallevia.EditorSDK.Forms.IndexedPictureBox indexedPictureBox;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAcceleration;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDeceleration;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelJerk;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSwitchingTime;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTimeSlowMotion;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelVelocity1;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelVelocity2;
    #endregion

    #region Constructor/Destructor

    /// <summary>
    /// NOTE:	Only for wizards and designers!!!!!!!!!!
    /// </summary>
    public JogModePanel()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// Unlike the parameterless constructor, this one also sets translation keys, bookmarks and the
    /// picture, so designer instances show raw control names and no image.
    /// </summary>
    public JogModePanel(AxisPageConfiguration configuration) : base(configuration)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      SetTranslationKeys();
      // Must stay after SetTranslationKeys; run earlier, the value panel bookmarks would copy
      // unset keys.
      SetBookmarks();

      // The manifest name must match the embedded bitmap's resource name exactly, including
      // namespace and case, or no stream is found.
      indexedPictureBox.Image = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Jog.bmp"));
    }

    #endregion

    #region Properties

    public override CommunicationAdapter CommunicationAdapter
    {
      // The seven synchronisation units list every value panel once and no group box or picture,
      // so only the panel values take part in upload and download.
      get
      {
        // Axis view
        ArrayList synchronisationUnits = new ArrayList()
        { new SynchronisationUnit( valuePanelAcceleration
                                 ), 
          new SynchronisationUnit( valuePanelDeceleration
                                 ), 
          new SynchronisationUnit( valuePanelVelocity1
                                 ), 
          new SynchronisationUnit( valuePanelVelocity2
                                 ), 
          new SynchronisationUnit( valuePanelJerk
                                 ), 
          new SynchronisationUnit( valuePanelTimeSlowMotion
                                 ), 
          new SynchronisationUnit( valuePanelSwitchingTime
                                 ), 
        };

        // Each method array holds a single name built for this axis, so upload and download each
        // run one page-level method.
        return new AxisCommunicationAdapter( AxisIndex
                                           , Translations.TreeViewJogMode.ID
                                           , new string[] { CommunicationMethodsManager.GetMethodUploadPageJogMode( AxisIndex ) }
                                           , new string[] { CommunicationMethodsManager.GetMethodDownloadPageJogMode( AxisIndex ) }
                                           , (SynchronisationUnit[])synchronisationUnits.ToArray( typeof( SynchronisationUnit ) )
                                           );
      }
    }
    #endregion

    #region Public methods

    /// <see cref="ViewPlugInBase"/>
    public override bool IsValid()
    {
      // Checks the jog-mode parameter block before the base check; when it is invalid the base
      // check is skipped and the page reports false.
      if( Params.Cmmx.Axis.Controller.JogMode.GetVar().Valid)
        return base.IsValid();
      return false;
    }

    #endregion

    /// <summary>
    /// Group boxes get a TranslationKey, while value panels get a LabelTranslationKey for their
    /// label only.
    /// </summary>
    protected void SetTranslationKeys()
    {
      valuePanelDeceleration.LabelTranslationKey      = Translations.JogModeDeceleration.ID;
      valuePanelAcceleration.LabelTranslationKey      = Translations.JogModeAcceleration.ID;
      valuePanelTimeSlowMotion.LabelTranslationKey    = Translations.JogModeSlowMovingTime.ID;
      valuePanelJerk.LabelTranslationKey              = Translations.JogModeJerk.ID;
      valuePanelSwitchingTime.LabelTranslationKey     = Translations.JogModeSwitchingTime.ID;
      valuePanelVelocity1.LabelTranslationKey         = Translations.JogModeVelocity1.ID;
      groupBoxCrawling.TranslationKey                 = Translations.JogModeGroupCrawl.ID;
      groupBoxJogParameters.TranslationKey            = Translations.JogModeJogParameters.ID;
      groupBoxSwitchAfterTeach.TranslationKey         = Translations.JogModeGroupSwitchAfterTeach.ID;
      valuePanelVelocity2.LabelTranslationKey         = Translations.JogModeVelocity2.ID;
    }

    protected void SetBookmarks()
    {
      // Uses the runtime type name, so a subclass would point to a help file named after itself.
      this.HelpInfo.HelpFile = this.GetType().Name;

      // The picture's bookmark is a fixed string, while each value panel reuses its translation
      // key as its bookmark.
      indexedPictureBox.HelpInfo.Bookmark               = "ApplicationDataJogPicture";
      valuePanelDeceleration.HelpInfo.Bookmark          = valuePanelDeceleration.LabelTranslationKey;
      valuePanelAcceleration.HelpInfo.Bookmark          = valuePanelAcceleration.LabelTranslationKey;
      valuePanelTimeSlowMotion.HelpInfo.Bookmark        = valuePanelTimeSlowMotion.LabelTranslationKey;
      valuePanelJerk.HelpInfo.Bookmark                  = valuePanelJerk.LabelTranslationKey;
      valuePanelSwitchingTime.HelpInfo.Bookmark         = valuePanelSwitchingTime.LabelTranslationKey;
      valuePanelVelocity1.HelpInfo.Bookmark             = valuePanelVelocity1.LabelTranslationKey;
      valuePanelVelocity2.HelpInfo.Bookmark             = valuePanelVelocity2.LabelTranslationKey;
    }

    #region Override Methods

    /// <summary>
    /// Calls the base first, then binds each panel to its variable and sets its display unit.
    /// </summary>
    protected override void InitSP()
    {
      base.InitSP();

      valuePanelDeceleration.ValueVarLink           = Params.Cmmx.Axis.Controller.JogMode.Deceleration;
      valuePanelAcceleration.ValueVarLink           = Params.Cmmx.Axis.Controller.JogMode.Acceleration;
      valuePanelTimeSlowMotion.ValueVarLink         = Params.Cmmx.Axis.Controller.JogMode.SlowMovingTime;
      // Jerk binds to the Percentage sub-value, matching the "Percent" unit set below.
      valuePanelJerk.ValueVarLink                   = Params.Cmmx.Axis.Controller.JogMode.Jerk.Percentage;
      valuePanelSwitchingTime.ValueVarLink          = Params.Cmmx.Axis.Controller.JogMode.SwitchingTime;
      valuePanelVelocity1.ValueVarLink              = Params.Cmmx.Axis.Controller.JogMode.Velocity1;
      valuePanelVelocity2.ValueVarLink              = Params.Cmmx.Axis.Controller.JogMode.Velocity2;

      // Acceleration and deceleration share the acceleration unit type for this axis, so both
      // switch units together.
      valuePanelDeceleration.UnitType               = UnitTypeManager.GetAccelerationUnitType( AxisIndex );
      valuePanelAcceleration.UnitType               = UnitTypeManager.GetAccelerationUnitType( AxisIndex );
      // Both time panels use the fixed "Time" unit rather than one looked up per axis.
      valuePanelTimeSlowMotion.UnitType             = "Time";
      valuePanelJerk.UnitType                       = "Percent";
      valuePanelSwitchingTime.UnitType              = "Time";
      // Both velocity panels use this axis's velocity unit type.
      valuePanelVelocity1.UnitType                  = UnitTypeManager.GetVelocityUnitType( AxisIndex );
      valuePanelVelocity2.UnitType                  = UnitTypeManager.GetVelocityUnitType( AxisIndex );
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Disposes the container's components only on an explicit Dispose call, not during
      // finalization; the base is disposed in both cases.
      if( disposing )
      {
        if( components != null )
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion

    
    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() 
    {
      this.components = new System.ComponentModel.Container();
      this.indexedPictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
      this.valuePanelDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelVelocity1 = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelTimeSlowMotion = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelVelocity2 = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelSwitchingTime = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelJerk = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.groupBoxCrawling = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.groupBoxJogParameters = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.groupBoxSwitchAfterTeach = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.indexedPictureBox)).BeginInit();
      this.groupBoxCrawling.SuspendLayout();
      this.groupBoxJogParameters.SuspendLayout();
      this.groupBoxSwitchAfterTeach.SuspendLayout();
      this.SuspendLayout();
      // 
      // indexedPictureBox
      // 
      this.indexedPictureBox.BackColor = System.Drawing.SystemColors.Info;
      this.indexedPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.indexedPictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.indexedPictureBox.Location = new System.Drawing.Point(416, 16);
      this.indexedPictureBox.Name = "indexedPictureBox";
      this.indexedPictureBox.Size = new System.Drawing.Size(179, 154);
      this.indexedPictureBox.TabIndex = 7;
      this.indexedPictureBox.TabStop = false;
      // 
      // valuePanelDeceleration
      // 
      this.valuePanelDeceleration.Command = null;
      this.valuePanelDeceleration.DisplayFormat.ReadOnly = false;
      this.valuePanelDeceleration.EditFormat.ReadOnly = false;
      this.valuePanelDeceleration.LabelText = "valuePanelDeceleration";
      this.valuePanelDeceleration.LabelWidth = 144;
      this.valuePanelDeceleration.LinkedVar = null;
      this.valuePanelDeceleration.Location = new System.Drawing.Point(8, 64);
      this.valuePanelDeceleration.MaxValue = 0D;
      this.valuePanelDeceleration.MinValue = 0D;
      this.valuePanelDeceleration.Name = "valuePanelDeceleration";
      this.valuePanelDeceleration.Size = new System.Drawing.Size(264, 24);
      this.valuePanelDeceleration.TabIndex = 3;
      this.valuePanelDeceleration.UnitWidth = 56;
      this.valuePanelDeceleration.ValueText = "";
      // 
      // valuePanelAcceleration
      // 
      this.valuePanelAcceleration.Command = null;
      this.valuePanelAcceleration.DisplayFormat.ReadOnly = false;
      this.valuePanelAcceleration.EditFormat.ReadOnly = false;
      this.valuePanelAcceleration.LabelText = "valuePanelAcceleration";
      this.valuePanelAcceleration.LabelWidth = 144;
      this.valuePanelAcceleration.LinkedVar = null;
      this.valuePanelAcceleration.Location = new System.Drawing.Point(8, 40);
      this.valuePanelAcceleration.MaxValue = 0D;
      this.valuePanelAcceleration.MinValue = 0D;
      this.valuePanelAcceleration.Name = "valuePanelAcceleration";
      this.valuePanelAcceleration.Size = new System.Drawing.Size(264, 24);
      this.valuePanelAcceleration.TabIndex = 2;
      this.valuePanelAcceleration.UnitWidth = 56;
      this.valuePanelAcceleration.ValueText = "";
      // 
      // valuePanelVelocity1
      // 
      this.valuePanelVelocity1.Command = null;
      this.valuePanelVelocity1.DisplayFormat.ReadOnly = false;
      this.valuePanelVelocity1.EditFormat.ReadOnly = false;
      this.valuePanelVelocity1.LabelText = "valuePanelVelocity1";
      this.valuePanelVelocity1.LabelWidth = 144;
      this.valuePanelVelocity1.LinkedVar = null;
      this.valuePanelVelocity1.Location = new System.Drawing.Point(8, 16);
      this.valuePanelVelocity1.MaxValue = 0D;
      this.valuePanelVelocity1.MinValue = 0D;
      this.valuePanelVelocity1.Name = "valuePanelVelocity1";
      this.valuePanelVelocity1.Size = new System.Drawing.Size(264, 24);
      this.valuePanelVelocity1.TabIndex = 0;
      this.valuePanelVelocity1.UnitWidth = 56;
      this.valuePanelVelocity1.ValueText = "";
      // 
      // valuePanelTimeSlowMotion
      // 
      this.valuePanelTimeSlowMotion.Command = null;
      this.valuePanelTimeSlowMotion.DisplayFormat.ReadOnly = false;
      this.valuePanelTimeSlowMotion.EditFormat.ReadOnly = false;
      this.valuePanelTimeSlowMotion.LabelText = "valuePanelTimeSlowMotion";
      this.valuePanelTimeSlowMotion.LabelWidth = 144;
      this.valuePanelTimeSlowMotion.LinkedVar = null;
      this.valuePanelTimeSlowMotion.Location = new System.Drawing.Point(8, 40);
      this.valuePanelTimeSlowMotion.MaxValue = 0D;
      this.valuePanelTimeSlowMotion.MinValue = 0D;
      this.valuePanelTimeSlowMotion.Name = "valuePanelTimeSlowMotion";
      this.valuePanelTimeSlowMotion.Size = new System.Drawing.Size(264, 24);
      this.valuePanelTimeSlowMotion.TabIndex = 5;
      this.valuePanelTimeSlowMotion.UnitWidth = 56;
      this.valuePanelTimeSlowMotion.ValueText = "";
      // 
      // valuePanelVelocity2
      // 
      this.valuePanelVelocity2.Command = null;
      this.valuePanelVelocity2.DisplayFormat.ReadOnly = false;
      this.valuePanelVelocity2.EditFormat.ReadOnly = false;
      this.valuePanelVelocity2.LabelText = "valuePanelVelocity2";
      this.valuePanelVelocity2.LabelWidth = 144;
      this.valuePanelVelocity2.LinkedVar = null;
      this.valuePanelVelocity2.Location = new System.Drawing.Point(8, 16);
      this.valuePanelVelocity2.MaxValue = 0D;
      this.valuePanelVelocity2.MinValue = 0D;
      this.valuePanelVelocity2.Name = "valuePanelVelocity2";
      this.valuePanelVelocity2.Size = new System.Drawing.Size(264, 24);
      this.valuePanelVelocity2.TabIndex = 1;
      this.valuePanelVelocity2.UnitWidth = 56;
      this.valuePanelVelocity2.ValueText = "";
      // 
      // valuePanelSwitchingTime
      // 
      this.valuePanelSwitchingTime.Command = null;
      this.valuePanelSwitchingTime.DisplayFormat.ReadOnly = false;
      this.valuePanelSwitchingTime.EditFormat.ReadOnly = false;
      this.valuePanelSwitchingTime.LabelText = "valuePanelSwitchingTime";
      this.valuePanelSwitchingTime.LabelWidth = 144;
      this.valuePanelSwitchingTime.LinkedVar = null;
      this.valuePanelSwitchingTime.Location = new System.Drawing.Point(8, 16);
      this.valuePanelSwitchingTime.MaxValue = 0D;
      this.valuePanelSwitchingTime.MinValue = 0D;
      this.valuePanelSwitchingTime.Name = "valuePanelSwitchingTime";
      this.valuePanelSwitchingTime.Size = new System.Drawing.Size(264, 24);
      this.valuePanelSwitchingTime.TabIndex = 6;
      this.valuePanelSwitchingTime.UnitWidth = 56;
      this.valuePanelSwitchingTime.ValueText = "";
      // 
      // valuePanelJerk
      // 
      this.valuePanelJerk.Command = null;
      this.valuePanelJerk.DisplayFormat.ReadOnly = false;
      this.valuePanelJerk.EditFormat.ReadOnly = false;
      this.valuePanelJerk.LabelText = "valuePanelJerk";
      this.valuePanelJerk.LabelWidth = 144;
      this.valuePanelJerk.LinkedVar = null;
      this.valuePanelJerk.Location = new System.Drawing.Point(8, 88);
      this.valuePanelJerk.MaxValue = 0D;
      this.valuePanelJerk.MinValue = 0D;
      this.valuePanelJerk.Name = "valuePanelJerk";
      this.valuePanelJerk.Size = new System.Drawing.Size(264, 24);
      this.valuePanelJerk.TabIndex = 4;
      this.valuePanelJerk.UnitWidth = 56;
      this.valuePanelJerk.ValueText = "";
      // 
      // groupBoxCrawling
      // 
      this.groupBoxCrawling.ComponentsEnabled = true;
      this.groupBoxCrawling.Controls.Add(this.valuePanelVelocity1);
      this.groupBoxCrawling.Controls.Add(this.valuePanelTimeSlowMotion);
      this.groupBoxCrawling.Location = new System.Drawing.Point(8, 8);
      this.groupBoxCrawling.Name = "groupBoxCrawling";
      this.groupBoxCrawling.Size = new System.Drawing.Size(360, 72);
      this.groupBoxCrawling.TabIndex = 8;
      this.groupBoxCrawling.TabStop = false;
      this.groupBoxCrawling.Text = "groupBoxCrawling";
      this.groupBoxCrawling.TranslationKey = null;
      // 
      // groupBoxJogParameters
      // 
      this.groupBoxJogParameters.ComponentsEnabled = true;
      this.groupBoxJogParameters.Controls.Add(this.valuePanelDeceleration);
      this.groupBoxJogParameters.Controls.Add(this.valuePanelAcceleration);
      this.groupBoxJogParameters.Controls.Add(this.valuePanelVelocity2);
      this.groupBoxJogParameters.Controls.Add(this.valuePanelJerk);
      this.groupBoxJogParameters.Location = new System.Drawing.Point(8, 88);
      this.groupBoxJogParameters.Name = "groupBoxJogParameters";
      this.groupBoxJogParameters.Size = new System.Drawing.Size(360, 120);
      this.groupBoxJogParameters.TabIndex = 9;
      this.groupBoxJogParameters.TabStop = false;
      this.groupBoxJogParameters.Text = "groupBoxJogParameters";
      this.groupBoxJogParameters.TranslationKey = null;
      // 
      // groupBoxSwitchAfterTeach
      // 
      this.groupBoxSwitchAfterTeach.ComponentsEnabled = true;
      this.groupBoxSwitchAfterTeach.Controls.Add(this.valuePanelSwitchingTime);
      this.groupBoxSwitchAfterTeach.Location = new System.Drawing.Point(8, 216);
      this.groupBoxSwitchAfterTeach.Name = "groupBoxSwitchAfterTeach";
      this.groupBoxSwitchAfterTeach.Size = new System.Drawing.Size(360, 48);
      this.groupBoxSwitchAfterTeach.TabIndex = 10;
      this.groupBoxSwitchAfterTeach.TabStop = false;
      this.groupBoxSwitchAfterTeach.Text = "groupBoxSwitchAfterTeach";
      this.groupBoxSwitchAfterTeach.TranslationKey = null;
      // 
      // JogModePanel
      // 
      this.Controls.Add(this.groupBoxSwitchAfterTeach);
      this.Controls.Add(this.groupBoxJogParameters);
      this.Controls.Add(this.groupBoxCrawling);
      this.Controls.Add(this.indexedPictureBox);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "JogModePanel";
      this.Size = new System.Drawing.Size(1355, 598);
      ((System.ComponentModel.ISupportInitialize)(this.indexedPictureBox)).EndInit();
      this.groupBoxCrawling.ResumeLayout(false);
      this.groupBoxJogParameters.ResumeLayout(false);
      this.groupBoxSwitchAfterTeach.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
