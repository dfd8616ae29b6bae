/*
 * A settings page for one axis: it binds two switch-type radio panels and a set of
 * stop-deceleration and general-limit value panels to named parameters, and gives them unit types,
 * translation keys and help bookmarks. InitSP subscribes to the application velocity minimum and
 * maximum and to the motor identifier, then brings the page in line with their current values.
 * CleanupSP removes the same handlers before handing over to the base class. An expert-mode
 * parameter, flipped by the enable-editing button, decides whether the limit panels can be edited
 * and whether the default-values button is shown. The CommunicationAdapter property groups the
 * bound values into synchronisation units for the page's upload and download commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zallevia.Common.Validation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Axis 
{
	/// <summary>
	/// Summary description for AxisPanel.
	/// </summary>
	internal class AxisPanel : CmmpAsMainPage
	{

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxStopDecelerations;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxGeneralLimitations;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelPositionRange;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelLimitSwitch;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelQuickStop;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelVelocityPositive;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelVelocityNegative;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSelectedAxis;
        private Zallevia.EditorSDK.Forms.Button buttonEnableEditing;
        private Zallevia.EditorSDK.Forms.Button buttonDefaultValues;        
        /// <summary>
        /// Bound to the VelocityNegativeDifferent flag, which also drives the negative velocity
        /// panel's EnabledVar in SetupDataBinding.
        /// </summary>
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxVelocityNegativeDifferent;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOverspeedProtection;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelThreadSpeed;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelShutdownLevelFollowingError;
        
        /// <summary>
        /// Container passed to the three group boxes in InitializeComponent; Dispose releases it
        /// only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSwitchTypes;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel radioPanelHomingSwitch;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel radioPanelLimitSwitch;
		
		#region Constructor	
        public AxisPanel() 
		{
			// Required for Windows Form Designer support
            InitializeComponent();
            valuePanelVelocityPositive.DisplayMode = DisplayMode.Minimal;
            valuePanelVelocityNegative.DisplayMode = DisplayMode.Normal;
            // Clicking this button issues the page-reset command, but UpdateControls hides it
            // unless expert mode is on, and the designer starts it hidden.
            buttonDefaultValues.Command = Commands.ResetPageAxisData;
        }
        #endregion

        #region + public methods +
        /// <summary>
        /// The handlers are attached before the first UpdateControls and UpdateLimit calls, so the
        /// panels follow later parameter changes. The two calls apply the current values at once
        /// rather than waiting for the first event.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            Params.Limits.Application.Velocity.Minimum.ValueChanged += new EventHandler(VelocityMinimum_ValueChanged);
            Params.Limits.Application.Velocity.Maximum.ValueChanged += new EventHandler(VelocityMaximum_ValueChanged);
            Params.CmmpAs.Configuration.Motor.Id.ValueChanged += new EventHandler(MotorId_ValueChanged);

            UpdateControls();
            UpdateLimit();
        }

        protected override void CleanupSP()
        {
            // Removing with a newly created delegate still works, because delegates to the same
            // method on the same instance compare equal. Each subscription made in InitSP needs a
            // matching removal here, or the parameter objects keep a reference to this page.
            Params.Limits.Application.Velocity.Minimum.ValueChanged -= new EventHandler(VelocityMinimum_ValueChanged); ;
            Params.Limits.Application.Velocity.Maximum.ValueChanged -= new EventHandler(VelocityMaximum_ValueChanged);
            Params.CmmpAs.Configuration.Motor.Id.ValueChanged -= new EventHandler(MotorId_ValueChanged);

            base.CleanupSP();
        }

        /// <summary>
        /// Radio panels take the parameter object itself through ValueVarLink, while value panels
        /// and the check box take the parameter's FullName string.
        /// </summary>
        protected override void SetupDataBinding()
        {
            radioPanelLimitSwitch.ValueVarLink =
                Params.CmmpAs.Axis.SwitchTypes.LimitSwitchType;
            radioPanelHomingSwitch.ValueVarLink =
                Params.CmmpAs.Axis.SwitchTypes.HomingSwitchType;

            valuePanelPositionRange.ValueVar =
                Params.CmmpAs.Axis.LimitSettings.StopDecelerations.PositionRange.FullName;

            valuePanelLimitSwitch.ValueVar =
                Params.CmmpAs.Axis.LimitSettings.StopDecelerations.LimitSwitch.FullName;

            valuePanelQuickStop.ValueVar =
                Params.CmmpAs.Axis.LimitSettings.StopDecelerations.QuickStop.FullName;

            valuePanelVelocityPositive.ValueVar =
                Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.FullName;

            valuePanelVelocityNegative.ValueVar =
                Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityNegative.FullName;
            
            // Only shows the configured axis description; the designer makes this panel
            // non-editable, and neither UpdateControls nor the communication adapter touches it.
            valuePanelSelectedAxis.ValueVar =
                Params.CmmpAs.Configuration.Axis.Description.FullName;

            checkBoxVelocityNegativeDifferent.CheckedVar =
                Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityNegativeDifferent.FullName;

            valuePanelOverspeedProtection.ValueVar =
                Params.CmmpAs.Axis.LimitSettings.Misc.OverspeedProtection.FullName;

            valuePanelThreadSpeed.ValueVar =
                Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.ThreadSpeed.FullName;

            valuePanelShutdownLevelFollowingError.ValueVar =
                Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.ShutdownLevelFollowingError.FullName;

            // This points at the same flag the check box edits, so the negative velocity panel's
            // enabled state follows that check box.
            valuePanelVelocityNegative.EnabledVar =
                Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityNegativeDifferent.FullName;
        }

        /// <summary>
        /// The three stop decelerations share the "Acceleration" unit, and the three speed-like
        /// panels share "Velocity". Thread speed is shown in percent and the following-error
        /// shutdown level as a position.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelPositionRange.UnitType = "Acceleration";
            valuePanelLimitSwitch.UnitType = "Acceleration";
            valuePanelQuickStop.UnitType = "Acceleration";
            valuePanelVelocityPositive.UnitType = "Velocity";
            valuePanelVelocityNegative.UnitType = "Velocity";
            valuePanelOverspeedProtection.UnitType = "Velocity";
            valuePanelThreadSpeed.UnitType = "Percent";
            valuePanelShutdownLevelFollowingError.UnitType = "Position";            
        }

        protected override void SetupTranslations()
        {
            groupBoxSwitchTypes.TranslationKey = Translations.AxisSwitchTypes.ID;
            radioPanelLimitSwitch.LabelTranslationKey = Translations.AxisLimitSwitchType.ID;
            radioPanelHomingSwitch.LabelTranslationKey = Translations.AxisHomingSwitchType.ID;
            groupBoxStopDecelerations.TranslationKey = Translations.AxisStopDecelerations.ID;
            groupBoxGeneralLimitations.TranslationKey = Translations.AxisGeneralLimitations.ID;
            valuePanelPositionRange.LabelTranslationKey = Translations.AxisStopDecelerationsPositionRange.ID;
            valuePanelLimitSwitch.LabelTranslationKey = Translations.AxisLimitSwitch.ID;
            valuePanelQuickStop.LabelTranslationKey = Translations.AxisQuickStop.ID;
            valuePanelVelocityPositive.LabelTranslationKey = Translations.AxisLimitVelocityPositive.ID;
            valuePanelVelocityNegative.LabelTranslationKey = Translations.AxisLimitVelocityNegative.ID;            
            valuePanelSelectedAxis.LabelTranslationKey = Translations.AxisSelectedAxis.ID;
            buttonEnableEditing.TranslationKey = Translations.EnableEditing.ID;
            buttonDefaultValues.TranslationKey = Translations.DefaultValues.ID;
            checkBoxVelocityNegativeDifferent.TranslationKey = Translations.AxisLimitVelocityDifferent.ID;
            valuePanelOverspeedProtection.LabelTranslationKey = Translations.AxisMiscOverspeedProtection.ID;            
            valuePanelThreadSpeed.LabelTranslationKey = Translations.AxisLimitThreadSpeed.ID;
            valuePanelShutdownLevelFollowingError.LabelTranslationKey = Translations.AxisShutdownLevelFollowingError.ID;
        }

        /// <summary>
        /// The help file name comes from the runtime type name, so a subclass would point to its
        /// own file. Each of the radio panels' two buttons gets the same fixed bookmark.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = GetType().Name;
            radioPanelLimitSwitch.RadioButton1Bookmark = "LimitSwitchType";
            radioPanelLimitSwitch.RadioButton2Bookmark = "LimitSwitchType";
            radioPanelHomingSwitch.RadioButton1Bookmark = "HomingSwitchType";
            radioPanelHomingSwitch.RadioButton2Bookmark = "HomingSwitchType";
            // These bookmarks copy the keys set in SetupTranslations, so they only hold meaningful
            // values once that method has run.
            valuePanelPositionRange.HelpInfo.Bookmark = valuePanelPositionRange.LabelTranslationKey;
            valuePanelLimitSwitch.HelpInfo.Bookmark = valuePanelLimitSwitch.LabelTranslationKey;
            valuePanelQuickStop.HelpInfo.Bookmark = valuePanelQuickStop.LabelTranslationKey;
            valuePanelVelocityPositive.HelpInfo.Bookmark = valuePanelVelocityPositive.LabelTranslationKey;
            valuePanelVelocityNegative.HelpInfo.Bookmark = valuePanelVelocityNegative.LabelTranslationKey;            
            valuePanelSelectedAxis.HelpInfo.Bookmark = valuePanelSelectedAxis.LabelTranslationKey;
            // This copies the button's key at the moment it runs. UpdateControls later swaps that
            // key between enable-editing and disable-editing, but it never refreshes this
            // bookmark.
            buttonEnableEditing.HelpInfo.Bookmark = buttonEnableEditing.TranslationKey;
            buttonDefaultValues.HelpInfo.Bookmark = buttonDefaultValues.TranslationKey;
            checkBoxVelocityNegativeDifferent.HelpInfo.Bookmark = checkBoxVelocityNegativeDifferent.TranslationKey;
            valuePanelOverspeedProtection.HelpInfo.Bookmark = valuePanelOverspeedProtection.LabelTranslationKey;
            valuePanelThreadSpeed.HelpInfo.Bookmark = valuePanelThreadSpeed.LabelTranslationKey;
            valuePanelShutdownLevelFollowingError.HelpInfo.Bookmark = valuePanelShutdownLevelFollowingError.LabelTranslationKey;

        }
	
        

        #endregion

        #region IMainPage Implementation

        /// <summary>
        /// Validity is read from the variable of the whole LimitSettings group. The switch types
        /// live under the sibling SwitchTypes path, so they are outside this check.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmpAs.Axis.LimitSettings.GetVar().Valid;
        }

        /// <summary>
        /// A new list and adapter are built on every read. The two switch types are registered by
        /// label key and parameter name with a null third argument. The positive and negative
        /// velocities form one combined unit together with their check box. The six remaining limit
        /// panels each become a unit built from the panel itself.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {

                List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>();

                synchronisationUnits.Add(new SynchronisationUnit(radioPanelLimitSwitch.LabelTranslationKey,
                                                                Params.CmmpAs.Axis.SwitchTypes.LimitSwitchType.FullName,
                                                                null));

                synchronisationUnits.Add(new SynchronisationUnit(radioPanelHomingSwitch.LabelTranslationKey,
                                                                Params.CmmpAs.Axis.SwitchTypes.HomingSwitchType.FullName,
                                                                null));

                synchronisationUnits.Add(new SynchronisationUnitPositveNegative(checkBoxVelocityNegativeDifferent,
                                                                    valuePanelVelocityPositive,
                                                                    valuePanelVelocityNegative));

                synchronisationUnits.Add(new SynchronisationUnit(valuePanelThreadSpeed));
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelShutdownLevelFollowingError));                                
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelQuickStop));
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelLimitSwitch));
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelPositionRange));
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelOverspeedProtection));                

                // The adapter is labelled with the axis tree-view key and names exactly one upload
                // command and one download command.
                return new CommunicationAdapter(Translations.TreeViewAxis.ID,
                                                new string[] { "UploadPageAxis" },
                                                new string[] { "DownloadPageAxis" },
                                                synchronisationUnits.ToArray());
            }
        }
        #endregion

        #region Event handler

        /// <summary>
        /// This method inverts the expert-mode parameter and then refreshes the page itself.
        /// Nothing on this page subscribes to that parameter's ValueChanged, so this UpdateControls
        /// call is what applies the change.
        /// </summary>
        private void btnEnableEditing_Click(object sender, System.EventArgs e)
        {
            bool expertMode = Params.CmmpAs.Axis.LimitSettings.ExpertMode.Value;
            Params.CmmpAs.Axis.LimitSettings.ExpertMode.Value = !expertMode;

            UpdateControls();
        }

        /// <summary>
        /// Both velocity-limit handlers only re-copy the limits, so a change to either bound resets
        /// the whole positive-panel range.
        /// </summary>
        private void VelocityMaximum_ValueChanged(object sender, EventArgs e)
        {
            UpdateLimit();
        }

        private void VelocityMinimum_ValueChanged(object sender, EventArgs e)
        {
            UpdateLimit();
        }

        /// <summary>
        /// UpdateControls reads only the expert-mode flag, so a motor change re-applies the current
        /// editing state rather than computing a new one.
        /// </summary>
        private void MotorId_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }
        #endregion

        #region Update methods
        /// <summary>
        /// All eight limit value panels and the check box follow one flag. For example, with the
        /// flag set to true the panels become editable, the default-values button appears and the
        /// toggle button shows the disable-editing key. With false, all of this reverses. The radio
        /// panels and the selected-axis panel are not changed here.
        /// </summary>
        private void UpdateControls()
        {
            bool editable = Params.CmmpAs.Axis.LimitSettings.ExpertMode.Value;
            valuePanelLimitSwitch.Editable = editable;
            valuePanelQuickStop.Editable = editable;
            valuePanelVelocityPositive.Editable = editable;
            valuePanelVelocityNegative.Editable = editable;
            valuePanelPositionRange.Editable = editable;
            valuePanelThreadSpeed.Editable = editable;
            valuePanelShutdownLevelFollowingError.Editable = editable;
            valuePanelOverspeedProtection.Editable = editable;
            buttonDefaultValues.Visible = editable;
            checkBoxVelocityNegativeDifferent.Enabled = editable;

            if (editable)
            {
                buttonEnableEditing.TranslationKey = Translations.DisableEditing.ID;
            }
            else
            {
                buttonEnableEditing.TranslationKey = Translations.EnableEditing.ID;
            }
        }

        /// <summary>
        /// Copies the application velocity limits onto the positive velocity panel's allowed range;
        /// for example, a minimum of 0 and a maximum of 3000 give that panel a range of 0 to 3000.
        /// Only the positive panel receives the limits in this method.
        /// </summary>
        private void UpdateLimit()
        {
            double velocityMin = Params.Limits.Application.Velocity.Minimum.Value;
            double velocityMax = Params.Limits.Application.Velocity.Maximum.Value;

            valuePanelVelocityPositive.MinValue = velocityMin;
            valuePanelVelocityPositive.MaxValue = velocityMax;
        }
         #endregion

        #region Dispose, InitializeComponent
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// With disposing false, only the base class runs, so the container and its components
			// are released only through an explicit Dispose call.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBoxStopDecelerations = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelPositionRange = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelLimitSwitch = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelQuickStop = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxGeneralLimitations = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelShutdownLevelFollowingError = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.checkBoxVelocityNegativeDifferent = new Zallevia.EditorSDK.Forms.CheckBox();
            this.valuePanelVelocityNegative = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelVelocityPositive = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelThreadSpeed = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelOverspeedProtection = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSelectedAxis = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonEnableEditing = new Zallevia.EditorSDK.Forms.Button();
            this.buttonDefaultValues = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxSwitchTypes = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.radioPanelHomingSwitch = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel();
            this.radioPanelLimitSwitch = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel();
            this.groupBoxStopDecelerations.SuspendLayout();
            this.groupBoxGeneralLimitations.SuspendLayout();
            this.groupBoxSwitchTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStopDecelerations
            // 
            this.groupBoxStopDecelerations.ComponentsEnabled = true;
            this.groupBoxStopDecelerations.Controls.Add(this.valuePanelPositionRange);
            this.groupBoxStopDecelerations.Controls.Add(this.valuePanelLimitSwitch);
            this.groupBoxStopDecelerations.Controls.Add(this.valuePanelQuickStop);
            this.groupBoxStopDecelerations.Location = new System.Drawing.Point(8, 296);
            this.groupBoxStopDecelerations.Name = "groupBoxStopDecelerations";
            this.groupBoxStopDecelerations.Size = new System.Drawing.Size(448, 104);
            this.groupBoxStopDecelerations.TabIndex = 3;
            this.groupBoxStopDecelerations.TabStop = false;
            this.groupBoxStopDecelerations.Text = "groupBoxStopDecelerations";
            this.groupBoxStopDecelerations.TranslationKey = null;
            // 
            // valuePanelPositionRange
            // 
            this.valuePanelPositionRange.AutoHeight = true;
            this.valuePanelPositionRange.Command = null;
            this.valuePanelPositionRange.DisplayFormat.ReadOnly = false;
            this.valuePanelPositionRange.EditFormat.ReadOnly = false;
            this.valuePanelPositionRange.LabelText = "valuePanelPositionRange";
            this.valuePanelPositionRange.LabelWidth = 164;
            this.valuePanelPositionRange.LinkedVar = null;
            this.valuePanelPositionRange.Location = new System.Drawing.Point(8, 72);
            this.valuePanelPositionRange.MaxValue = 0;
            this.valuePanelPositionRange.MinValue = 0;
            this.valuePanelPositionRange.Name = "valuePanelPositionRange";
            this.valuePanelPositionRange.Size = new System.Drawing.Size(304, 20);
            this.valuePanelPositionRange.TabIndex = 3;
            this.valuePanelPositionRange.UnitWidth = 56;
            this.valuePanelPositionRange.ValueMaxLength = 30;
            this.valuePanelPositionRange.ValueText = "";
            // 
            // valuePanelLimitSwitch
            // 
            this.valuePanelLimitSwitch.AutoHeight = true;
            this.valuePanelLimitSwitch.Command = null;
            this.valuePanelLimitSwitch.DisplayFormat.ReadOnly = false;
            this.valuePanelLimitSwitch.EditFormat.ReadOnly = false;
            this.valuePanelLimitSwitch.LabelText = "valuePanelLimitSwitch";
            this.valuePanelLimitSwitch.LabelWidth = 164;
            this.valuePanelLimitSwitch.LinkedVar = null;
            this.valuePanelLimitSwitch.Location = new System.Drawing.Point(8, 48);
            this.valuePanelLimitSwitch.MaxValue = 0;
            this.valuePanelLimitSwitch.MinValue = 0;
            this.valuePanelLimitSwitch.Name = "valuePanelLimitSwitch";
            this.valuePanelLimitSwitch.Size = new System.Drawing.Size(304, 20);
            this.valuePanelLimitSwitch.TabIndex = 2;
            this.valuePanelLimitSwitch.UnitWidth = 56;
            this.valuePanelLimitSwitch.ValueMaxLength = 30;
            this.valuePanelLimitSwitch.ValueText = "";
            // 
            // valuePanelQuickStop
            // 
            this.valuePanelQuickStop.AutoHeight = true;
            this.valuePanelQuickStop.Command = null;
            this.valuePanelQuickStop.DisplayFormat.ReadOnly = false;
            this.valuePanelQuickStop.EditFormat.ReadOnly = false;
            this.valuePanelQuickStop.LabelText = "valuePanelQuickStop";
            this.valuePanelQuickStop.LabelWidth = 164;
            this.valuePanelQuickStop.LinkedVar = null;
            this.valuePanelQuickStop.Location = new System.Drawing.Point(8, 24);
            this.valuePanelQuickStop.MaxValue = 0;
            this.valuePanelQuickStop.MinValue = 0;
            this.valuePanelQuickStop.Name = "valuePanelQuickStop";
            this.valuePanelQuickStop.Size = new System.Drawing.Size(304, 20);
            this.valuePanelQuickStop.TabIndex = 1;
            this.valuePanelQuickStop.UnitWidth = 56;
            this.valuePanelQuickStop.ValueMaxLength = 30;
            this.valuePanelQuickStop.ValueText = "";
            // 
            // groupBoxGeneralLimitations
            // 
            this.groupBoxGeneralLimitations.ComponentsEnabled = true;
            this.groupBoxGeneralLimitations.Controls.Add(this.valuePanelShutdownLevelFollowingError);
            this.groupBoxGeneralLimitations.Controls.Add(this.checkBoxVelocityNegativeDifferent);
            this.groupBoxGeneralLimitations.Controls.Add(this.valuePanelVelocityNegative);
            this.groupBoxGeneralLimitations.Controls.Add(this.valuePanelVelocityPositive);
            this.groupBoxGeneralLimitations.Controls.Add(this.valuePanelThreadSpeed);
            this.groupBoxGeneralLimitations.Controls.Add(this.valuePanelOverspeedProtection);
            this.groupBoxGeneralLimitations.Location = new System.Drawing.Point(8, 136);
            this.groupBoxGeneralLimitations.Name = "groupBoxGeneralLimitations";
            this.groupBoxGeneralLimitations.Size = new System.Drawing.Size(448, 152);
            this.groupBoxGeneralLimitations.TabIndex = 2;
            this.groupBoxGeneralLimitations.TabStop = false;
            this.groupBoxGeneralLimitations.Text = "groupBoxGeneralLimitations";
            this.groupBoxGeneralLimitations.TranslationKey = null;
            // 
            // valuePanelShutdownLevelFollowingError
            // 
            this.valuePanelShutdownLevelFollowingError.AutoHeight = true;
            this.valuePanelShutdownLevelFollowingError.Command = null;
            this.valuePanelShutdownLevelFollowingError.DisplayFormat.ReadOnly = false;
            this.valuePanelShutdownLevelFollowingError.EditFormat.ReadOnly = false;
            this.valuePanelShutdownLevelFollowingError.LabelText = "valuePanelShutdownLevelFollowingError";
            this.valuePanelShutdownLevelFollowingError.LabelWidth = 164;
            this.valuePanelShutdownLevelFollowingError.LinkedVar = null;
            this.valuePanelShutdownLevelFollowingError.Location = new System.Drawing.Point(8, 96);
            this.valuePanelShutdownLevelFollowingError.MaxValue = 0;
            this.valuePanelShutdownLevelFollowingError.MinValue = 0;
            this.valuePanelShutdownLevelFollowingError.Name = "valuePanelShutdownLevelFollowingError";
            this.valuePanelShutdownLevelFollowingError.Size = new System.Drawing.Size(304, 20);
            this.valuePanelShutdownLevelFollowingError.TabIndex = 5;
            this.valuePanelShutdownLevelFollowingError.UnitWidth = 56;
            this.valuePanelShutdownLevelFollowingError.ValueMaxLength = 30;
            this.valuePanelShutdownLevelFollowingError.ValueText = "";
            // 
            // checkBoxVelocityNegativeDifferent
            // 
            this.checkBoxVelocityNegativeDifferent.CheckedVarLink = null;
            this.checkBoxVelocityNegativeDifferent.Location = new System.Drawing.Point(320, 46);
            this.checkBoxVelocityNegativeDifferent.Name = "checkBoxVelocityNegativeDifferent";
            this.checkBoxVelocityNegativeDifferent.Size = new System.Drawing.Size(120, 24);
            this.checkBoxVelocityNegativeDifferent.TabIndex = 3;
            this.checkBoxVelocityNegativeDifferent.Text = "checkBoxVelocityNegativeDifferent";
            // 
            // valuePanelVelocityNegative
            // 
            this.valuePanelVelocityNegative.AutoHeight = true;
            this.valuePanelVelocityNegative.Command = null;
            this.valuePanelVelocityNegative.DisplayFormat.ReadOnly = false;
            this.valuePanelVelocityNegative.EditFormat.ReadOnly = false;
            this.valuePanelVelocityNegative.LabelText = "valuePanelVelocityNegative";
            this.valuePanelVelocityNegative.LabelWidth = 164;
            this.valuePanelVelocityNegative.LinkedVar = null;
            this.valuePanelVelocityNegative.Location = new System.Drawing.Point(8, 48);
            this.valuePanelVelocityNegative.MaxValue = 0;
            this.valuePanelVelocityNegative.MinValue = 0;
            this.valuePanelVelocityNegative.Name = "valuePanelVelocityNegative";
            this.valuePanelVelocityNegative.Size = new System.Drawing.Size(304, 20);
            this.valuePanelVelocityNegative.TabIndex = 2;
            this.valuePanelVelocityNegative.UnitWidth = 56;
            this.valuePanelVelocityNegative.ValueMaxLength = 30;
            this.valuePanelVelocityNegative.ValueText = "";
            // 
            // valuePanelVelocityPositive
            // 
            this.valuePanelVelocityPositive.AutoHeight = true;
            this.valuePanelVelocityPositive.Command = null;
            this.valuePanelVelocityPositive.DisplayFormat.ReadOnly = false;
            this.valuePanelVelocityPositive.EditFormat.ReadOnly = false;
            this.valuePanelVelocityPositive.LabelText = "valuePanelVelocityPositive";
            this.valuePanelVelocityPositive.LabelWidth = 164;
            this.valuePanelVelocityPositive.LinkedVar = null;
            this.valuePanelVelocityPositive.Location = new System.Drawing.Point(8, 24);
            this.valuePanelVelocityPositive.MaxValue = 0;
            this.valuePanelVelocityPositive.MinValue = 0;
            this.valuePanelVelocityPositive.Name = "valuePanelVelocityPositive";
            this.valuePanelVelocityPositive.Size = new System.Drawing.Size(424, 20);
            this.valuePanelVelocityPositive.TabIndex = 1;
            this.valuePanelVelocityPositive.UnitWidth = 176;
            this.valuePanelVelocityPositive.ValueMaxLength = 30;
            this.valuePanelVelocityPositive.ValueText = "";
            // 
            // valuePanelThreadSpeed
            // 
            this.valuePanelThreadSpeed.AutoHeight = true;
            this.valuePanelThreadSpeed.Command = null;
            this.valuePanelThreadSpeed.DisplayFormat.ReadOnly = false;
            this.valuePanelThreadSpeed.EditFormat.ReadOnly = false;
            this.valuePanelThreadSpeed.LabelText = "valuePanelThreadSpeed";
            this.valuePanelThreadSpeed.LabelWidth = 164;
            this.valuePanelThreadSpeed.LinkedVar = null;
            this.valuePanelThreadSpeed.Location = new System.Drawing.Point(8, 72);
            this.valuePanelThreadSpeed.MaxValue = 0;
            this.valuePanelThreadSpeed.MinValue = 0;
            this.valuePanelThreadSpeed.Name = "valuePanelThreadSpeed";
            this.valuePanelThreadSpeed.Size = new System.Drawing.Size(304, 20);
            this.valuePanelThreadSpeed.TabIndex = 4;
            this.valuePanelThreadSpeed.UnitWidth = 56;
            this.valuePanelThreadSpeed.ValueMaxLength = 30;
            this.valuePanelThreadSpeed.ValueText = "";
            // 
            // valuePanelOverspeedProtection
            // 
            this.valuePanelOverspeedProtection.AutoHeight = true;
            this.valuePanelOverspeedProtection.Command = null;
            this.valuePanelOverspeedProtection.DisplayFormat.ReadOnly = false;
            this.valuePanelOverspeedProtection.EditFormat.ReadOnly = false;
            this.valuePanelOverspeedProtection.LabelText = "valuePanelOverspeedProtection";
            this.valuePanelOverspeedProtection.LabelWidth = 164;
            this.valuePanelOverspeedProtection.LinkedVar = null;
            this.valuePanelOverspeedProtection.Location = new System.Drawing.Point(8, 120);
            this.valuePanelOverspeedProtection.MaxValue = 0;
            this.valuePanelOverspeedProtection.MinValue = 0;
            this.valuePanelOverspeedProtection.Name = "valuePanelOverspeedProtection";
            this.valuePanelOverspeedProtection.Size = new System.Drawing.Size(304, 20);
            this.valuePanelOverspeedProtection.TabIndex = 6;
            this.valuePanelOverspeedProtection.UnitWidth = 56;
            this.valuePanelOverspeedProtection.ValueMaxLength = 30;
            this.valuePanelOverspeedProtection.ValueText = "";
            // 
            // valuePanelSelectedAxis
            // 
            this.valuePanelSelectedAxis.Command = null;
            this.valuePanelSelectedAxis.DisplayFormat.ReadOnly = false;
            this.valuePanelSelectedAxis.Editable = false;
            this.valuePanelSelectedAxis.EditFormat.ReadOnly = false;
            this.valuePanelSelectedAxis.LabelText = "valuePanelSelectedAxis";
            this.valuePanelSelectedAxis.LabelWidth = 144;
            this.valuePanelSelectedAxis.LinkedVar = null;
            this.valuePanelSelectedAxis.Location = new System.Drawing.Point(16, 16);
            this.valuePanelSelectedAxis.MaxValue = 0;
            this.valuePanelSelectedAxis.MinValue = 0;
            this.valuePanelSelectedAxis.Name = "valuePanelSelectedAxis";
            this.valuePanelSelectedAxis.ShowUnit = false;
            this.valuePanelSelectedAxis.Size = new System.Drawing.Size(440, 24);
            this.valuePanelSelectedAxis.TabIndex = 1;
            this.valuePanelSelectedAxis.TabStop = false;
            this.valuePanelSelectedAxis.UnitWidth = 40;
            this.valuePanelSelectedAxis.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSelectedAxis.ValueText = "";
            this.valuePanelSelectedAxis.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelSelectedAxis.ValueTranslate = false;
            // 
            // buttonEnableEditing
            // 
            this.buttonEnableEditing.Command = null;
            this.buttonEnableEditing.Location = new System.Drawing.Point(8, 408);
            this.buttonEnableEditing.MouseDownCommand = null;
            this.buttonEnableEditing.MouseUpCommand = null;
            this.buttonEnableEditing.Name = "buttonEnableEditing";
            this.buttonEnableEditing.Size = new System.Drawing.Size(170, 27);
            this.buttonEnableEditing.TabIndex = 4;
            this.buttonEnableEditing.Text = "buttonEnableEditing";
            this.buttonEnableEditing.Click += new System.EventHandler(this.btnEnableEditing_Click);
            // 
            // buttonDefaultValues
            // 
            this.buttonDefaultValues.Command = null;
            this.buttonDefaultValues.Location = new System.Drawing.Point(184, 408);
            this.buttonDefaultValues.MouseDownCommand = null;
            this.buttonDefaultValues.MouseUpCommand = null;
            this.buttonDefaultValues.Name = "buttonDefaultValues";
            this.buttonDefaultValues.Size = new System.Drawing.Size(170, 27);
            this.buttonDefaultValues.TabIndex = 5;
            this.buttonDefaultValues.Text = "buttonDefaultValues";
            this.buttonDefaultValues.Visible = false;
            // 
            // groupBoxSwitchTypes
            // 
            this.groupBoxSwitchTypes.ComponentsEnabled = true;
            this.groupBoxSwitchTypes.Controls.Add(this.radioPanelHomingSwitch);
            this.groupBoxSwitchTypes.Controls.Add(this.radioPanelLimitSwitch);
            this.groupBoxSwitchTypes.Location = new System.Drawing.Point(8, 46);
            this.groupBoxSwitchTypes.Name = "groupBoxSwitchTypes";
            this.groupBoxSwitchTypes.Size = new System.Drawing.Size(448, 84);
            this.groupBoxSwitchTypes.TabIndex = 6;
            this.groupBoxSwitchTypes.TabStop = false;
            this.groupBoxSwitchTypes.Text = "Schaltertypen";
            this.groupBoxSwitchTypes.TranslationKey = null;
            // 
            // radioPanelHomingSwitch
            // 
            this.radioPanelHomingSwitch.Command = null;
            this.radioPanelHomingSwitch.EnumBinding = true;
            this.radioPanelHomingSwitch.LabelText = "Referenzschaltertyp:";
            this.radioPanelHomingSwitch.LabelWidth = 144;
            this.radioPanelHomingSwitch.LinkedVar = null;
            this.radioPanelHomingSwitch.Location = new System.Drawing.Point(8, 49);
            this.radioPanelHomingSwitch.MinimumSize = new System.Drawing.Size(0, 24);
            this.radioPanelHomingSwitch.Name = "radioPanelHomingSwitch";
            this.radioPanelHomingSwitch.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.radioPanelHomingSwitch.RadioButton1Text = "NC - Öffner";
            this.radioPanelHomingSwitch.RadioButton1Width = 144;
            this.radioPanelHomingSwitch.RadioButton2Text = "NO - Schließer";
            this.radioPanelHomingSwitch.RadioButton2Width = 144;
            this.radioPanelHomingSwitch.Size = new System.Drawing.Size(434, 24);
            this.radioPanelHomingSwitch.TabIndex = 1;
            // 
            // radioPanelLimitSwitch
            // 
            this.radioPanelLimitSwitch.Command = null;
            this.radioPanelLimitSwitch.EnumBinding = true;
            this.radioPanelLimitSwitch.LabelText = "Endschaltertyp:";
            this.radioPanelLimitSwitch.LabelWidth = 144;
            this.radioPanelLimitSwitch.LinkedVar = null;
            this.radioPanelLimitSwitch.Location = new System.Drawing.Point(8, 19);
            this.radioPanelLimitSwitch.MinimumSize = new System.Drawing.Size(0, 24);
            this.radioPanelLimitSwitch.Name = "radioPanelLimitSwitch";
            this.radioPanelLimitSwitch.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.radioPanelLimitSwitch.RadioButton1Text = "NC - Öffner";
            this.radioPanelLimitSwitch.RadioButton1Width = 144;
            this.radioPanelLimitSwitch.RadioButton2Text = "NO - Schließer";
            this.radioPanelLimitSwitch.RadioButton2Width = 144;
            this.radioPanelLimitSwitch.Size = new System.Drawing.Size(434, 24);
            this.radioPanelLimitSwitch.TabIndex = 0;
            // 
            // AxisPanel
            // 
            this.Controls.Add(this.groupBoxSwitchTypes);
            this.Controls.Add(this.buttonDefaultValues);
            this.Controls.Add(this.buttonEnableEditing);
            this.Controls.Add(this.groupBoxGeneralLimitations);
            this.Controls.Add(this.groupBoxStopDecelerations);
            this.Controls.Add(this.valuePanelSelectedAxis);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "AxisPanel";
            this.Size = new System.Drawing.Size(931, 875);
            this.groupBoxStopDecelerations.ResumeLayout(false);
            this.groupBoxGeneralLimitations.ResumeLayout(false);
            this.groupBoxSwitchTypes.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion




    }
}
