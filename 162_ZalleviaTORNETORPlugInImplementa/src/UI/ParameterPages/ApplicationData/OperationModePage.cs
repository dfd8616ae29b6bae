/*
 * A parameter page that binds the control profile, the control interface and six used-function
 * check boxes to application-data variables, and enables or shows them according to bus protocol,
 * offline status, control profile and operating mode. SetupDataBinding links each control to its
 * variable, while InitSP installs combo filters, subscribes five ValueChanged handlers and runs an
 * initial update. Every handler funnels into UpdateControls, so the enabled state is recomputed
 * from current values on any relevant change. CleanupSP removes the same five subscriptions, and
 * the CommunicationAdapter property builds a new adapter on each read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ApplicationData
{
	/// <summary>
	/// Class for editing the parameters regarding operation mode.
	/// </summary>
	public class OperationModePage: CmmoBase.UI.ParameterPages.CmmoBaseMainPage
	{
		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public OperationModePage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// <see cref="EditorSDK.Forms.UserControl.CommunicationAdapter"/>
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// A new array is built on every property read, and only the six check boxes become
				// synchronisation units; the two combo panels are not listed here.
				SynchronisationUnit [] synchronisationUnits = new List<SynchronisationUnit>
				{
					new SynchronisationUnit(this.checkBoxUseRecordSequence),
					new SynchronisationUnit(this.checkBoxUseAsymmetricRampGenerator),
					new SynchronisationUnit(this.checkBoxUseForceComparators),
					new SynchronisationUnit(this.checkBoxUsePositionComparators),
					new SynchronisationUnit(this.checkBoxUseTimeComparators),
					new SynchronisationUnit(this.checkBoxUseVelocityComparators),
				}.ToArray();

				// The adapter is keyed by the application-data translation ID and names exactly
				// one upload command and one download command for this page.
				return new CommunicationAdapter(Translations.ParameterPageApplicationData.ID, 
					new string[] { "UploadApplicationDataOperationMode" }, 
					new string[] { "DownloadApplicationDataOperationMode" }, 
					synchronisationUnits);
			}
		}

		/// <summary>
		/// <see cref="EditorSDK.Forms.UserControl.IsValid"/>
		/// </summary>
		public override bool IsValid()
		{
			// The page is valid only when the control profile, the control interface and the
			// combined used-functions variable are valid.
			return
				Params.CmmoBase.Data.ApplicationData.ControlProfile.Valid &&
				Params.CmmoBase.Data.ApplicationData.ControlInterface.Valid &&
				Params.CmmoBase.Data.ApplicationData.UsedFunctions.GetVar().Valid;
		}

		/// <summary>
		/// <see cref="EditorSDK.Forms.UserControl.SetupDataBinding"/>
		/// </summary>
		protected override void SetupDataBinding()
		{
			// Combo panels bind through ValueVarLink and check boxes through CheckedVarLink, each
			// to a member of UsedFunctions, whose combined variable is what IsValid checks.
			this.comboPanelControlProfile.ValueVarLink = 
				Params.CmmoBase.Data.ApplicationData.ControlProfile;
			this.comboPanelControlInterface.ValueVarLink =
				Params.CmmoBase.Data.ApplicationData.ControlInterface;

			this.checkBoxUseRecordSequence.CheckedVarLink = 
				Params.CmmoBase.Data.ApplicationData.UsedFunctions.RecordSequence;
			this.checkBoxUseAsymmetricRampGenerator.CheckedVarLink = 
				Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator;
			this.checkBoxUsePositionComparators.CheckedVarLink = 
				Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator;
			this.checkBoxUseVelocityComparators.CheckedVarLink = 
				Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator;
			this.checkBoxUseForceComparators.CheckedVarLink = 
				Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator;
			this.checkBoxUseTimeComparators.CheckedVarLink = 
				Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator;
		}

		/// <summary>
		/// <see cref="EditorSDK.Forms.UserControl.SetupTranslations"/>
		/// </summary>
		protected override void SetupTranslations()
		{
			// The warning control receives only a message key, since its designer MessageText is
			// empty; the other keys pair with the fixed designer texts set in InitializeComponent.
			this.comboPanelControlProfile.LabelTranslationKey = 
				Translations.ParameterPageApplicationDataControlProfile.ID;
			this.comboPanelControlInterface.LabelTranslationKey =
				Translations.ParameterPageApplicationDataControlInterface.ID;
			this.groupBoxFunctions.TranslationKey =
				Translations.ParameterPageApplicationDataFunctions.ID;
			this.checkBoxUseRecordSequence.TranslationKey =
				Translations.ParameterPageApplicationDataUseRecordSequence.ID;
			this.checkBoxUseAsymmetricRampGenerator.TranslationKey =
				Translations.ParameterPageApplicationDataUseAsymmetricRampGenerator.ID;
			this.labelComparators.TranslationKey =
				Translations.ParameterPageApplicationDataComparators.ID;
			this.checkBoxUsePositionComparators.TranslationKey =
				Translations.ParameterPageApplicationDataUsePositionComparators.ID;
			this.checkBoxUseVelocityComparators.TranslationKey =
				Translations.ParameterPageApplicationDataUseVelocityComparators.ID;
			this.checkBoxUseForceComparators.TranslationKey =
				Translations.ParameterPageApplicationDataUseForceComparators.ID;
			this.checkBoxUseTimeComparators.TranslationKey =
				Translations.ParameterPageApplicationDataUseTimeComparators.ID;
			this.warningControl.MessageTranslationKey =
				Translations.ParameterPageApplicationDataWarningText.ID;
		}

		/// <summary>
		/// <see cref="EditorSDK.Forms.UserControl.SetupHelp"/>
		/// </summary>
		protected override void SetupHelp()
		{
			// The page names one help file, and each control gets a bookmark within it; the group
			// box and comparator label get none.
			this.HelpInfo.HelpFile = "ApplicationOperationMode";
			this.comboPanelControlProfile.HelpInfo.Bookmark =
				"ControlProfile";
			this.comboPanelControlInterface.HelpInfo.Bookmark =
				"ControlInterface";
			this.checkBoxUseRecordSequence.HelpInfo.Bookmark =
				"UseRecordSequence";
			this.checkBoxUseAsymmetricRampGenerator.HelpInfo.Bookmark =
				"UseAsymmetricRampGenerator";
			this.checkBoxUsePositionComparators.HelpInfo.Bookmark =
				"UsePositionComparators";
			this.checkBoxUseVelocityComparators.HelpInfo.Bookmark =
				"UseVelocityComparators";
			this.checkBoxUseForceComparators.HelpInfo.Bookmark =
				"UseForceComparators";
			this.checkBoxUseTimeComparators.HelpInfo.Bookmark =
				"UseTimeComparators";
		}
		
		/// <summary>
		/// <see cref="EditorSDK.Forms.UserControl.InitSP"/>
		/// </summary>
		protected override void InitSP()
		{
			// The base setup runs first, then the filters are installed; the designer leaves both
			// ComboBoxFilter properties null, so without this the combos would use no filter.
			base.InitSP();

			this.comboPanelControlProfile.ComboBoxFilter = 
				new ApplicationDataControlProfileComboBoxFilter();
			this.comboPanelControlInterface.ComboBoxFilter =
				new ApplicationDataControlInterfaceComboBoxFilter();

			// Each subscription routes to a handler that only calls UpdateControls, and CleanupSP
			// must remove exactly these five; a handler left attached would keep updating this
			// page after cleanup.
			Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged +=
				new System.EventHandler(this.ControlProfile_ValueChanged);
			Params.CmmoBase.Data.ApplicationData.ControlInterface.ValueChanged +=
				new System.EventHandler(this.ControlInterface_ValueChanged);
			Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged +=
				new System.EventHandler(this.OperationMode_ValueChanged);
			Params.Drives.Device.Status.Offline.ValueChanged +=
				new System.EventHandler(this.Offline_ValueChanged);
			Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged +=
				new System.EventHandler(this.BusProtocol_ValueChanged);

			// The events fire only on later changes, so this call brings the controls in line with
			// the values present when the page is initialised.
			this.UpdateControls();

			// The resize follows UpdateControls, which has just set the warning's visibility.
			this.warningControl.AutoResize();
		}

		/// <summary>
		/// <see cref="EditorSDK.Forms.UserControl.CleanupSP"/>
		/// </summary>
		protected override void CleanupSP()
		{
			base.CleanupSP();

			// Removing with freshly created delegates works because delegate equality compares
			// target and method, not instance identity.
			Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged -=
				new System.EventHandler(this.ControlProfile_ValueChanged);
			Params.CmmoBase.Data.ApplicationData.ControlInterface.ValueChanged -=
				new System.EventHandler(this.ControlInterface_ValueChanged);
			Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged -=
				new System.EventHandler(this.OperationMode_ValueChanged);
			Params.Drives.Device.Status.Offline.ValueChanged -=
				new System.EventHandler(this.Offline_ValueChanged);
			Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged -=
				new System.EventHandler(this.BusProtocol_ValueChanged);
		}

		/// <summary>
		/// All five handlers ignore sender and arguments and simply recompute the whole control
		/// state.
		/// </summary>
		private void ControlProfile_ValueChanged(object sender, System.EventArgs eventArgs)
		{
			this.UpdateControls();
		}

		private void ControlInterface_ValueChanged(object sender, System.EventArgs eventArgs)
		{
			this.UpdateControls();
		}

		private void OperationMode_ValueChanged(object sender, System.EventArgs eventArgs)
		{
			this.UpdateControls();
		}

		private void Offline_ValueChanged(object sender, System.EventArgs eventArgs)
		{
			this.UpdateControls();
		}

		private void BusProtocol_ValueChanged(object sender, System.EventArgs eventArgs)
		{
			this.UpdateControls();
		}

		private void UpdateControls()
		{
			// The offline flag is read once and used only for the control-interface combo.
			bool offline = Params.Drives.Device.Status.Offline.Value;
			// The profile combo is shown only for FEST, the interface combo is editable only when
			// offline under CANOpen, and the warning shows for CANOpen whether online or not; for
			// example, CANOpen while online hides the profile, disables the interface and shows
			// the warning.
			this.comboPanelControlProfile.Visible =
				Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.FEST;
			this.comboPanelControlInterface.Enabled = offline &&
				Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.CANOpen;
			this.warningControl.Visible = (Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.CANOpen);

			// Both values are read once so every check box below is judged against the same
			// snapshot.
			CMMOBaseVarsT.ControlProfilesEnum controlProfile =
				Params.CmmoBase.Data.ApplicationData.ControlProfile.Value;
			CMMOBaseVarsT.MotorOperationModesEnum operationMode =
				Params.CmmoBase.Data.Motor.Operation.OperationMode.Value;

			// Asymmetric ramps, record chaining and the velocity and time comparators are enabled
			// only under the Zallevia profile.
			this.checkBoxUseAsymmetricRampGenerator.Enabled =
				controlProfile == CMMOBaseVarsT.ControlProfilesEnum.Zallevia;
			// The position comparator check box is never set in this method, so its Enabled state
			// does not follow the profile.
			this.checkBoxUseRecordSequence.Enabled =
				controlProfile == CMMOBaseVarsT.ControlProfilesEnum.Zallevia;
			this.checkBoxUseVelocityComparators.Enabled =
				controlProfile == CMMOBaseVarsT.ControlProfilesEnum.Zallevia;
			// Force comparators need both the Zallevia profile and the Current operating mode,
			// which is why this page also listens to OperationMode changes.
			this.checkBoxUseForceComparators.Enabled =
				controlProfile == CMMOBaseVarsT.ControlProfilesEnum.Zallevia &&
					operationMode == CMMOBaseVarsT.MotorOperationModesEnum.Current;
			// Under any profile other than Zallevia, all four check boxes set in this method are
			// disabled; under Zallevia with a non-Current mode, only the force check box stays
			// disabled.
			this.checkBoxUseTimeComparators.Enabled =
				controlProfile == CMMOBaseVarsT.ControlProfilesEnum.Zallevia;
		}

		/// <summary>
		/// <see cref="System.Windows.Forms.UserControl.Dispose"/>
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose, not from a
			// finaliser, before the base class releases the control itself.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The flow panel stacks the profile combo, interface combo, function group and warning in
		/// that order, so hiding the profile combo lets the flow layout move the later controls up.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.comboPanelControlProfile = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.groupBoxFunctions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.labelSeperator = new Zallevia.EditorSDK.Forms.Label();
			this.labelComparators = new Zallevia.EditorSDK.Forms.Label();
			this.checkBoxUseTimeComparators = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxUseForceComparators = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxUseVelocityComparators = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxUsePositionComparators = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxUseRecordSequence = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxUseAsymmetricRampGenerator = new Zallevia.EditorSDK.Forms.CheckBox();
			this.comboPanelControlInterface = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.warningControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseWarningControl();
			this.flowLayoutPanelOperationModes = new System.Windows.Forms.FlowLayoutPanel();
			this.groupBoxFunctions.SuspendLayout();
			this.flowLayoutPanelOperationModes.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboPanelControlProfile
			// 
			this.comboPanelControlProfile.ComboBoxFilter = null;
			this.comboPanelControlProfile.Command = null;
			this.comboPanelControlProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelControlProfile.LabelText = "Steuerungsprofil";
			this.comboPanelControlProfile.LabelWidth = 144;
			this.comboPanelControlProfile.LinkedVar = null;
			this.comboPanelControlProfile.Location = new System.Drawing.Point(3, 3);
			this.comboPanelControlProfile.Name = "comboPanelControlProfile";
			this.comboPanelControlProfile.SelectedIndex = -1;
			this.comboPanelControlProfile.SelectedItem = null;
			this.comboPanelControlProfile.SelectedValue = null;
			this.comboPanelControlProfile.Size = new System.Drawing.Size(394, 24);
			this.comboPanelControlProfile.TabIndex = 1;
			// 
			// groupBoxFunctions
			// 
			this.groupBoxFunctions.ComponentsEnabled = true;
			this.groupBoxFunctions.Controls.Add(this.labelSeperator);
			this.groupBoxFunctions.Controls.Add(this.labelComparators);
			this.groupBoxFunctions.Controls.Add(this.checkBoxUseTimeComparators);
			this.groupBoxFunctions.Controls.Add(this.checkBoxUseForceComparators);
			this.groupBoxFunctions.Controls.Add(this.checkBoxUseVelocityComparators);
			this.groupBoxFunctions.Controls.Add(this.checkBoxUsePositionComparators);
			this.groupBoxFunctions.Controls.Add(this.checkBoxUseRecordSequence);
			this.groupBoxFunctions.Controls.Add(this.checkBoxUseAsymmetricRampGenerator);
			this.groupBoxFunctions.Location = new System.Drawing.Point(3, 63);
			this.groupBoxFunctions.Name = "groupBoxFunctions";
			this.groupBoxFunctions.Size = new System.Drawing.Size(384, 169);
			this.groupBoxFunctions.TabIndex = 3;
			this.groupBoxFunctions.TabStop = false;
			this.groupBoxFunctions.Text = "Verwendete Funktionen";
			this.groupBoxFunctions.TranslationKey = null;
			// 
			// labelSeperator
			// 
			this.labelSeperator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSeperator.DisplayFormat.ReadOnly = false;
			this.labelSeperator.Location = new System.Drawing.Point(6, 77);
			this.labelSeperator.Name = "labelSeperator";
			this.labelSeperator.Size = new System.Drawing.Size(369, 2);
			this.labelSeperator.TabIndex = 16;
			this.labelSeperator.TextVarLink = null;
			// 
			// labelComparators
			// 
			this.labelComparators.DisplayFormat.ReadOnly = false;
			this.labelComparators.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelComparators.Location = new System.Drawing.Point(6, 79);
			this.labelComparators.Name = "labelComparators";
			this.labelComparators.Size = new System.Drawing.Size(100, 23);
			this.labelComparators.TabIndex = 7;
			this.labelComparators.Text = "Komparatoren:";
			this.labelComparators.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelComparators.TextVarLink = null;
			// 
			// checkBoxUseTimeComparators
			// 
			this.checkBoxUseTimeComparators.CheckedVarLink = null;
			this.checkBoxUseTimeComparators.Location = new System.Drawing.Point(156, 135);
			this.checkBoxUseTimeComparators.Name = "checkBoxUseTimeComparators";
			this.checkBoxUseTimeComparators.Size = new System.Drawing.Size(144, 24);
			this.checkBoxUseTimeComparators.TabIndex = 6;
			this.checkBoxUseTimeComparators.Text = "Zeit";
			this.checkBoxUseTimeComparators.UseVisualStyleBackColor = true;
			// 
			// checkBoxUseForceComparators
			// 
			this.checkBoxUseForceComparators.CheckedVarLink = null;
			this.checkBoxUseForceComparators.Location = new System.Drawing.Point(6, 135);
			this.checkBoxUseForceComparators.Name = "checkBoxUseForceComparators";
			this.checkBoxUseForceComparators.Size = new System.Drawing.Size(144, 24);
			this.checkBoxUseForceComparators.TabIndex = 5;
			this.checkBoxUseForceComparators.Text = "Kraft";
			this.checkBoxUseForceComparators.UseVisualStyleBackColor = true;
			// 
			// checkBoxUseVelocityComparators
			// 
			this.checkBoxUseVelocityComparators.CheckedVarLink = null;
			this.checkBoxUseVelocityComparators.Location = new System.Drawing.Point(156, 105);
			this.checkBoxUseVelocityComparators.Name = "checkBoxUseVelocityComparators";
			this.checkBoxUseVelocityComparators.Size = new System.Drawing.Size(144, 24);
			this.checkBoxUseVelocityComparators.TabIndex = 4;
			this.checkBoxUseVelocityComparators.Text = "Geschwindigkeit";
			this.checkBoxUseVelocityComparators.UseVisualStyleBackColor = true;
			// 
			// checkBoxUsePositionComparators
			// 
			this.checkBoxUsePositionComparators.CheckedVarLink = null;
			this.checkBoxUsePositionComparators.Location = new System.Drawing.Point(6, 105);
			this.checkBoxUsePositionComparators.Name = "checkBoxUsePositionComparators";
			this.checkBoxUsePositionComparators.Size = new System.Drawing.Size(144, 24);
			this.checkBoxUsePositionComparators.TabIndex = 3;
			this.checkBoxUsePositionComparators.Text = "Position";
			this.checkBoxUsePositionComparators.UseVisualStyleBackColor = true;
			// 
			// checkBoxUseRecordSequence
			// 
			this.checkBoxUseRecordSequence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxUseRecordSequence.CheckedVarLink = null;
			this.checkBoxUseRecordSequence.Location = new System.Drawing.Point(6, 19);
			this.checkBoxUseRecordSequence.Name = "checkBoxUseRecordSequence";
			this.checkBoxUseRecordSequence.Size = new System.Drawing.Size(372, 24);
			this.checkBoxUseRecordSequence.TabIndex = 1;
			this.checkBoxUseRecordSequence.Text = "Satzverkettung";
			this.checkBoxUseRecordSequence.UseVisualStyleBackColor = true;
			// 
			// checkBoxUseAsymmetricRampGenerator
			// 
			this.checkBoxUseAsymmetricRampGenerator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxUseAsymmetricRampGenerator.CheckedVarLink = null;
			this.checkBoxUseAsymmetricRampGenerator.Location = new System.Drawing.Point(6, 49);
			this.checkBoxUseAsymmetricRampGenerator.Name = "checkBoxUseAsymmetricRampGenerator";
			this.checkBoxUseAsymmetricRampGenerator.Size = new System.Drawing.Size(372, 24);
			this.checkBoxUseAsymmetricRampGenerator.TabIndex = 2;
			this.checkBoxUseAsymmetricRampGenerator.Text = "Asymmetrischer Rampengenerator";
			this.checkBoxUseAsymmetricRampGenerator.UseVisualStyleBackColor = true;
			// 
			// comboPanelControlInterface
			// 
			this.comboPanelControlInterface.ComboBoxFilter = null;
			this.comboPanelControlInterface.Command = null;
			this.comboPanelControlInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelControlInterface.LabelText = "Steuerschnittstelle";
			this.comboPanelControlInterface.LabelWidth = 144;
			this.comboPanelControlInterface.LinkedVar = null;
			this.comboPanelControlInterface.Location = new System.Drawing.Point(3, 33);
			this.comboPanelControlInterface.Name = "comboPanelControlInterface";
			this.comboPanelControlInterface.SelectedIndex = -1;
			this.comboPanelControlInterface.SelectedItem = null;
			this.comboPanelControlInterface.SelectedValue = null;
			this.comboPanelControlInterface.Size = new System.Drawing.Size(394, 24);
			this.comboPanelControlInterface.TabIndex = 2;
			// 
			// warningControl
			// 
			this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.warningControl.Command = null;
			this.warningControl.LinkedVar = null;
			this.warningControl.Location = new System.Drawing.Point(4, 239);
			this.warningControl.Margin = new System.Windows.Forms.Padding(4);
			this.warningControl.MessageText = "";
			this.warningControl.MessageTranslationKey = null;
			this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Warning;
			this.warningControl.Name = "warningControl";
			this.warningControl.Size = new System.Drawing.Size(384, 68);
			this.warningControl.TabIndex = 17;
			this.warningControl.Translate = true;
			// 
			// flowLayoutPanelOperationModes
			// 
			this.flowLayoutPanelOperationModes.Controls.Add(this.comboPanelControlProfile);
			this.flowLayoutPanelOperationModes.Controls.Add(this.comboPanelControlInterface);
			this.flowLayoutPanelOperationModes.Controls.Add(this.groupBoxFunctions);
			this.flowLayoutPanelOperationModes.Controls.Add(this.warningControl);
			this.flowLayoutPanelOperationModes.Location = new System.Drawing.Point(16, 60);
			this.flowLayoutPanelOperationModes.Name = "flowLayoutPanelOperationModes";
			this.flowLayoutPanelOperationModes.Size = new System.Drawing.Size(665, 343);
			this.flowLayoutPanelOperationModes.TabIndex = 18;
			// 
			// OperationModePage
			// 
			this.Controls.Add(this.flowLayoutPanelOperationModes);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "OperationModePage";
			this.Size = new System.Drawing.Size(1500, 713);
			this.Controls.SetChildIndex(this.flowLayoutPanelOperationModes, 0);
			this.groupBoxFunctions.ResumeLayout(false);
			this.flowLayoutPanelOperationModes.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The container is passed to the function group box's constructor and is disposed together
		/// with the page in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelControlProfile;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxFunctions;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxUsePositionComparators;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxUseRecordSequence;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxUseAsymmetricRampGenerator;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxUseForceComparators;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxUseVelocityComparators;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxUseTimeComparators;
		private Zallevia.EditorSDK.Forms.Label labelComparators;
		private Zallevia.EditorSDK.Forms.Label labelSeperator;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelControlInterface;
		private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseWarningControl warningControl;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelOperationModes;

	}
}
