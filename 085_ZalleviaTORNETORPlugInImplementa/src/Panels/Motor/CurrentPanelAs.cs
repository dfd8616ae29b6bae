/*
 * Shows and edits the motor current parameters of one axis, and compares boost and rated current
 * against the data of the currently selected motor. InitSP binds the value panels to the axis
 * variables and subscribes to value, language and command events, and CleanupSP detaches the same
 * handlers. An ExpertMode flag stored per axis decides whether the panels are editable. Every
 * change to boost current, rated current or language, and every change to the flag, ends in
 * UpdateWarnings, which colours the panels and fills the hint labels. The CommunicationAdapter
 * property ties the four editable panels to the upload and download methods for this axis.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Motor
{
	public class CurrentPanelAs : AxisPage
	{

		#region Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer's component container is freed here, and only on an explicit
			// dispose; base.Dispose runs in both cases.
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
		/// The group box holds the four current-related value panels, with the two hint labels to
		/// their right at x = 268. Variable links, unit types and translation keys are left null
		/// here and are filled later by SetTranslationKeys and InitSP. Only buttonEdit gets a Click
		/// handler; buttonDefault acts through the Command string set in InitSP.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.valuePanelRatedCurrent = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelI2tTime = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelMaximumCurrent = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.buttonDefault = new Zallevia.EditorSDK.Forms.Button();
			this.buttonEdit = new Zallevia.EditorSDK.Forms.Button();
			this.groupBoxCurrent = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.lbRatedMotorCurrent = new Zallevia.EditorSDK.Forms.Label();
			this.lbMaximumMotorCurrent = new Zallevia.EditorSDK.Forms.Label();
			this.valuePanelUndervoltage = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelMotorName = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl();
			this.groupBoxCurrent.SuspendLayout();
			this.SuspendLayout();
			// 
			// valuePanelRatedCurrent
			// 
			this.valuePanelRatedCurrent.AutoHeight = true;
			this.valuePanelRatedCurrent.Command = null;
			this.valuePanelRatedCurrent.DisplayFormat.ReadOnly = false;
			this.valuePanelRatedCurrent.EditFormat.ReadOnly = false;
			this.valuePanelRatedCurrent.LabelText = "valuePanelRatedCurrent";
			this.valuePanelRatedCurrent.LabelWidth = 144;
			this.valuePanelRatedCurrent.LinkedVar = null;
			this.valuePanelRatedCurrent.Location = new System.Drawing.Point(8, 48);
			this.valuePanelRatedCurrent.MaxValue = 0;
			this.valuePanelRatedCurrent.MinValue = 0;
			this.valuePanelRatedCurrent.Name = "valuePanelRatedCurrent";
			this.valuePanelRatedCurrent.Size = new System.Drawing.Size(264, 20);
			this.valuePanelRatedCurrent.TabIndex = 2;
			this.valuePanelRatedCurrent.UnitWidth = 56;
			this.valuePanelRatedCurrent.ValueText = "";
			// 
			// valuePanelI2tTime
			// 
			this.valuePanelI2tTime.AutoHeight = true;
			this.valuePanelI2tTime.Command = null;
			this.valuePanelI2tTime.DisplayFormat.ReadOnly = false;
			this.valuePanelI2tTime.EditFormat.ReadOnly = false;
			this.valuePanelI2tTime.LabelText = "valuePanelI2tTime";
			this.valuePanelI2tTime.LabelWidth = 144;
			this.valuePanelI2tTime.LinkedVar = null;
			this.valuePanelI2tTime.Location = new System.Drawing.Point(8, 72);
			this.valuePanelI2tTime.MaxValue = 0;
			this.valuePanelI2tTime.MinValue = 0;
			this.valuePanelI2tTime.Name = "valuePanelI2tTime";
			this.valuePanelI2tTime.Size = new System.Drawing.Size(264, 20);
			this.valuePanelI2tTime.TabIndex = 3;
			this.valuePanelI2tTime.UnitWidth = 56;
			this.valuePanelI2tTime.ValueText = "";
			// 
			// valuePanelMaximumCurrent
			// 
			this.valuePanelMaximumCurrent.AutoHeight = true;
			this.valuePanelMaximumCurrent.Command = null;
			this.valuePanelMaximumCurrent.DisplayFormat.ReadOnly = false;
			this.valuePanelMaximumCurrent.EditFormat.ReadOnly = false;
			this.valuePanelMaximumCurrent.LabelText = "valuePanelMaximumCurrent";
			this.valuePanelMaximumCurrent.LabelWidth = 144;
			this.valuePanelMaximumCurrent.LinkedVar = null;
			this.valuePanelMaximumCurrent.Location = new System.Drawing.Point(8, 24);
			this.valuePanelMaximumCurrent.MaxValue = 0;
			this.valuePanelMaximumCurrent.MinValue = 0;
			this.valuePanelMaximumCurrent.Name = "valuePanelMaximumCurrent";
			this.valuePanelMaximumCurrent.Size = new System.Drawing.Size(254, 20);
			this.valuePanelMaximumCurrent.TabIndex = 1;
			this.valuePanelMaximumCurrent.UnitWidth = 46;
			this.valuePanelMaximumCurrent.ValueText = "";
			// 
			// buttonDefault
			// 
			this.buttonDefault.Command = null;
			this.buttonDefault.Location = new System.Drawing.Point(8, 217);
			this.buttonDefault.MouseDownCommand = null;
			this.buttonDefault.MouseUpCommand = null;
			this.buttonDefault.Name = "buttonDefault";
			this.buttonDefault.Size = new System.Drawing.Size(170, 27);
			this.buttonDefault.TabIndex = 5;
			this.buttonDefault.Text = "buttonDefault";
			// 
			// buttonEdit
			// 
			this.buttonEdit.Command = null;
			this.buttonEdit.Location = new System.Drawing.Point(8, 184);
			this.buttonEdit.MouseDownCommand = null;
			this.buttonEdit.MouseUpCommand = null;
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(170, 27);
			this.buttonEdit.TabIndex = 4;
			this.buttonEdit.Text = "buttonEdit";
			this.buttonEdit.Click += new System.EventHandler(this.BtnEditClick);
			// 
			// groupBoxCurrent
			// 
			this.groupBoxCurrent.ComponentsEnabled = true;
			this.groupBoxCurrent.Controls.Add(this.lbRatedMotorCurrent);
			this.groupBoxCurrent.Controls.Add(this.lbMaximumMotorCurrent);
			this.groupBoxCurrent.Controls.Add(this.valuePanelUndervoltage);
			this.groupBoxCurrent.Controls.Add(this.valuePanelMaximumCurrent);
			this.groupBoxCurrent.Controls.Add(this.valuePanelRatedCurrent);
			this.groupBoxCurrent.Controls.Add(this.valuePanelI2tTime);
			this.groupBoxCurrent.Location = new System.Drawing.Point(8, 48);
			this.groupBoxCurrent.Name = "groupBoxCurrent";
			this.groupBoxCurrent.Size = new System.Drawing.Size(584, 128);
			this.groupBoxCurrent.TabIndex = 1;
			this.groupBoxCurrent.TabStop = false;
			this.groupBoxCurrent.Text = "groupBoxCurrent";
			this.groupBoxCurrent.TranslationKey = null;
			// 
			// lbRatedMotorCurrent
			// 
			this.lbRatedMotorCurrent.DisplayFormat.ReadOnly = false;
			this.lbRatedMotorCurrent.Location = new System.Drawing.Point(268, 48);
			this.lbRatedMotorCurrent.Name = "lbRatedMotorCurrent";
			this.lbRatedMotorCurrent.Size = new System.Drawing.Size(300, 24);
			this.lbRatedMotorCurrent.TabIndex = 27;
			this.lbRatedMotorCurrent.Text = "lbRatedMotorCurrent";
			this.lbRatedMotorCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbRatedMotorCurrent.TextVarLink = null;
			// 
			// lbMaximumMotorCurrent
			// 
			this.lbMaximumMotorCurrent.DisplayFormat.ReadOnly = false;
			this.lbMaximumMotorCurrent.Location = new System.Drawing.Point(268, 24);
			this.lbMaximumMotorCurrent.Name = "lbMaximumMotorCurrent";
			this.lbMaximumMotorCurrent.Size = new System.Drawing.Size(300, 24);
			this.lbMaximumMotorCurrent.TabIndex = 26;
			this.lbMaximumMotorCurrent.Text = "lbMaximumMotorCurrent";
			this.lbMaximumMotorCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbMaximumMotorCurrent.TextVarLink = null;
			// 
			// valuePanelUndervoltage
			// 
			this.valuePanelUndervoltage.AutoHeight = true;
			this.valuePanelUndervoltage.Command = null;
			this.valuePanelUndervoltage.DisplayFormat.ReadOnly = false;
			this.valuePanelUndervoltage.EditFormat.ReadOnly = false;
			this.valuePanelUndervoltage.LabelText = "valuePanelUndervoltage";
			this.valuePanelUndervoltage.LabelWidth = 144;
			this.valuePanelUndervoltage.LinkedVar = null;
			this.valuePanelUndervoltage.Location = new System.Drawing.Point(8, 96);
			this.valuePanelUndervoltage.MaxValue = 0;
			this.valuePanelUndervoltage.MinValue = 0;
			this.valuePanelUndervoltage.Name = "valuePanelUndervoltage";
			this.valuePanelUndervoltage.Size = new System.Drawing.Size(264, 20);
			this.valuePanelUndervoltage.TabIndex = 4;
			this.valuePanelUndervoltage.UnitWidth = 56;
			this.valuePanelUndervoltage.ValueText = "";
			// 
			// valuePanelMotorName
			// 
			this.valuePanelMotorName.Command = null;
			this.valuePanelMotorName.DisplayFormat.ReadOnly = false;
			this.valuePanelMotorName.Editable = false;
			this.valuePanelMotorName.EditFormat.ReadOnly = false;
			this.valuePanelMotorName.LabelText = "valuePanelMotorName";
			this.valuePanelMotorName.LabelWidth = 144;
			this.valuePanelMotorName.LinkedVar = null;
			this.valuePanelMotorName.Location = new System.Drawing.Point(16, 16);
			this.valuePanelMotorName.MaxValue = 0;
			this.valuePanelMotorName.MinValue = 0;
			this.valuePanelMotorName.Name = "valuePanelMotorName";
			this.valuePanelMotorName.ShowUnit = false;
			this.valuePanelMotorName.Size = new System.Drawing.Size(392, 24);
			this.valuePanelMotorName.TabIndex = 0;
			this.valuePanelMotorName.TabStop = false;
			this.valuePanelMotorName.UnitWidth = 40;
			this.valuePanelMotorName.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelMotorName.ValueText = "";
			this.valuePanelMotorName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelMotorName.ValueTranslate = false;
			// 
			// warningControl
			// 
			this.warningControl.Command = null;
			this.warningControl.LinkedVar = null;
			this.warningControl.Location = new System.Drawing.Point(192, 184);
			this.warningControl.MessageText = "Never change a running system";
			this.warningControl.MessageTranslationKey = null;
			this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Warning;
			this.warningControl.Name = "warningControl";
			this.warningControl.Size = new System.Drawing.Size(400, 60);
			this.warningControl.TabIndex = 31;
			this.warningControl.Translate = true;
			// 
			// CurrentPanelAs
			// 
			this.Controls.Add(this.valuePanelMotorName);
			this.Controls.Add(this.groupBoxCurrent);
			this.Controls.Add(this.buttonDefault);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.warningControl);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "CurrentPanelAs";
			this.Size = new System.Drawing.Size(1104, 738);
			this.groupBoxCurrent.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region construction and destruction

		/// <summary>
		/// Constructor.
		/// </summary>
		public CurrentPanelAs()
		{
			// Builds the controls only, without translation keys or help bookmarks, so the labels
			// keep their designer names.
			InitializeComponent();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="configuration">Panel configuration</param>
		public CurrentPanelAs(AxisPageConfiguration configuration)
			: base(configuration)
		{
			// Must run first because SetTranslationKeys and SetBookmarks write to the controls it
			// creates.
			InitializeComponent();
			
			SetTranslationKeys();
			// Runs after SetTranslationKeys because the bookmarks are copied from the translation
			// keys; in the other order the bookmarks would copy keys not yet assigned.
			SetBookmarks();

			// Hides the designer placeholder text until UpdateWarnings writes a hint.
			lbMaximumMotorCurrent.Text = "";
			lbRatedMotorCurrent.Text = "";
		}

		#endregion

		#region overrides/overloads

		/// <summary>
		/// Initialize panel after selecting SP.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			// set value panels to variable links
			this.valuePanelRatedCurrent.ValueVarLink = Params.Cmmx.Axis[AxisIndex].Motor.Current.RatedCurrent;
			// Each panel is bound to the variable of this page's axis. The maximum current panel
			// is bound to BoostCurrent, which is the value checked against the motor maximum in
			// UpdateWarnings.
			this.valuePanelI2tTime.ValueVarLink = Params.Cmmx.Axis[AxisIndex].Motor.Current.I2TTime;
			this.valuePanelMaximumCurrent.ValueVarLink = Params.Cmmx.Axis[AxisIndex].Motor.Current.BoostCurrent;
			// The motor name panel is not editable and is not part of the sync units in
			// CommunicationAdapter, so it only displays.
			this.valuePanelMotorName.ValueVarLink = Params.Cmmx.Axis[AxisIndex].Configuration.Motor.Description;
			this.valuePanelUndervoltage.ValueVarLink = Params.Cmmx.Axis[AxisIndex].Motor.Current.Undervoltage;

			// set unit types for valuePanels
			this.valuePanelRatedCurrent.UnitType = "Current";
			this.valuePanelI2tTime.UnitType = "Time";
			this.valuePanelMaximumCurrent.UnitType = "Current";
			this.valuePanelUndervoltage.UnitType = "Voltage";

			// Command names are made per axis, so for axis 1 the button sends
			// "ResetMotorCurrent1".
			this.buttonDefault.Command = "ResetMotorCurrent" + AxisIndex;

			// Attach Eventhandler
			Params.Cmmx.Axis[AxisIndex].Motor.Current.BoostCurrent.ValueChanged += BoostCurrentValueChanged;
			// Each subscription here has a matching removal in CleanupSP. Without it, the handlers
			// would stay attached to the old axis variables and keep running UpdateWarnings.
			Params.Cmmx.Axis[AxisIndex].Motor.Current.RatedCurrent.ValueChanged += RatedCurrentValueChanged;
			ServiceProvider.TransTable.LanguageChanged += LanguageChanged;
			// Lets other code ask this page to recheck its warnings through the
			// UpdateMotorCurrentWarning command.
			ServiceProvider.RegCommandHandler(Commands.UpdateMotorCurrentWarning, UpdateWarnings);

			// Sets the editable state and colours once, so the first view matches the stored
			// ExpertMode before any event fires.
			UpdateControls();
		}

		protected override void CleanupSP()
		{
			// Detaches before base.CleanupSP, while AxisIndex still selects the same variables
			// that InitSP subscribed to.
			Params.Cmmx.Axis[AxisIndex].Motor.Current.BoostCurrent.ValueChanged -= BoostCurrentValueChanged;
			Params.Cmmx.Axis[AxisIndex].Motor.Current.RatedCurrent.ValueChanged -= RatedCurrentValueChanged;
			ServiceProvider.TransTable.LanguageChanged -= LanguageChanged;
			ServiceProvider.UnregCommandHandler(Commands.UpdateMotorCurrentWarning, UpdateWarnings);

			base.CleanupSP();
		}

		/// <summary>
		/// Property of the communication
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			// A new adapter is built on each get. Its upload and download arrays pair the motor
			// page method with the brake settings method for this axis, in the same order.
			get
			{
				// Create sync units.
				ArrayList syncUnits = new ArrayList();
				syncUnits.Add(new SynchronisationUnit(this.valuePanelRatedCurrent));
				syncUnits.Add(new SynchronisationUnit(this.valuePanelMaximumCurrent));
				syncUnits.Add(new SynchronisationUnit(this.valuePanelI2tTime));
				syncUnits.Add(new SynchronisationUnit(this.valuePanelUndervoltage));

				// This sync unit is made from the service provider and axis index, not from a
				// panel.
				syncUnits.Add(new SyncUnitFieldReduction(ServiceProvider, AxisIndex));
				
				
				// Create Communication Adapter
				return new AxisCommunicationAdapter(
					AxisIndex,
					Translations.TreeViewMotor.ID,
					new string[] { CommunicationMethodsManager.GetMethodUploadPageMotorAs(AxisIndex),
								   CommunicationMethodsManager.GetMethodUploadPageMotorBrakeSettings(AxisIndex) },
					new string[] { CommunicationMethodsManager.GetMethodDownloadPageMotorAs(AxisIndex),
								   CommunicationMethodsManager.GetMethodDownloadPageMotorBrakeSettings(AxisIndex) },
					(SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit)));
			}
		}

		/// <summary>
		/// Checks, if all informations to close page (user input) are correct.
		/// </summary>
		/// <returns>true, if values are correct</returns>
		public override bool IsValid()
		{
			bool valid = true;
			// The page counts as valid only if all four current variables report Valid, so a
			// single invalid value blocks it.
			valid = Params.Cmmx.Axis[AxisIndex].Motor.Current.BoostCurrent.Valid;
			valid &= Params.Cmmx.Axis[AxisIndex].Motor.Current.RatedCurrent.Valid;
			valid &= Params.Cmmx.Axis[AxisIndex].Motor.Current.I2TTime.Valid;
			valid &= Params.Cmmx.Axis[AxisIndex].Motor.Current.Undervoltage.Valid;
			return valid;
		}

		#endregion

		#region Initialisation

		/// <summary>
		/// Set translation keys to controls
		/// </summary>
		protected void SetTranslationKeys()
		{
			this.buttonDefault.TranslationKey = Translations.DefaultValues.ID;

			// set translation keys to value panels
			this.valuePanelRatedCurrent.LabelTranslationKey = Translations.MotorCurrentControlRatedCurrent.ID;
			this.valuePanelI2tTime.LabelTranslationKey = Translations.MotorCurrentControlI2tTime.ID;
			this.valuePanelMaximumCurrent.LabelTranslationKey = Translations.MotorCurrentControlMaximumCurrent.ID;

			// set translation keys for group box
			this.groupBoxCurrent.TranslationKey = Translations.MotorCurrentControlGroupCurrent.ID;

			// set translation keys
			this.valuePanelMotorName.LabelTranslationKey = Translations.MotorMotorType.ID;
			// The undervoltage panel takes its label from the DC bus monitoring text.
			this.valuePanelUndervoltage.LabelTranslationKey = Translations.MotorCurrentControlDcBusMonitoring.ID;

			this.warningControl.MessageTranslationKey = Translations.WarningTextDangerousModificationMotorParameter.ID;

		}

		/// <summary>
		/// Set Bookmarks to controls
		/// </summary>
		protected void SetBookmarks()
		{
			// The bookmarks below reuse each control's translation key. buttonEdit gets the fixed
			// "Edit" bookmark because its translation key switches with ExpertMode.
			this.HelpInfo.HelpFile = "CurrentPanel";

			this.valuePanelRatedCurrent.HelpInfo.Bookmark = this.valuePanelRatedCurrent.LabelTranslationKey;
			this.valuePanelI2tTime.HelpInfo.Bookmark = this.valuePanelI2tTime.LabelTranslationKey;
			this.valuePanelMaximumCurrent.HelpInfo.Bookmark = this.valuePanelMaximumCurrent.LabelTranslationKey;
			this.valuePanelMotorName.HelpInfo.Bookmark = this.valuePanelMotorName.LabelTranslationKey;
			this.valuePanelUndervoltage.HelpInfo.Bookmark = this.valuePanelUndervoltage.LabelTranslationKey;

			this.buttonDefault.HelpInfo.Bookmark = this.buttonDefault.TranslationKey;
			this.buttonEdit.HelpInfo.Bookmark = "Edit";
		}

		#endregion

		#region private methods

		/// <summary>
		/// EventHandler for LanguageChanged event.
		/// </summary>
		private void LanguageChanged(object sender, EventArgs e)
		{
			// Hint texts are translated and then formatted into the labels, so a language change
			// has to rebuild them.
			UpdateWarnings();
		}

		/// <summary>
		/// EventHandler for Rated Current change
		/// </summary>
		private void RatedCurrentValueChanged(object sender, EventArgs e)
		{
			UpdateWarnings();
		}

		/// <summary>
		/// EventHandler for Boost Current
		/// </summary>
		private void BoostCurrentValueChanged(object sender, EventArgs e)
		{
			UpdateWarnings();
		}

		/// <summary>
		/// EventHandler for Edit Button click event
		/// </summary>
		private void BtnEditClick(object sender, EventArgs e)
		{
			// Flips the stored per-axis ExpertMode parameter itself, not just the view, and then
			// redraws through UpdateControls.
			bool value = Params.Cmmx.Axis[AxisIndex].Motor.ExpertMode.Value;
			Params.Cmmx.Axis[AxisIndex].Motor.ExpertMode.Value = !value;
			UpdateControls();
		}

		/// <summary>
		/// EventHandler for warning updates.
		/// </summary>
		private void UpdateWarnings(string s, CommandEventArgs e)
		{
			UpdateWarnings();
		}

		/// <summary>
		/// Update controls
		/// </summary>
		private void UpdateControls()
		{
			// In expert mode the four current panels become editable and the Default button and
			// warning are shown; the Edit button then reads "disable editing". Outside expert mode
			// all of these reverse.
			bool expertMode = Params.Cmmx.Axis[AxisIndex].Motor.ExpertMode.Value;

			this.valuePanelMaximumCurrent.Editable = expertMode;
			this.valuePanelRatedCurrent.Editable = expertMode;
			this.valuePanelI2tTime.Editable = expertMode;
			this.valuePanelUndervoltage.Editable = expertMode;

			this.buttonDefault.Visible = expertMode;
			this.warningControl.Visible = expertMode;

			if (expertMode)
			{
				buttonEdit.TranslationKey = Translations.DisableEditing.ID;
			}
			else
			{
				buttonEdit.TranslationKey = Translations.EnableEditing.ID;
			}

			// Runs last because the normal panel background picked in UpdateWarnings depends on
			// the expertMode just applied.
			UpdateWarnings();
		}

		/// <summary>
		/// Check amplifier versus motor data and update labels
		/// </summary>
		private void UpdateWarnings()
		{
			// Both casts throw if the service provider or its defaults manager is of another type.
			CmmxBaseDefaultsManager defaultsManager = (CmmxBaseDefaultsManager)((CmmxBaseDataManager)ServiceProvider).Plugin.DefaultsManager;

			// With no motor data, the method returns before touching colours or labels, so they
			// keep their last state.
			if (defaultsManager.GetCurrentMotorData(AxisIndex) == null)
			{
				// no motor selected.
				return;
			}

			bool expertMode = Params.Cmmx.Axis[AxisIndex].Motor.ExpertMode.Value;

			// check boost current
			double boostCurrent = Params.Cmmx.Axis[AxisIndex].Motor.Current.BoostCurrent.Value;
			double maxMotorCurrent = defaultsManager.GetCurrentMotorData(AxisIndex).MaximumCurrent.Value;

			string text;

			// Only a strictly larger value warns. For example, boost 5.0 against motor maximum 4.5
			// turns the panel orange and puts 4.5 into the {0} of the translated hint; a boost of
			// exactly 4.5 gives no hint.
			if (boostCurrent > maxMotorCurrent)
			{
				// boost current too high
				CmmxBaseGuiManager.ChangeColorForValuePanel(valuePanelMaximumCurrent, System.Drawing.Color.Orange);

				text = ServiceProvider.TransTable.Translate(Translations.HintMaximumCurrentExceeded.ID);
				text = String.Format(text, maxMotorCurrent);

				lbMaximumMotorCurrent.Text = text;
			}
			else
			{
				// Resets the background so a value brought back within the limit loses its orange:
				// light when editable in expert mode, the normal control colour when read-only.
				if (expertMode)
				{
					CmmxBaseGuiManager.ChangeColorForValuePanel(valuePanelMaximumCurrent, System.Drawing.SystemColors.ControlLightLight);
				}
				else
				{
					CmmxBaseGuiManager.ChangeColorForValuePanel(valuePanelMaximumCurrent, System.Drawing.SystemColors.Control);
				}

				
				lbMaximumMotorCurrent.Text = "";
			}

			// check rated current
			
			double ratedCurrent = Params.Cmmx.Axis[AxisIndex].Motor.Current.RatedCurrent.Value;
			// Same rule as for boost current, checked against the motor's rated current; I2t time
			// and undervoltage get no such check.
			double ratedMotorCurrent = defaultsManager.GetCurrentMotorData(AxisIndex).RatedCurrent.Value;

			if (ratedCurrent > ratedMotorCurrent)
			{
				// rated current too high
				CmmxBaseGuiManager.ChangeColorForValuePanel(valuePanelRatedCurrent, System.Drawing.Color.Orange);

				text = ServiceProvider.TransTable.Translate(Translations.HintRatedCurrentExceeded.ID);
				text = String.Format(text, ratedMotorCurrent);

				lbRatedMotorCurrent.Text = text;
			}
			else
			{
				if (expertMode)
				{
					CmmxBaseGuiManager.ChangeColorForValuePanel(valuePanelRatedCurrent, System.Drawing.SystemColors.ControlLightLight);
				}
				else
				{
					CmmxBaseGuiManager.ChangeColorForValuePanel(valuePanelRatedCurrent, System.Drawing.SystemColors.Control);
				}

				lbRatedMotorCurrent.Text = "";
			}
		}

		#endregion

		#region Controls

		private Zallevia.EditorSDK.Forms.Button buttonDefault;
		private Zallevia.EditorSDK.Forms.Button buttonEdit;
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxCurrent;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelI2tTime;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMaximumCurrent;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMotorName;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelRatedCurrent;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelUndervoltage;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl warningControl;
		private Zallevia.EditorSDK.Forms.Label lbRatedMotorCurrent;
		private Zallevia.EditorSDK.Forms.Label lbMaximumMotorCurrent;



		#endregion
	}
}
