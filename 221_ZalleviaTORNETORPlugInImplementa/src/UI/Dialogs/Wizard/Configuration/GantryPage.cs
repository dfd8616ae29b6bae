/*
 * Runs the wizard page where the user configures a gantry axis motor unit: size, X and Y workspace
 * strokes, motor position and brake. InitSP binds the controls to shared wizard variables,
 * subscribes to their ValueChanged events and fills the page once; CleanupSP detaches the same
 * handlers. A size change drives the chain UpdateControls, ResetWorkspace, UpdatePortalPicture and
 * UpdateResult. Other variable changes only refresh the result code, and the picture too for motor
 * position. CheckPageValid gates the Next button by range-checking the typed stroke texts against
 * runtime limits and requiring a selected size.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.Properties;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Dialogs.Wizard.Configuration
{
    /// <summary>
    /// The page has no per-instance model of its own. Every value it edits lives in the shared
    /// Params tree, so another page changing those variables triggers these handlers while they are
    /// attached.
    /// </summary>
    public class GantryPage : CmxhPlugInConfigurationWizardPage
    {
        /// <summary>
        /// Holds the computed type code shown in the read-only result panel. It starts as the
        /// prefix "EXCM-" until UpdateResult first writes it, and only UpdateResult writes it.
        /// </summary>
        private readonly Zallevia.EditorSDK.Data.StringVar _axisMotorTypeStringVar;
        /// <summary>
        /// Container for components that need disposal; Dispose releases it only when disposing is
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine groupLineExcmAxisMotorUnit;
        private System.Windows.Forms.PictureBox pictureBoxAxisMotorUnit;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSize;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel radioPanelMotorPosition;
        private Zallevia.EditorSDK.Forms.Label labelBrake;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxBrake;
        private Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls.WizardStepUserControl wizardStepUserControl1;
        private Zallevia.EditorSDK.Forms.Label labelLeftSeperator;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelType;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelConfigurationResult;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelWorkspaceX;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelWorkspaceY;

        #region Constructor

        public GantryPage()
        {
            InitializeComponent();
            // Created after InitializeComponent but bound to the result panel only later in
            // InitSP, so the panel shows the designer text until then.
            _axisMotorTypeStringVar = new StringVar("EXCM-");
        }

        #endregion

        #region Init/Cleanup

        protected override void InitSP()
        {
            // The base initialisation runs first so that ServiceProvider and HelpInfo, used below,
            // are available.
            base.InitSP();
            //Help
            this.HelpInfo.HelpFile = "CmxhConfigurationWizardPortal";
            comboPanelType.HelpInfo.Bookmark = "GantryType";
            comboPanelSize.HelpInfo.Bookmark = "GantrySize";
            this.valuePanelWorkspaceX.Bookmark = "GantryStrokeX";
            this.valuePanelWorkspaceY.Bookmark = "GantryStrokeY";
            this.radioPanelMotorPosition.HelpInfo.Bookmark = "GantryMotorPosition";
            this.radioPanelMotorPosition.RadioButton1Bookmark = "GantryMotorPositionTop";
            this.radioPanelMotorPosition.RadioButton2Bookmark = "GantryMotorPositionBottom";
            this.checkBoxBrake.HelpInfo.Bookmark = "GantryBrake";

            // catch the value changed events of variables
            Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceX.ValueChanged += WorkspaceX_ValueChanged;
            Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceY.ValueChanged += WorkspaceY_ValueChanged;
            Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.ValueChanged += Size_ValueChanged;
            Params.CmmoBase.Plugin.ConfigurationWizard.Motor.MotorPosition.ValueChanged += MotorPosition_ValueChanged;
            Params.CmmoBase.Plugin.ConfigurationWizard.Motor.IsBrakeInstalled.ValueChanged += Brake_ValueChanged;
            // The filter is assigned before the size combo gets its variable link at the binding
            // step, so the list the link fills is already filtered.
            this.comboPanelSize.ComboBoxFilter = new ExcmSizeComboBoxFilter();

            //Captions and labels
            this.Text = this.ServiceProvider.TransTable.Translate(Translations.ConfigurationPanelNewConfigurationTitle.ID);
            this.comboPanelType.LabelTranslationKey = Translations.ParameterPageConfigurationLabelAxisType.ID;
            comboPanelSize.LabelTranslationKey = Translations.ParameterPageConfigurationSize.ID;
            this.valuePanelWorkspaceX.LabelTranslationKey = Translations.ParameterPageConfigurationLabelWorkspaceX.ID;
            this.valuePanelWorkspaceY.LabelTranslationKey = Translations.ParameterPageConfigurationLabelWorkspaceY.ID;
            this.radioPanelMotorPosition.LabelTranslationKey = Translations.ParameterPageConfigurationLabelMotorPosition.ID;
            this.labelBrake.TranslationKey = Translations.ParameterPageConfigurationLabelBrakePresent.ID;
            this.checkBoxBrake.TranslationKey = Translations.ParameterPageConfigurationValueBrakePresent.ID;
            this.roValuePanelConfigurationResult.LabelTranslationKey = Translations.WizardStepsCommonResult.ID;
            this.groupLineExcmAxisMotorUnit.TranslationKey = Translations.GrouplineAxisMotorUnitPlanarSurfaceGantry.ID;          
            
            // bind varibles with UserControls
            this.comboPanelType.ValueVarLink = Params.CmmoBase.Plugin.ConfigurationWizard.Axis.AxisMotorUnitType;
            this.comboPanelSize.ValueVarLink = Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size;
            this.valuePanelWorkspaceX.LimitedValueVarLink = Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceX;
            this.valuePanelWorkspaceY.LimitedValueVarLink = Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceY;
            // EnumBinding is switched on before ValueVarLink is assigned, so the link is made in
            // enum mode.
            this.radioPanelMotorPosition.EnumBinding = true;
            this.radioPanelMotorPosition.ValueVarLink = Params.CmmoBase.Plugin.ConfigurationWizard.Motor.MotorPosition;
            this.checkBoxBrake.CheckedVarLink = Params.CmmoBase.Plugin.ConfigurationWizard.Motor.IsBrakeInstalled;
            this.roValuePanelConfigurationResult.ValueVarLink = this._axisMotorTypeStringVar;

            //Units
            this.valuePanelWorkspaceX.UnitType = "Stroke";
            this.valuePanelWorkspaceX.UnitText = Translations.UnitStrokeMetric.TranslatedMsg;
            this.valuePanelWorkspaceY.UnitType = "Stroke";
            this.valuePanelWorkspaceY.UnitText = Translations.UnitStrokeMetric.TranslatedMsg;

            // update controls
            UpdateControls();

            //Update Limits
            UpdateWorkspaceX();
            UpdateWorkspaceY();
            this.ServiceProvider.SendCommand("UpdateStrokeLimits", CommandEventArgs.Empty);

            // The picture and result are computed last, once the limits request has been sent and
            // all variables are linked.
            UpdatePortalPicture();
            //Result
            UpdateResult();
        }

        /// <summary>
        /// Removes exactly the handlers added in InitSP. The base cleanup runs only after them,
        /// mirroring the init order.
        /// </summary>
        protected override void CleanupSP()
        {
            //detach all event handlers
            Params.CmmoBase.Plugin.ConfigurationWizard.Motor.IsBrakeInstalled.ValueChanged -= Brake_ValueChanged;
            Params.CmmoBase.Plugin.ConfigurationWizard.Motor.MotorPosition.ValueChanged -= MotorPosition_ValueChanged;
            Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceX.ValueChanged -= WorkspaceX_ValueChanged;
            Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceY.ValueChanged -= WorkspaceY_ValueChanged;
            Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.ValueChanged -= Size_ValueChanged;
            base.CleanupSP();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Starts from Back plus Next and then lets CheckPageValid narrow it to Back alone if the
        /// current entries are out of range.
        /// </summary>
        private void ExcmPageSetActive(object sender, CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            CheckPageValid();
            this.ServiceProvider.SendCommand("ConfigurationStepAxisMotorUnit", CommandEventArgs.Empty);
            this.HelpInfo.HelpFile = "CmxhConfigurationWizardPortal";
        }

        private void ExcmPageWizardBack(object sender, WizardPageEventArgs e)
        {
            // Wizard navigation identifies pages by their type name string, so renaming
            // ControllerPage or ResultPage changes the target.
            e.NewPage = typeof (ControllerPage).Name;
        }

        private void ExcmPageWizardNext(object sender, WizardPageEventArgs e)
        {
            e.NewPage = typeof(ResultPage).Name;
        }

        /// <summary>
        /// The order matters. Enabled states are set first, then ResetWorkspace overwrites the
        /// strokes (and for EXCM_10 also motor position and brake). The picture and result code are
        /// built last, from those reset values.
        /// </summary>
        private void Size_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
            ResetWorkspace();
            UpdatePortalPicture();
            UpdateResult();
        }

        private void WorkspaceX_ValueChanged(object sender, EventArgs e)
        {
            UpdateResult();
        }

        private void WorkspaceY_ValueChanged(object sender, EventArgs e)
        {
            UpdateResult();
        }

        private void MotorPosition_ValueChanged(object sender, EventArgs e)
        {
            UpdatePortalPicture();
            UpdateResult();
        }

        private void Brake_ValueChanged(object sender, EventArgs e)
        {
            UpdateResult();
        }

        #endregion

        #region GUI Event Handlers

        /// <summary>
        /// Validation runs when focus leaves a stroke field rather than on each keystroke, so Next
        /// can stay enabled while an invalid value is still being typed.
        /// </summary>
        private void ValuePanelWorkspaceX_Leave(object sender, EventArgs e)
        {
            CheckPageValid();
        }

        private void ValuePanelWorkspaceY_Leave(object sender, EventArgs e)
        {
            CheckPageValid();
        }

        #endregion

        #region functions

        /// <summary>
        /// Sets default strokes per size, for example EXCM_30 gives X 100 and Y 110. EXCM_10 also
        /// forces motor position TOP and no brake, which matches UpdateControls disabling those two
        /// controls for that size. Unknown zeroes both strokes, and any other size leaves the
        /// values unchanged.
        /// </summary>
        private void ResetWorkspace()
        {
            // Set the values
            switch (Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.Value)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.EXCM_40:
                    Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceX.Value = 200.0;
                    Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceY.Value = 200.0;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.EXCM_30:
                    Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceX.Value = 100.0;
                    Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceY.Value = 110.0;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.EXCM_10:
                    Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceX.Value = 150.0;
                    Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceY.Value = 110.0;
                    Params.CmmoBase.Plugin.ConfigurationWizard.Motor.MotorPosition.Value = CMMOBaseVarsT.MotorPositionsEnum.TOP;
                    Params.CmmoBase.Plugin.ConfigurationWizard.Motor.IsBrakeInstalled.Value = false;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Unknown:
                    Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceX.Value = 0.0;
                    Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceY.Value = 0.0;
                    break;
            }
            // The limits request is sent after the new defaults and before CheckPageValid, which
            // reads those limits.
            ServiceProvider.SendCommand("UpdateStrokeLimits", CommandEventArgs.Empty);

            CheckPageValid();
        }

        private void UpdateWorkspaceX()
        {
            // Decides only from whether the whole Axis variable group reports Valid, not from the
            // X stroke itself.
            if (Params.CmmoBase.Plugin.ConfigurationWizard.Axis.GetVar().Valid)
            {
                    SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            }
            else
            {
                SetWizardButtons(WizardButtons.Back);
            }
        }

        private void UpdateWorkspaceY()
        {
            if (Params.CmmoBase.Plugin.ConfigurationWizard.Axis.GetVar().Valid)
            {
                SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            }
            else
            {
                SetWizardButtons(WizardButtons.Back);
            }
        }

        /// <summary>
        /// Chooses the displayed image from the current size and motor position, replacing the
        /// designer default image.
        /// </summary>
        private void UpdatePortalPicture()
        {
            pictureBoxAxisMotorUnit.Image = ExcmPicture.GetExcmImage((CMMOBaseVarsT.ExcmSizesEnum)Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.Value, (CMMOBaseVarsT.MotorPositionsEnum)Params.CmmoBase.Plugin.ConfigurationWizard.Motor.MotorPosition.Value);
        }

        private void UpdateControls()
        {
            // The type combo is disabled in every branch. For EXCM_10 only the X stroke stays
            // editable, EXCM_30 and EXCM_40 enable all four value controls, and any other size
            // disables them all.
            switch (Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.Value)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.EXCM_10:
                    comboPanelType.Enabled = false;
                    valuePanelWorkspaceX.Enabled = true;
                    valuePanelWorkspaceY.Enabled = false;
                    checkBoxBrake.Enabled = false;
                    radioPanelMotorPosition.Enabled = false;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.EXCM_30:
                    comboPanelType.Enabled = false;
                    valuePanelWorkspaceX.Enabled = true;
                    valuePanelWorkspaceY.Enabled = true;
                    checkBoxBrake.Enabled = true;
                    radioPanelMotorPosition.Enabled = true;
                    break;

                case CMMOBaseVarsT.ExcmSizesEnum.EXCM_40:
                    comboPanelType.Enabled = false;
                    valuePanelWorkspaceX.Enabled = true;
                    valuePanelWorkspaceY.Enabled = true;
                    checkBoxBrake.Enabled = true;
                    radioPanelMotorPosition.Enabled = true;
                    break;

                default:
                    comboPanelType.Enabled = false;
                    valuePanelWorkspaceX.Enabled = false;
                    valuePanelWorkspaceY.Enabled = false;
                    checkBoxBrake.Enabled = false;
                    radioPanelMotorPosition.Enabled = false;
                    break;
            }
        }

        private void UpdateResult()
        {
            // With size Unknown the previous code is kept rather than cleared. The strokes are
            // truncated to int, so 150.9 becomes 150. The motor position is reduced to a flag that
            // is true only for BOTTOM.
            if (Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.Value != CMMOBaseVarsT.ExcmSizesEnum.Unknown)
                _axisMotorTypeStringVar.Value = TypeCodes.GetExcmTypeCode(
                    Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.Value,
                    (int)Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceX.Value,
                    (int)Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceY.Value,
                                                                 Params.CmmoBase.Plugin.ConfigurationWizard.Motor.IsBrakeInstalled.Value,
                                                                 Params.CmmoBase.Plugin.ConfigurationWizard.Motor.MotorPosition.Value == CMMOBaseVarsT.MotorPositionsEnum.BOTTOM);
        }

        private void CheckPageValid()
        {
            // Starts valid and only ever turns false. Each check below runs regardless of earlier
            // failures, and the buttons are set once at the end.
            bool pageValid = true;
            double minimum;
            double maximum;

            // The bounds come from runtime wizard limits rather than the bound variables, and the
            // test is on the typed text. Both ends are inclusive: with limits 50 and 500, a value
            // of 500 passes and 600 fails.
            minimum = Params.CmmoBase.Runtime.Limits.Position.WorkspaceXWizard.Minimum.Value;
            maximum = Params.CmmoBase.Runtime.Limits.Position.WorkspaceXWizard.Maximum.Value;
            // double.TryParse uses the current culture; empty or non-numeric text counts as
            // invalid and disables Next.
            double strokeX;
            if (!double.TryParse(this.valuePanelWorkspaceX.ValueText, out strokeX) || strokeX < minimum || strokeX > maximum)
            {
                pageValid = false;
            }
            minimum = Params.CmmoBase.Runtime.Limits.Position.WorkspaceYWizard.Minimum.Value;
            maximum = Params.CmmoBase.Runtime.Limits.Position.WorkspaceYWizard.Maximum.Value;
            double strokeY;
            if (!double.TryParse(this.valuePanelWorkspaceY.ValueText, out strokeY) || strokeY < minimum || strokeY > maximum)
            {
                pageValid = false;
            }
            //Size
            if (this.comboPanelSize.SelectedIndex == -1)
            {
               pageValid = false;
            }

            //Update Wizard Buttons
            if (pageValid)
            {
                SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            }
            else
            {
                SetWizardButtons(WizardButtons.Back);
            }
        }

        #endregion

        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finaliser. The base dispose always runs.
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
        /// Builds and places the child controls and wires the Leave handlers of the stroke panels
        /// and the page's SetActive, WizardNext and WizardBack events. InitSP later gives these
        /// controls translation keys, help bookmarks and variable links, so the texts set here
        /// apply only until then. Layout is suspended while controls are added and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupLineExcmAxisMotorUnit = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.comboPanelSize = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.radioPanelMotorPosition = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel();
            this.labelBrake = new Zallevia.EditorSDK.Forms.Label();
            this.checkBoxBrake = new Zallevia.EditorSDK.Forms.CheckBox();
            this.pictureBoxAxisMotorUnit = new System.Windows.Forms.PictureBox();
            this.wizardStepUserControl1 = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls.WizardStepUserControl();
            this.labelLeftSeperator = new Zallevia.EditorSDK.Forms.Label();
            this.comboPanelType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.roValuePanelConfigurationResult = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.valuePanelWorkspaceX = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelWorkspaceY = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAxisMotorUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // groupLineExcmAxisMotorUnit
            // 
            this.groupLineExcmAxisMotorUnit.BackColor = System.Drawing.SystemColors.Control;
            this.groupLineExcmAxisMotorUnit.Command = null;
            this.groupLineExcmAxisMotorUnit.LinkedVar = null;
            this.groupLineExcmAxisMotorUnit.Location = new System.Drawing.Point(242, 12);
            this.groupLineExcmAxisMotorUnit.Name = "groupLineExcmAxisMotorUnit";
            this.groupLineExcmAxisMotorUnit.Size = new System.Drawing.Size(602, 23);
            this.groupLineExcmAxisMotorUnit.TabIndex = 1;
            this.groupLineExcmAxisMotorUnit.Title = "Axis Motor Unit";            
            // 
            // comboPanelSize
            // 
            this.comboPanelSize.ComboBoxFilter = null;
            this.comboPanelSize.Command = null;
            this.comboPanelSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelSize.LabelText = "Size";
            this.comboPanelSize.LabelWidth = 160;
            this.comboPanelSize.LinkedVar = null;
            this.comboPanelSize.Location = new System.Drawing.Point(242, 70);
            this.comboPanelSize.Name = "comboPanelSize";
            this.comboPanelSize.SelectedIndex = -1;
            this.comboPanelSize.SelectedItem = null;
            this.comboPanelSize.SelectedValue = null;
            this.comboPanelSize.Size = new System.Drawing.Size(280, 24);
            this.comboPanelSize.TabIndex = 3;
            // 
            // radioPanelMotorPosition
            // 
            this.radioPanelMotorPosition.Command = null;
            this.radioPanelMotorPosition.EnumBinding = false;
            this.radioPanelMotorPosition.HideSelection = false;
            this.radioPanelMotorPosition.LabelText = "Motor Position";
            this.radioPanelMotorPosition.LabelWidth = 160;
            this.radioPanelMotorPosition.LinkedVar = null;
            this.radioPanelMotorPosition.Location = new System.Drawing.Point(242, 160);
            this.radioPanelMotorPosition.MinimumSize = new System.Drawing.Size(0, 24);
            this.radioPanelMotorPosition.Name = "radioPanelMotorPosition";
            this.radioPanelMotorPosition.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.radioPanelMotorPosition.RadioButton1Text = "Top";
            this.radioPanelMotorPosition.RadioButton1Width = 80;
            this.radioPanelMotorPosition.RadioButton2Text = "Bottom";
            this.radioPanelMotorPosition.RadioButton2Width = 80;
            this.radioPanelMotorPosition.Size = new System.Drawing.Size(320, 24);
            this.radioPanelMotorPosition.TabIndex = 6;
            // 
            // labelBrake
            // 
            this.labelBrake.AutoSize = true;
            this.labelBrake.DisplayFormat.ReadOnly = false;
            this.labelBrake.Location = new System.Drawing.Point(242, 190);
            this.labelBrake.Name = "labelBrake";
            this.labelBrake.Size = new System.Drawing.Size(35, 13);
            this.labelBrake.TabIndex = 7;
            this.labelBrake.Text = "Brake";
            this.labelBrake.TextVarLink = null;
            // 
            // checkBoxBrake
            // 
            this.checkBoxBrake.CheckedVarLink = null;
            this.checkBoxBrake.Location = new System.Drawing.Point(402, 190);
            this.checkBoxBrake.Name = "checkBoxBrake";
            this.checkBoxBrake.Size = new System.Drawing.Size(200, 17);
            this.checkBoxBrake.TabIndex = 8;
            this.checkBoxBrake.Text = "Present";
            this.checkBoxBrake.UseVisualStyleBackColor = true;
            // 
            // pictureBoxAxisMotorUnit
            // 
            this.pictureBoxAxisMotorUnit.Image = global::Zallevia.TORNETOR.PlugInImplementation.Cmxh.Properties.Resources.EXCH_40_B;
            this.pictureBoxAxisMotorUnit.Location = new System.Drawing.Point(646, 40);
            this.pictureBoxAxisMotorUnit.Name = "pictureBoxAxisMotorUnit";
            this.pictureBoxAxisMotorUnit.Size = new System.Drawing.Size(200, 145);
            this.pictureBoxAxisMotorUnit.TabIndex = 43;
            this.pictureBoxAxisMotorUnit.TabStop = false;
            // 
            // wizardStepUserControl1
            // 
            this.wizardStepUserControl1.Command = null;
            this.wizardStepUserControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.wizardStepUserControl1.LinkedVar = null;
            this.wizardStepUserControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardStepUserControl1.Name = "wizardStepUserControl1";
            this.wizardStepUserControl1.Size = new System.Drawing.Size(230, 455);
            this.wizardStepUserControl1.TabIndex = 10;
            // 
            // labelLeftSeperator
            // 
            this.labelLeftSeperator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLeftSeperator.DisplayFormat.ReadOnly = false;
            this.labelLeftSeperator.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLeftSeperator.Location = new System.Drawing.Point(230, 0);
            this.labelLeftSeperator.Name = "labelLeftSeperator";
            this.labelLeftSeperator.Size = new System.Drawing.Size(2, 455);
            this.labelLeftSeperator.TabIndex = 0;
            this.labelLeftSeperator.TextVarLink = null;
            // 
            // comboPanelType
            // 
            this.comboPanelType.ComboBoxFilter = null;
            this.comboPanelType.Command = null;
            this.comboPanelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelType.LabelText = "Type";
            this.comboPanelType.LabelWidth = 160;
            this.comboPanelType.LinkedVar = null;
            this.comboPanelType.Location = new System.Drawing.Point(242, 40);
            this.comboPanelType.Name = "comboPanelType";
            this.comboPanelType.SelectedIndex = -1;
            this.comboPanelType.SelectedItem = null;
            this.comboPanelType.SelectedValue = null;
            this.comboPanelType.Size = new System.Drawing.Size(280, 24);
            this.comboPanelType.TabIndex = 2;
            // 
            // roValuePanelConfigurationResult
            // 
            this.roValuePanelConfigurationResult.Command = null;
            this.roValuePanelConfigurationResult.LabelText = "Result:";
            this.roValuePanelConfigurationResult.LabelWidth = 156F;
            this.roValuePanelConfigurationResult.LinkedVar = null;
            this.roValuePanelConfigurationResult.Location = new System.Drawing.Point(242, 235);
            this.roValuePanelConfigurationResult.Name = "roValuePanelConfigurationResult";
            this.roValuePanelConfigurationResult.Size = new System.Drawing.Size(400, 24);
            this.roValuePanelConfigurationResult.TabIndex = 9;
            this.roValuePanelConfigurationResult.UnitText = "";
            this.roValuePanelConfigurationResult.UnitWidth = 40F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelConfigurationResult.ValueDisplayFormat = variantFormat1;
            this.roValuePanelConfigurationResult.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelConfigurationResult.ValueText = "EXCM-30-200-188-ST-B";
            this.roValuePanelConfigurationResult.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // valuePanelWorkspaceX
            // 
            this.valuePanelWorkspaceX.Command = null;
            this.valuePanelWorkspaceX.LabelText = "Workspace X Stroke";
            this.valuePanelWorkspaceX.LabelWidth = 160F;
            this.valuePanelWorkspaceX.LinkedVar = null;
            this.valuePanelWorkspaceX.Location = new System.Drawing.Point(242, 100);
            this.valuePanelWorkspaceX.Name = "valuePanelWorkspaceX";
            this.valuePanelWorkspaceX.Size = new System.Drawing.Size(300, 24);
            this.valuePanelWorkspaceX.TabIndex = 4;
            this.valuePanelWorkspaceX.UnitText = "mm";
            this.valuePanelWorkspaceX.UnitTranslate = false;
            this.valuePanelWorkspaceX.UnitWidth = 40F;
            this.valuePanelWorkspaceX.ValueText = "";
            this.valuePanelWorkspaceX.Leave += new System.EventHandler(this.ValuePanelWorkspaceX_Leave);
            // 
            // valuePanelWorkspaceY
            // 
            this.valuePanelWorkspaceY.Command = null;
            this.valuePanelWorkspaceY.LabelText = "Workspace Y Stroke";
            this.valuePanelWorkspaceY.LabelWidth = 160F;
            this.valuePanelWorkspaceY.LinkedVar = null;
            this.valuePanelWorkspaceY.Location = new System.Drawing.Point(242, 130);
            this.valuePanelWorkspaceY.Name = "valuePanelWorkspaceY";
            this.valuePanelWorkspaceY.Size = new System.Drawing.Size(300, 24);
            this.valuePanelWorkspaceY.TabIndex = 5;
            this.valuePanelWorkspaceY.UnitText = "mm";
            this.valuePanelWorkspaceY.UnitTranslate = false;
            this.valuePanelWorkspaceY.UnitWidth = 40F;
            this.valuePanelWorkspaceY.ValueText = "";
            this.valuePanelWorkspaceY.Leave += new System.EventHandler(this.ValuePanelWorkspaceY_Leave);
            // 
            // GantryPage
            // 
            this.Controls.Add(this.valuePanelWorkspaceY);
            this.Controls.Add(this.valuePanelWorkspaceX);
            this.Controls.Add(this.roValuePanelConfigurationResult);
            this.Controls.Add(this.comboPanelType);
            this.Controls.Add(this.labelLeftSeperator);
            this.Controls.Add(this.wizardStepUserControl1);
            this.Controls.Add(this.checkBoxBrake);
            this.Controls.Add(this.labelBrake);
            this.Controls.Add(this.radioPanelMotorPosition);
            this.Controls.Add(this.comboPanelSize);
            this.Controls.Add(this.pictureBoxAxisMotorUnit);
            this.Controls.Add(this.groupLineExcmAxisMotorUnit);
            this.Name = "GantryPage";
            this.Size = new System.Drawing.Size(883, 455);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.ExcmPageSetActive);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ExcmPageWizardNext);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ExcmPageWizardBack);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAxisMotorUnit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
