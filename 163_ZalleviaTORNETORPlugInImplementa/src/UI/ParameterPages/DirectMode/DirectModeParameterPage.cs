/*
 * Shows and edits the controller's direct-mode parameter record in four group boxes: positioning
 * mode, velocity mode, force mode and general. The setup overrides give each panel its parameter
 * variable, unit type, label translation key and help bookmark. CommunicationAdapter wraps the
 * same panels for upload and download. InitSP and CleanupSP subscribe and unsubscribe a handler
 * for the asymmetric ramp generator flag, and UpdateControls uses that flag to enable or disable
 * the two deceleration panels. IsValid reports whether five sections of the record are all valid.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.Common;

#endregion Imports

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.DirectMode
{
	/// <summary>
	/// Fills in the hooks of CmmoBaseMainPage; the controls are made by InitializeComponent and get
	/// their variables, units, labels and help only through the setup overrides.
	/// </summary>
	public class DirectModeParameterPage : CmmoBaseMainPage
	{
		#region Fields

		// controls
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxPositioningMode;
		private CmmoBaseValuePanel valuePanelEndVelocity;
		private CmmoBaseValuePanel valuePanelDeceleration;
		private CmmoBaseValuePanel valuePanelAcceleration;
		private CmmoBaseValuePanel valuePanelVelocity;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxGeneral;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxVelocityMode;
		private CmmoBaseValuePanel valuePanelBasisAcceleration;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxForceMode;
		/// <summary>
		/// Maximum distance in velocity mode; the force-mode panel below shows the field of the
		/// same name from the ForceMode section.
		/// </summary>
		private CmmoBaseValuePanel valuePanelMaximumDistance;
		private CmmoBaseValuePanel valuePanelForceMaximumDistance;
		/// <summary>
		/// Smoothing panels come from the General section, and the deceleration one is switched by
		/// UpdateControls.
		/// </summary>
		private CmmoBaseValuePanel valuePanelSmoothingDeceleration;
		private CmmoBaseValuePanel valuePanelSmoothingAcceleration;
		private CmmoBaseValuePanel valuePanelMaximumForce;
		private CmmoBaseValuePanel valuePanelTorqueFeedForward;
		private CmmoBaseValuePanel valuePanelStartDelay;
		/// <summary>
		/// The only combo panel on the page, so it is bound through ValueVarLink and synchronised
		/// by a plain SynchronisationUnit instead of the CmmoBase variant.
		/// </summary>
		private ComboPanel comboPanelStartCondition;
		/// <summary>
		/// Two maximum-offset panels bind the MaximumOffset field of different record sections
		/// (positioning and velocity mode).
		/// </summary>
		private CmmoBaseValuePanel valuePanelMaxOffsetPosMode;
		private CmmoBaseValuePanel valuePanelMaxOffsetVelocityMode;
		private System.ComponentModel.IContainer components = null;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Create instance and init FormDesigner generated controls
		/// </summary>
		public DirectModeParameterPage()
		{
			// FormDesigner generated functions
			InitializeComponent();
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Builds a new adapter on every get, with one synchronisation unit per editable control
		/// (fifteen in all). The list matches the panels bound in SetupDataBinding, so a panel
		/// added there must also be added here.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get 
			{
				List<SynchronisationUnit> synchronisationUnitList = new List<SynchronisationUnit>
				{
					new SynchronisationUnitCmmoBase(valuePanelVelocity),
					new SynchronisationUnitCmmoBase(valuePanelEndVelocity),
					new SynchronisationUnitCmmoBase(valuePanelAcceleration),
					new SynchronisationUnitCmmoBase(valuePanelDeceleration),
					new SynchronisationUnitCmmoBase(valuePanelMaxOffsetPosMode),
					new SynchronisationUnitCmmoBase(valuePanelBasisAcceleration),
					new SynchronisationUnitCmmoBase(valuePanelMaximumDistance),
					new SynchronisationUnitCmmoBase(valuePanelMaxOffsetVelocityMode),
					new SynchronisationUnitCmmoBase(valuePanelForceMaximumDistance),
					new SynchronisationUnitCmmoBase(valuePanelSmoothingAcceleration),
					new SynchronisationUnitCmmoBase(valuePanelSmoothingDeceleration),
					new SynchronisationUnitCmmoBase(valuePanelMaximumForce),
					new SynchronisationUnitCmmoBase(valuePanelTorqueFeedForward),
					new SynchronisationUnitCmmoBase(valuePanelStartDelay),
					new SynchronisationUnit(comboPanelStartCondition)
				};

				// The adapter is identified by the page's translation ID and names one upload and
				// one download command for the whole parameter set.
				return new CommunicationAdapter(Translations.ParameterPageDirectMode.ID, 
					new[] { "UploadDirectModeParameter" },
					new[] { "DownloadDirectModeParameter" },
					synchronisationUnitList.ToArray());
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns true only when the PositioningMode, VelocityMode, ForceMode, General and Limits
		/// sections are all valid. The &amp;&amp; short-circuits, so after the first invalid
		/// section the remaining GetVar calls are skipped. Limits has no panel on this page but is
		/// still checked.
		/// </summary>
		public override bool IsValid()
		{
			bool valid = true;

			valid = valid && Params.CmmoBase.Data.Controller.DirectMode.Record.PositioningMode.GetVar().Valid;
			valid = valid && Params.CmmoBase.Data.Controller.DirectMode.Record.VelocityMode.GetVar().Valid;
			valid = valid && Params.CmmoBase.Data.Controller.DirectMode.Record.ForceMode.GetVar().Valid;
			valid = valid && Params.CmmoBase.Data.Controller.DirectMode.Record.General.GetVar().Valid;
			valid = valid && Params.CmmoBase.Data.Controller.DirectMode.Record.Limits.GetVar().Valid;

			return valid;
		}

		/// <summary>
		/// Links each panel to its record field: the value panels through LimitedValueVarLink and
		/// the combo through ValueVarLink.
		/// </summary>
		protected override void SetupDataBinding()
		{
			valuePanelVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.PositioningMode.Velocity;
			valuePanelEndVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.PositioningMode.EndVelocity;
			valuePanelAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.PositioningMode.Acceleration;
			valuePanelDeceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.PositioningMode.Deceleration;
			valuePanelMaxOffsetPosMode.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.PositioningMode.MaximumOffset;

			valuePanelBasisAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.VelocityMode.BasisAcceleration;
			valuePanelMaximumDistance.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.VelocityMode.MaximumDistance;
			valuePanelMaxOffsetVelocityMode.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.VelocityMode.MaximumOffset;

			valuePanelForceMaximumDistance.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.ForceMode.MaximumDistance;

			valuePanelSmoothingAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.General.SmoothingAcceleration;
			valuePanelSmoothingDeceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.General.SmoothingDeceleration;
			valuePanelMaximumForce.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.General.MaximumForce;
			valuePanelTorqueFeedForward.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.General.TorqueFeedForward;
			valuePanelStartDelay.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.General.StartDelay;
			comboPanelStartCondition.ValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.General.StartCondition;
		}

		/// <summary>
		/// The unit type follows the mode. The maximum offset is a "Position" in positioning mode
		/// but a "Velocity" in velocity mode, even though both fields are named MaximumOffset.
		/// </summary>
		protected override void SetupUnitTypes()
		{
			valuePanelVelocity.UnitType = "Velocity";
			valuePanelEndVelocity.UnitType = "Velocity";
			valuePanelAcceleration.UnitType = "Acceleration";
			valuePanelDeceleration.UnitType = "Acceleration";
			valuePanelMaxOffsetPosMode.UnitType = "Position";

			valuePanelBasisAcceleration.UnitType = "Acceleration";
			valuePanelMaximumDistance.UnitType = "Position";
			valuePanelMaxOffsetVelocityMode.UnitType = "Velocity";

			valuePanelForceMaximumDistance.UnitType = "Position";

			valuePanelSmoothingAcceleration.UnitType = "Smoothing";
			valuePanelSmoothingDeceleration.UnitType = "Smoothing";
			valuePanelMaximumForce.UnitType = "Force";
			valuePanelTorqueFeedForward.UnitType = "TorqueFeedForward";
			valuePanelStartDelay.UnitType = "Time";
		}

		/// <summary>
		/// Translation keys are set here while the designer sets them to null. The two
		/// maximum-offset panels share one label key, as do the two maximum-distance panels, so
		/// only the group box headings tell them apart.
		/// </summary>
		protected override void SetupTranslations()
		{
			groupBoxPositioningMode.TranslationKey = Translations.ParameterPageDirectModePositioningMode.ID;
			valuePanelVelocity.LabelTranslationKey = Translations.ParameterPageDirectModeVelocity.ID;
			valuePanelEndVelocity.LabelTranslationKey = Translations.ParameterPageDirectModeEndVelocity.ID;
			valuePanelAcceleration.LabelTranslationKey = Translations.ParameterPageDirectModeAcceleration.ID;
			valuePanelDeceleration.LabelTranslationKey = Translations.ParameterPageDirectModeDeceleration.ID;
			valuePanelMaxOffsetPosMode.LabelTranslationKey = Translations.ParameterPageDirectModeMaximumOffset.ID;

			groupBoxVelocityMode.TranslationKey = Translations.ParameterPageDirectModeVelocityMode.ID;
			valuePanelBasisAcceleration.LabelTranslationKey = Translations.ParameterPageDirectModeBasisAcceleration.ID;
			valuePanelMaximumDistance.LabelTranslationKey = Translations.ParameterPageDirectModeMaximumDistance.ID;
			valuePanelMaxOffsetVelocityMode.LabelTranslationKey = Translations.ParameterPageDirectModeMaximumOffset.ID;

			groupBoxForceMode.TranslationKey = Translations.ParameterPageDirectModeForceMode.ID;
			valuePanelForceMaximumDistance.LabelTranslationKey = Translations.ParameterPageDirectModeMaximumDistance.ID;

			groupBoxGeneral.TranslationKey = Translations.ParameterPageDirectModeGeneral.ID;
			valuePanelSmoothingAcceleration.LabelTranslationKey = Translations.ParameterPageDirectModeSmoothingAcceleration.ID;
			valuePanelSmoothingDeceleration.LabelTranslationKey = Translations.ParameterPageDirectModeSmoothingDeceleration.ID;
			valuePanelMaximumForce.LabelTranslationKey = Translations.ParameterPageDirectModeMaximumForce.ID;
			valuePanelTorqueFeedForward.LabelTranslationKey = Translations.ParameterPageDirectModeTorqueFeedForward.ID;
			valuePanelStartDelay.LabelTranslationKey = Translations.ParameterPageDirectModeStartDelay.ID;
			comboPanelStartCondition.LabelTranslationKey = Translations.ParameterPageDirectModeStartCondition.ID;
		}

		/// <summary>
		/// Bookmarks are looked up in the DirectParameterMode help file. The combo panel sets its
		/// bookmark through its own HelpInfo because, unlike the value panels, it is not given a
		/// Bookmark property here.
		/// </summary>
		protected override void SetupHelp()
		{
			HelpInfo.HelpFile = "DirectParameterMode";
			valuePanelVelocity.Bookmark = "Velocity";
			valuePanelEndVelocity.Bookmark = "EndVelocity";
			valuePanelAcceleration.Bookmark = "Acceleration";
			valuePanelDeceleration.Bookmark = "Deceleration";
			valuePanelMaxOffsetPosMode.Bookmark = "MaxOffsetPosMode";
			valuePanelBasisAcceleration.Bookmark = "BasisAcceleration";
			valuePanelMaximumDistance.Bookmark = "MaximumDistance";
			valuePanelMaxOffsetVelocityMode.Bookmark = "MaxOffsetVelocityMode";
			valuePanelForceMaximumDistance.Bookmark = "ForceMaximumDistance";
			valuePanelSmoothingAcceleration.Bookmark = "SmoothingAcceleration";
			valuePanelSmoothingDeceleration.Bookmark = "SmoothingDeceleration";
			valuePanelMaximumForce.Bookmark = "MaximumForce";
			valuePanelTorqueFeedForward.Bookmark = "TorqueFeedForward";
			valuePanelStartDelay.Bookmark = "StartDelay";
			comboPanelStartCondition.HelpInfo.Bookmark = "StartCondition";
		}

		/// <summary>
		/// Base initialisation runs first, then the handler is subscribed. UpdateControls is called
		/// once so the panels match the current flag without waiting for a change event.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.ValueChanged += AsymmetricRampGenerator_ValueChanged;
			UpdateControls();
		}

		/// <summary>
		/// Unsubscribes before base cleanup, mirroring InitSP. Without this, the parameter's event
		/// would keep a reference to the page and call UpdateControls on it after cleanup.
		/// </summary>
		protected override void CleanupSP()
		{
			Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.ValueChanged -= AsymmetricRampGenerator_ValueChanged;

			base.CleanupSP();
		}

		/// <summary>
		/// Fires on every change of the asymmetric ramp generator flag and re-derives the panel
		/// states from its current value.
		/// </summary>
		void AsymmetricRampGenerator_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Example: flag false makes both Deactivated properties true, so deceleration and
		/// smoothing deceleration cannot be edited. Flag true re-enables both. All other panels are
		/// never changed here.
		/// </summary>
		void UpdateControls()
		{
			var asymRampGenUsed = Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value;

			valuePanelDeceleration.Deactivated = !asymRampGenUsed;
			valuePanelSmoothingDeceleration.Deactivated = !asymRampGenUsed;
		}

		#endregion Methods

		#region Methods [FormDesigner Generated]

		/// <summary>
		/// Disposes the components container only when disposing is true. The four group boxes were
		/// created with that container.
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
		/// Layout is suspended while the group boxes are filled and resumed at the end. The boxes
		/// are stacked at y = 63, 165, 244 and 299, and each SetChildIndex(…, 0) call moves a box
		/// to the front, so the force-mode box ends at index 0.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxPositioningMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelEndVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.valuePanelDeceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.valuePanelAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.valuePanelVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.groupBoxGeneral = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.comboPanelStartCondition = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.valuePanelStartDelay = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.valuePanelTorqueFeedForward = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.valuePanelMaximumForce = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.valuePanelSmoothingDeceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.valuePanelSmoothingAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.groupBoxVelocityMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelMaximumDistance = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.valuePanelBasisAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.groupBoxForceMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelForceMaximumDistance = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.valuePanelMaxOffsetPosMode = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.valuePanelMaxOffsetVelocityMode = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.groupBoxPositioningMode.SuspendLayout();
			this.groupBoxGeneral.SuspendLayout();
			this.groupBoxVelocityMode.SuspendLayout();
			this.groupBoxForceMode.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxPositioningMode
			// 
			this.groupBoxPositioningMode.ComponentsEnabled = true;
			this.groupBoxPositioningMode.Controls.Add(this.valuePanelMaxOffsetPosMode);
			this.groupBoxPositioningMode.Controls.Add(this.valuePanelEndVelocity);
			this.groupBoxPositioningMode.Controls.Add(this.valuePanelDeceleration);
			this.groupBoxPositioningMode.Controls.Add(this.valuePanelAcceleration);
			this.groupBoxPositioningMode.Controls.Add(this.valuePanelVelocity);
			this.groupBoxPositioningMode.Location = new System.Drawing.Point(10, 63);
			this.groupBoxPositioningMode.Name = "groupBoxPositioningMode";
			this.groupBoxPositioningMode.Size = new System.Drawing.Size(561, 96);
			this.groupBoxPositioningMode.TabIndex = 1;
			this.groupBoxPositioningMode.TabStop = false;
			this.groupBoxPositioningMode.Text = "Positionierbetrieb";
			this.groupBoxPositioningMode.TranslationKey = null;
			// 
			// valuePanelEndVelocity
			// 
			this.valuePanelEndVelocity.Command = null;
			this.valuePanelEndVelocity.LabelText = "Endgeschwindigkeit:";
			this.valuePanelEndVelocity.LabelWidth = 144F;
			this.valuePanelEndVelocity.LinkedVar = null;
			this.valuePanelEndVelocity.Location = new System.Drawing.Point(287, 16);
			this.valuePanelEndVelocity.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelEndVelocity.Name = "valuePanelEndVelocity";
			this.valuePanelEndVelocity.Size = new System.Drawing.Size(264, 24);
			this.valuePanelEndVelocity.TabIndex = 2;
			this.valuePanelEndVelocity.UnitText = "";
			this.valuePanelEndVelocity.UnitWidth = 56F;
			this.valuePanelEndVelocity.ValueText = "";
			// 
			// valuePanelDeceleration
			// 
			this.valuePanelDeceleration.Command = null;
			this.valuePanelDeceleration.LabelText = "Verzögerung:";
			this.valuePanelDeceleration.LabelWidth = 144F;
			this.valuePanelDeceleration.LinkedVar = null;
			this.valuePanelDeceleration.Location = new System.Drawing.Point(287, 40);
			this.valuePanelDeceleration.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelDeceleration.Name = "valuePanelDeceleration";
			this.valuePanelDeceleration.Size = new System.Drawing.Size(264, 24);
			this.valuePanelDeceleration.TabIndex = 4;
			this.valuePanelDeceleration.UnitText = "";
			this.valuePanelDeceleration.UnitWidth = 56F;
			this.valuePanelDeceleration.ValueText = "";
			// 
			// valuePanelAcceleration
			// 
			this.valuePanelAcceleration.Command = null;
			this.valuePanelAcceleration.LabelText = "Beschleunigung:";
			this.valuePanelAcceleration.LabelWidth = 144F;
			this.valuePanelAcceleration.LinkedVar = null;
			this.valuePanelAcceleration.Location = new System.Drawing.Point(6, 40);
			this.valuePanelAcceleration.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelAcceleration.Name = "valuePanelAcceleration";
			this.valuePanelAcceleration.Size = new System.Drawing.Size(264, 24);
			this.valuePanelAcceleration.TabIndex = 3;
			this.valuePanelAcceleration.UnitText = "";
			this.valuePanelAcceleration.UnitWidth = 56F;
			this.valuePanelAcceleration.ValueText = "";
			// 
			// valuePanelVelocity
			// 
			this.valuePanelVelocity.Command = null;
			this.valuePanelVelocity.LabelText = "Basiswert Geschw.:";
			this.valuePanelVelocity.LabelWidth = 144F;
			this.valuePanelVelocity.LinkedVar = null;
			this.valuePanelVelocity.Location = new System.Drawing.Point(6, 16);
			this.valuePanelVelocity.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelVelocity.Name = "valuePanelVelocity";
			this.valuePanelVelocity.Size = new System.Drawing.Size(264, 24);
			this.valuePanelVelocity.TabIndex = 1;
			this.valuePanelVelocity.UnitText = "";
			this.valuePanelVelocity.UnitWidth = 56F;
			this.valuePanelVelocity.ValueText = "";
			// 
			// groupBoxGeneral
			// 
			this.groupBoxGeneral.ComponentsEnabled = true;
			this.groupBoxGeneral.Controls.Add(this.comboPanelStartCondition);
			this.groupBoxGeneral.Controls.Add(this.valuePanelStartDelay);
			this.groupBoxGeneral.Controls.Add(this.valuePanelTorqueFeedForward);
			this.groupBoxGeneral.Controls.Add(this.valuePanelMaximumForce);
			this.groupBoxGeneral.Controls.Add(this.valuePanelSmoothingDeceleration);
			this.groupBoxGeneral.Controls.Add(this.valuePanelSmoothingAcceleration);
			this.groupBoxGeneral.Location = new System.Drawing.Point(10, 299);
			this.groupBoxGeneral.Name = "groupBoxGeneral";
			this.groupBoxGeneral.Size = new System.Drawing.Size(561, 96);
			this.groupBoxGeneral.TabIndex = 4;
			this.groupBoxGeneral.TabStop = false;
			this.groupBoxGeneral.Text = "Allgemein";
			this.groupBoxGeneral.TranslationKey = null;
			// 
			// comboPanelStartCondition
			// 
			this.comboPanelStartCondition.ComboBoxFilter = null;
			this.comboPanelStartCondition.Command = null;
			this.comboPanelStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelStartCondition.LabelText = "Startbedingung:";
			this.comboPanelStartCondition.LabelWidth = 144;
			this.comboPanelStartCondition.LinkedVar = null;
			this.comboPanelStartCondition.Location = new System.Drawing.Point(287, 64);
			this.comboPanelStartCondition.Name = "comboPanelStartCondition";
			this.comboPanelStartCondition.SelectedIndex = -1;
			this.comboPanelStartCondition.SelectedItem = null;
			this.comboPanelStartCondition.SelectedValue = null;
			this.comboPanelStartCondition.Size = new System.Drawing.Size(264, 24);
			this.comboPanelStartCondition.TabIndex = 6;
			// 
			// valuePanelStartDelay
			// 
			this.valuePanelStartDelay.Command = null;
			this.valuePanelStartDelay.LabelText = "Startverzögerung:";
			this.valuePanelStartDelay.LabelWidth = 144F;
			this.valuePanelStartDelay.LinkedVar = null;
			this.valuePanelStartDelay.Location = new System.Drawing.Point(6, 64);
			this.valuePanelStartDelay.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelStartDelay.Name = "valuePanelStartDelay";
			this.valuePanelStartDelay.Size = new System.Drawing.Size(264, 24);
			this.valuePanelStartDelay.TabIndex = 5;
			this.valuePanelStartDelay.UnitText = "";
			this.valuePanelStartDelay.UnitWidth = 56F;
			this.valuePanelStartDelay.ValueText = "";
			// 
			// valuePanelTorqueFeedForward
			// 
			this.valuePanelTorqueFeedForward.Command = null;
			this.valuePanelTorqueFeedForward.LabelText = "Momentenvorsteuerung:";
			this.valuePanelTorqueFeedForward.LabelWidth = 144F;
			this.valuePanelTorqueFeedForward.LinkedVar = null;
			this.valuePanelTorqueFeedForward.Location = new System.Drawing.Point(287, 40);
			this.valuePanelTorqueFeedForward.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelTorqueFeedForward.Name = "valuePanelTorqueFeedForward";
			this.valuePanelTorqueFeedForward.Size = new System.Drawing.Size(264, 24);
			this.valuePanelTorqueFeedForward.TabIndex = 4;
			this.valuePanelTorqueFeedForward.UnitText = "";
			this.valuePanelTorqueFeedForward.UnitWidth = 56F;
			this.valuePanelTorqueFeedForward.ValueText = "";
			// 
			// valuePanelMaximumForce
			// 
			this.valuePanelMaximumForce.Command = null;
			this.valuePanelMaximumForce.LabelText = "Maximale Kraft:";
			this.valuePanelMaximumForce.LabelWidth = 144F;
			this.valuePanelMaximumForce.LinkedVar = null;
			this.valuePanelMaximumForce.Location = new System.Drawing.Point(6, 40);
			this.valuePanelMaximumForce.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelMaximumForce.Name = "valuePanelMaximumForce";
			this.valuePanelMaximumForce.Size = new System.Drawing.Size(264, 24);
			this.valuePanelMaximumForce.TabIndex = 3;
			this.valuePanelMaximumForce.UnitText = "";
			this.valuePanelMaximumForce.UnitWidth = 56F;
			this.valuePanelMaximumForce.ValueText = "";
			// 
			// valuePanelSmoothingDeceleration
			// 
			this.valuePanelSmoothingDeceleration.Command = null;
			this.valuePanelSmoothingDeceleration.LabelText = "Ruckbegrenzung Verz.:";
			this.valuePanelSmoothingDeceleration.LabelWidth = 144F;
			this.valuePanelSmoothingDeceleration.LinkedVar = null;
			this.valuePanelSmoothingDeceleration.Location = new System.Drawing.Point(287, 16);
			this.valuePanelSmoothingDeceleration.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelSmoothingDeceleration.Name = "valuePanelSmoothingDeceleration";
			this.valuePanelSmoothingDeceleration.Size = new System.Drawing.Size(264, 24);
			this.valuePanelSmoothingDeceleration.TabIndex = 2;
			this.valuePanelSmoothingDeceleration.UnitText = "";
			this.valuePanelSmoothingDeceleration.UnitWidth = 56F;
			this.valuePanelSmoothingDeceleration.ValueText = "";
			// 
			// valuePanelSmoothingAcceleration
			// 
			this.valuePanelSmoothingAcceleration.Command = null;
			this.valuePanelSmoothingAcceleration.LabelText = "Ruckbegrenzung Beschl.:";
			this.valuePanelSmoothingAcceleration.LabelWidth = 144F;
			this.valuePanelSmoothingAcceleration.LinkedVar = null;
			this.valuePanelSmoothingAcceleration.Location = new System.Drawing.Point(6, 16);
			this.valuePanelSmoothingAcceleration.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelSmoothingAcceleration.Name = "valuePanelSmoothingAcceleration";
			this.valuePanelSmoothingAcceleration.Size = new System.Drawing.Size(264, 24);
			this.valuePanelSmoothingAcceleration.TabIndex = 1;
			this.valuePanelSmoothingAcceleration.UnitText = "";
			this.valuePanelSmoothingAcceleration.UnitWidth = 56F;
			this.valuePanelSmoothingAcceleration.ValueText = "";
			// 
			// groupBoxVelocityMode
			// 
			this.groupBoxVelocityMode.ComponentsEnabled = true;
			this.groupBoxVelocityMode.Controls.Add(this.valuePanelMaxOffsetVelocityMode);
			this.groupBoxVelocityMode.Controls.Add(this.valuePanelMaximumDistance);
			this.groupBoxVelocityMode.Controls.Add(this.valuePanelBasisAcceleration);
			this.groupBoxVelocityMode.Location = new System.Drawing.Point(10, 165);
			this.groupBoxVelocityMode.Name = "groupBoxVelocityMode";
			this.groupBoxVelocityMode.Size = new System.Drawing.Size(561, 73);
			this.groupBoxVelocityMode.TabIndex = 2;
			this.groupBoxVelocityMode.TabStop = false;
			this.groupBoxVelocityMode.Text = "Geschwindigkeitsbetrieb";
			this.groupBoxVelocityMode.TranslationKey = null;
			// 
			// valuePanelMaximumDistance
			// 
			this.valuePanelMaximumDistance.Command = null;
			this.valuePanelMaximumDistance.LabelText = "Maximaler Weg:";
			this.valuePanelMaximumDistance.LabelWidth = 144F;
			this.valuePanelMaximumDistance.LinkedVar = null;
			this.valuePanelMaximumDistance.Location = new System.Drawing.Point(287, 16);
			this.valuePanelMaximumDistance.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelMaximumDistance.Name = "valuePanelMaximumDistance";
			this.valuePanelMaximumDistance.Size = new System.Drawing.Size(264, 24);
			this.valuePanelMaximumDistance.TabIndex = 2;
			this.valuePanelMaximumDistance.UnitText = "";
			this.valuePanelMaximumDistance.UnitWidth = 56F;
			this.valuePanelMaximumDistance.ValueText = "";
			// 
			// valuePanelBasisAcceleration
			// 
			this.valuePanelBasisAcceleration.Command = null;
			this.valuePanelBasisAcceleration.LabelText = "Basiswert Beschl.:";
			this.valuePanelBasisAcceleration.LabelWidth = 144F;
			this.valuePanelBasisAcceleration.LinkedVar = null;
			this.valuePanelBasisAcceleration.Location = new System.Drawing.Point(6, 16);
			this.valuePanelBasisAcceleration.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelBasisAcceleration.Name = "valuePanelBasisAcceleration";
			this.valuePanelBasisAcceleration.Size = new System.Drawing.Size(264, 24);
			this.valuePanelBasisAcceleration.TabIndex = 1;
			this.valuePanelBasisAcceleration.UnitText = "";
			this.valuePanelBasisAcceleration.UnitWidth = 56F;
			this.valuePanelBasisAcceleration.ValueText = "";
			// 
			// groupBoxForceMode
			// 
			this.groupBoxForceMode.ComponentsEnabled = true;
			this.groupBoxForceMode.Controls.Add(this.valuePanelForceMaximumDistance);
			this.groupBoxForceMode.Location = new System.Drawing.Point(10, 244);
			this.groupBoxForceMode.Name = "groupBoxForceMode";
			this.groupBoxForceMode.Size = new System.Drawing.Size(561, 49);
			this.groupBoxForceMode.TabIndex = 3;
			this.groupBoxForceMode.TabStop = false;
			this.groupBoxForceMode.Text = "Kraftbetrieb";
			this.groupBoxForceMode.TranslationKey = null;
			// 
			// valuePanelForceMaximumDistance
			// 
			this.valuePanelForceMaximumDistance.Command = null;
			this.valuePanelForceMaximumDistance.LabelText = "Maximaler Weg:";
			this.valuePanelForceMaximumDistance.LabelWidth = 144F;
			this.valuePanelForceMaximumDistance.LinkedVar = null;
			this.valuePanelForceMaximumDistance.Location = new System.Drawing.Point(6, 16);
			this.valuePanelForceMaximumDistance.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelForceMaximumDistance.Name = "valuePanelForceMaximumDistance";
			this.valuePanelForceMaximumDistance.Size = new System.Drawing.Size(264, 24);
			this.valuePanelForceMaximumDistance.TabIndex = 1;
			this.valuePanelForceMaximumDistance.UnitText = "";
			this.valuePanelForceMaximumDistance.UnitWidth = 56F;
			this.valuePanelForceMaximumDistance.ValueText = "";
			// 
			// valuePanelMaxOffsetPosMode
			// 
			this.valuePanelMaxOffsetPosMode.Command = null;
			this.valuePanelMaxOffsetPosMode.LabelText = "Max. Regelabw.:";
			this.valuePanelMaxOffsetPosMode.LabelWidth = 144F;
			this.valuePanelMaxOffsetPosMode.LinkedVar = null;
			this.valuePanelMaxOffsetPosMode.Location = new System.Drawing.Point(6, 64);
			this.valuePanelMaxOffsetPosMode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelMaxOffsetPosMode.Name = "valuePanelMaxOffsetPosMode";
			this.valuePanelMaxOffsetPosMode.Size = new System.Drawing.Size(264, 24);
			this.valuePanelMaxOffsetPosMode.TabIndex = 5;
			this.valuePanelMaxOffsetPosMode.UnitText = "";
			this.valuePanelMaxOffsetPosMode.UnitWidth = 56F;
			this.valuePanelMaxOffsetPosMode.ValueText = "";
			// 
			// valuePanelMaxOffsetVelocityMode
			// 
			this.valuePanelMaxOffsetVelocityMode.Command = null;
			this.valuePanelMaxOffsetVelocityMode.LabelText = "Basiswert Beschl.:";
			this.valuePanelMaxOffsetVelocityMode.LabelWidth = 144F;
			this.valuePanelMaxOffsetVelocityMode.LinkedVar = null;
			this.valuePanelMaxOffsetVelocityMode.Location = new System.Drawing.Point(6, 40);
			this.valuePanelMaxOffsetVelocityMode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.valuePanelMaxOffsetVelocityMode.Name = "valuePanelMaxOffsetVelocityMode";
			this.valuePanelMaxOffsetVelocityMode.Size = new System.Drawing.Size(264, 24);
			this.valuePanelMaxOffsetVelocityMode.TabIndex = 3;
			this.valuePanelMaxOffsetVelocityMode.UnitText = "";
			this.valuePanelMaxOffsetVelocityMode.UnitWidth = 56F;
			this.valuePanelMaxOffsetVelocityMode.ValueText = "";
			// 
			// DirectModeParameterPage
			// 
			this.Controls.Add(this.groupBoxForceMode);
			this.Controls.Add(this.groupBoxVelocityMode);
			this.Controls.Add(this.groupBoxGeneral);
			this.Controls.Add(this.groupBoxPositioningMode);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "DirectModeParameterPage";
			this.Size = new System.Drawing.Size(1500, 588);
			this.Controls.SetChildIndex(this.groupBoxPositioningMode, 0);
			this.Controls.SetChildIndex(this.groupBoxGeneral, 0);
			this.Controls.SetChildIndex(this.groupBoxVelocityMode, 0);
			this.Controls.SetChildIndex(this.groupBoxForceMode, 0);
			this.groupBoxPositioningMode.ResumeLayout(false);
			this.groupBoxGeneral.ResumeLayout(false);
			this.groupBoxVelocityMode.ResumeLayout(false);
			this.groupBoxForceMode.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Methods [FormDesigner Generated]
	}
}
