/*
 * A settings page for running and showing a drive identification. It displays the identification
 * mode, a progress bar, the workpiece mass and the reached acceleration and deceleration for each
 * direction. InitSP binds the value panels and subscribes to device status changes, and CleanupSP
 * removes those subscriptions. OnSelection and OnDeselection add and remove a second set of
 * handlers while the page is visible. Every status change ends in UpdateButtons,
 * UpdateModeOfIdentification or OnMassInfoChanged, which read the current parameter values and
 * update the controls. The buttons only send named commands through ServiceProvider, and the
 * command handlers do the actual work.
 */
using System;
using System.ComponentModel;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Validation;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using FSD = Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
	public class IdentificationUserControl : CMAXBaseUserControl
	{
		/// <summary>
		/// Owns the designer components, such as the group boxes and the image list, so that
		/// Dispose can release them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.Label lbIdentificationType;
		/// <summary>
		/// Mirrors Params.Runtime.IdentificationData.Progress in the range 0 to 100 set in the
		/// designer.
		/// </summary>
		private SmoothProgressBar prbIdentificationStatus;
		/// <summary>
		/// Acts as both start and stop button: ImageIndex 0 means start and ImageIndex 1 means
		/// stop, and UpdateButtons picks the caption from that index.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Button btnStartIdentification;
		private Zallevia.EditorSDK.Forms.GroupBox gbIdentification;
		private Zallevia.EditorSDK.Forms.Button buttonResetIdentification;
		private OnlineValuePanel vPMass;
		/// <summary>
		/// Filled in the constructor rather than by the designer, so image indices depend on the
		/// order of the Add calls there.
		/// </summary>
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Shown only when the mass is valid and its info state is not Green, and its tooltip key
		/// comes from CMAXLogic.
		/// </summary>
		private InfoControl infoControl0;
		private Zallevia.EditorSDK.Forms.GroupBox gbCharacteristics;
		private IdentificationValuePanel valLimitedDecelerationNegative;
		private IdentificationValuePanel valLimitedAccelerationNegative;
		private IdentificationValuePanel valLimitedDecelerationPositive;
		private IdentificationValuePanel valLimitedAccelerationPositive;
		private Zallevia.EditorSDK.Forms.Label labelNegative;
		private Zallevia.EditorSDK.Forms.Label labelPositive;
		/// <summary>
		/// Axis whose SystemOfUnitsTable currently carries the SystemOfUnitsTableChanged handler,
		/// kept so the same axis is unsubscribed later.
		/// </summary>
		private int onlineAxisIndex;

		/// <summary>
		/// Builds the layout and loads the button images. It also sets the help file to the type
		/// name and gives each value panel and button its help bookmark.
		/// </summary>
		public IdentificationUserControl()
		{
			InitializeComponent();

			// The three Add calls give indices 0, 1 and 2 in this order; UpdateButtons relies on 0
			// and 1 for the start button.
			imageList.Images.Add(System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.StartSmall.bmp")));
			imageList.Images.Add(System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.StopSmall.bmp")));
			imageList.Images.Add(System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Empty.bmp")));
			// The reset button always shows index 2, so it keeps a fixed image while the start
			// button switches between 0 and 1.
			buttonResetIdentification.ImageIndex = 2;

			HelpInfo.HelpFile = this.GetType().Name;

			valLimitedAccelerationPositive.HelpInfo.Bookmark = "LimitedAccelerationPositive";
			valLimitedDecelerationPositive.HelpInfo.Bookmark = "LimitedDecelerationPositive";
			valLimitedAccelerationNegative.HelpInfo.Bookmark = "LimitedAccelerationNegative";
			valLimitedDecelerationNegative.HelpInfo.Bookmark = "LimitedDecelerationNegative";
			vPMass.HelpInfo.Bookmark = "Mass";
			btnStartIdentification.HelpInfo.Bookmark = "StartIdentificationButton";
			buttonResetIdentification.HelpInfo.Bookmark = "ResetIdentificationButton";
		}

		// Is called when the control gets visible
		public void OnSelection()
		{
			// Delegates are compared by target and method, so the new EventHandler instances in
			// OnDeselection remove these same handlers; calling OnSelection twice without
			// OnDeselection would subscribe each handler twice.
			Params.Runtime.DeviceStatus.Motion.Mode.ValueChanged += new EventHandler(MotionModeValueChanged);
			Params.Runtime.DeviceStatus.Motion.Moving.ValueChanged += new EventHandler(MovingValueChanged);
			Params.Drives.Device.Status.TORNETORControl.AsyncValueChanged += new EventHandler(TornetorControlValueChanged);
			Params.Drives.Device.Status.TORNETORControlAndEnableOperation.AsyncValueChanged += new EventHandler(EnableOperationValueChanged);
			Params.Runtime.IdentificationData.Progress.ValueChanged += new EventHandler(ProgressValueChanged);
			Params.Runtime.EnhancedStatus.StaticIdentified.ValueChanged += new EventHandler(StaticIdentifiedValueChanged);
			// Brings the buttons up to date at once, because the handlers only react to later
			// changes.
			UpdateButtons();
		}

		// Is called when the control gets invisible
		public void OnDeselection()
		{
			// Leaving the page while an identification is running sends a stop first, so it does
			// not keep moving unseen.
			if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.Identifying)
				ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);

			Params.Runtime.DeviceStatus.Motion.Mode.ValueChanged -= new EventHandler(MotionModeValueChanged);
			Params.Runtime.DeviceStatus.Motion.Moving.ValueChanged -= new EventHandler(MovingValueChanged);
			Params.Drives.Device.Status.TORNETORControl.AsyncValueChanged -= new EventHandler(TornetorControlValueChanged);
			Params.Drives.Device.Status.TORNETORControlAndEnableOperation.AsyncValueChanged -= new EventHandler(EnableOperationValueChanged);
			Params.Runtime.IdentificationData.Progress.ValueChanged -= new EventHandler(ProgressValueChanged);
			Params.Runtime.EnhancedStatus.StaticIdentified.ValueChanged -= new EventHandler(StaticIdentifiedValueChanged);
		}

		/// <summary>
		/// Runs after the service provider is available. It sets translation keys, unit formats and
		/// variable bindings, then subscribes to runtime events and fills the mode caption, mass
		/// caption and mass info once.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();
			// Init translations
			gbIdentification.TranslationKey = Translations.IdentificationIdentificationGroupBox.ID;
			gbCharacteristics.TranslationKey = Translations.IdentificationCharacteristicsGroupBox.ID;
			labelPositive.TranslationKey = Translations.IdentificationPositiveDirection.ID;
			labelNegative.TranslationKey = Translations.IdentificationNegativeDirection.ID;
			// Only the positive-direction panels get label keys, because the negative panels have
			// LabelWidth 0 and sit beside them under the Negative heading; UpdateLimitedLabels may
			// replace these keys later.
			valLimitedAccelerationPositive.LabelTranslationKey = Translations.IdentificationReachedAcceleration.ID;
			valLimitedDecelerationPositive.LabelTranslationKey = Translations.IdentificationReachedDeceleration.ID;
			vPMass.LabelTranslationKey = Translations.IdentificationWorkPieceMass.ID;
			btnStartIdentification.TranslationKey = Translations.IdentificationIdentificationButton.ID;
			buttonResetIdentification.TranslationKey = Translations.IdentificationResetIdentificationButton.ID;

			// Set numeric format of value panels
			valLimitedAccelerationPositive.UnitType = "LimitAccelerationOnline";
			valLimitedDecelerationPositive.UnitType = "LimitAccelerationOnline";
			valLimitedAccelerationNegative.UnitType = "LimitAccelerationOnline";
			valLimitedDecelerationNegative.UnitType = "LimitAccelerationOnline";
			vPMass.UnitType = "MassOnline";
			vPMass.InnerToolTipProviderTranslate = false;

			// Init variable binding
			valLimitedAccelerationPositive.ValueVarLink = Params.Runtime.IdentificationData.PositiveDirection.LimitedAcceleration;
			valLimitedDecelerationPositive.ValueVarLink = Params.Runtime.IdentificationData.PositiveDirection.LimitedDeceleration;
			valLimitedAccelerationNegative.ValueVarLink = Params.Runtime.IdentificationData.NegativeDirection.LimitedAcceleration;
			valLimitedDecelerationNegative.ValueVarLink = Params.Runtime.IdentificationData.NegativeDirection.LimitedDeceleration;
			vPMass.ValueVarLink = Params.Runtime.IdentificationData.Mass;
			// The mass panel is enabled only while the device is online.
			vPMass.EnabledVarLink = Params.Drives.Device.Status.Online;

			// Register System of measurement related events
			onlineAxisIndex = Params.Runtime.ActualAxisIndex.Value;
			// The index read here must match the one used in CleanupSP and
			// OnlineAxisIndexValueChanged, which is why it is stored in a field.
			Params.CMAX.Axis[onlineAxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged += new EventHandler(SystemOfUnitsTableChanged);

			// Registration for runtime events
			Params.Drives.Device.Status.Online.AsyncValueChanged += new EventHandler(OnlineValueChanged);
			Params.Runtime.IdentificationData.Mode.AsyncValueChanged += new EventHandler(TypeOfIdentificationValueChanged);
			Params.Runtime.OnlineAxisIndex.AsyncValueChanged += new EventHandler(OnlineAxisIndexValueChanged);
			Params.Runtime.IdentificationData.Mass.ValidChanged += new EventHandler(MassValidChanged);
			ServiceProvider.TransTable.LanguageChanged += new EventHandler(TransTableLanguageChanged);
			// These subscriptions stay active for the whole service-provider lifetime, unlike the
			// ones added in OnSelection.
			Params.Runtime.IdentificationData.MassInfo.ValueChanged += new EventHandler(MassInfoChanged);

			// Update mode of identification
			UpdateModeOfIdentification();

			// System of measurement
			OnSystemOfUnitsTableChanged();

			// Mass initializing
			OnMassInfoChanged();
		}

		/// <summary>
		/// Removes exactly the handlers added in InitSP, using the stored axis index, before the
		/// base class releases its own resources.
		/// </summary>
		protected override void CleanupSP()
		{
			Params.CMAX.Axis[onlineAxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged -= new EventHandler(SystemOfUnitsTableChanged);
			Params.Drives.Device.Status.Online.AsyncValueChanged -= new EventHandler(OnlineValueChanged);
			Params.Runtime.IdentificationData.Mode.AsyncValueChanged -= new EventHandler(TypeOfIdentificationValueChanged);
			Params.Runtime.OnlineAxisIndex.AsyncValueChanged -= new EventHandler(OnlineAxisIndexValueChanged);
			Params.Runtime.IdentificationData.Mass.ValidChanged -= new EventHandler(MassValidChanged);
			ServiceProvider.TransTable.LanguageChanged -= new EventHandler(TransTableLanguageChanged);
			Params.Runtime.IdentificationData.MassInfo.ValueChanged -= new EventHandler(MassInfoChanged);
			base.CleanupSP();
		}

		/// <summary>
		/// Releases the designer container only on explicit disposal; finalizer calls skip managed
		/// objects.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer layout
		/// <summary>
		/// Designer-generated layout; the images and translated captions are set afterwards in the
		/// constructor and InitSP.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdentificationUserControl));
			this.gbIdentification = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.infoControl0 = new InfoControl();
			this.buttonResetIdentification = new Zallevia.EditorSDK.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.vPMass = new OnlineValuePanel();
			this.prbIdentificationStatus = new SmoothProgressBar();
			this.lbIdentificationType = new Zallevia.EditorSDK.Forms.Label();
			this.btnStartIdentification = new Zallevia.EditorSDK.Forms.Button();
			this.gbCharacteristics = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valLimitedDecelerationNegative = new IdentificationValuePanel();
			this.valLimitedAccelerationNegative = new IdentificationValuePanel();
			this.valLimitedDecelerationPositive = new IdentificationValuePanel();
			this.valLimitedAccelerationPositive = new IdentificationValuePanel();
			this.labelNegative = new Zallevia.EditorSDK.Forms.Label();
			this.labelPositive = new Zallevia.EditorSDK.Forms.Label();
			this.gbIdentification.SuspendLayout();
			this.gbCharacteristics.SuspendLayout();
			this.SuspendLayout();
			//
			// gbIdentification
			//
			this.gbIdentification.ComponentsEnabled = true;
			this.gbIdentification.Controls.Add(this.infoControl0);
			this.gbIdentification.Controls.Add(this.buttonResetIdentification);
			this.gbIdentification.Controls.Add(this.vPMass);
			this.gbIdentification.Controls.Add(this.prbIdentificationStatus);
			this.gbIdentification.Controls.Add(this.lbIdentificationType);
			this.gbIdentification.Controls.Add(this.btnStartIdentification);
			this.gbIdentification.Location = new System.Drawing.Point(0, 0);
			this.gbIdentification.Name = "gbIdentification";
			this.gbIdentification.Size = new System.Drawing.Size(376, 126);
			this.gbIdentification.TabIndex = 0;
			this.gbIdentification.TabStop = false;
			this.gbIdentification.TranslationKey = "";
			//
			// infoControl0
			//
			this.infoControl0.AutoSize = true;
			this.infoControl0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl0.BackgroundImage")));
			this.infoControl0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.infoControl0.Command = null;
			this.infoControl0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.infoControl0.LinkedVar = null;
			this.infoControl0.Location = new System.Drawing.Point(352, 41);
			this.infoControl0.Name = "infoControl0";
			this.infoControl0.Size = new System.Drawing.Size(16, 16);
			this.infoControl0.TabIndex = 13;
			this.infoControl0.TranslationKey = null;
			//
			// buttonResetIdentification
			//
			this.buttonResetIdentification.Command = null;
			this.buttonResetIdentification.ImageList = this.imageList;
			this.buttonResetIdentification.Location = new System.Drawing.Point(248, 96);
			this.buttonResetIdentification.MouseDownCommand = null;
			this.buttonResetIdentification.MouseUpCommand = null;
			this.buttonResetIdentification.Name = "buttonResetIdentification";
			this.buttonResetIdentification.Size = new System.Drawing.Size(120, 24);
			this.buttonResetIdentification.TabIndex = 12;
			this.buttonResetIdentification.Text = "Reset";
			this.buttonResetIdentification.Click += new System.EventHandler(this.ButtonResetIdentificationClick);
			//
			// imageList
			//
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.TransparentColor = System.Drawing.Color.Lime;
			//
			// vPMass
			//
			this.vPMass.Command = null;
			this.vPMass.DisplayFormat.FormatString = "CF2";
			this.vPMass.DisplayFormat.ReadOnly = false;
			this.vPMass.EditFormat.FormatString = "CF1";
			this.vPMass.EditFormat.ReadOnly = false;
			this.vPMass.LabelText = "WorkPieceMass";
			this.vPMass.LabelWidth = 160;
			this.vPMass.LinkedVar = null;
			this.vPMass.Location = new System.Drawing.Point(8, 44);
			this.vPMass.MaxValue = 0D;
			this.vPMass.MinValue = 0D;
			this.vPMass.Name = "vPMass";
			this.vPMass.Size = new System.Drawing.Size(320, 24);
			this.vPMass.TabIndex = 9;
			this.vPMass.UnitWidth = 80;
			this.vPMass.ValueText = "";
			//
			// prbIdentificationStatus
			//
			this.prbIdentificationStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.prbIdentificationStatus.Location = new System.Drawing.Point(8, 72);
			this.prbIdentificationStatus.Maximum = 100;
			this.prbIdentificationStatus.Minimum = 0;
			this.prbIdentificationStatus.Name = "prbIdentificationStatus";
			this.prbIdentificationStatus.ProgressBarColor = System.Drawing.Color.Lime;
			this.prbIdentificationStatus.ServiceProvider = null;
			this.prbIdentificationStatus.Size = new System.Drawing.Size(360, 16);
			this.prbIdentificationStatus.TabIndex = 10;
			this.prbIdentificationStatus.Value = 0;
			//
			// lbIdentificationType
			//
			this.lbIdentificationType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lbIdentificationType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbIdentificationType.DisplayFormat.ReadOnly = false;
			this.lbIdentificationType.Location = new System.Drawing.Point(8, 16);
			this.lbIdentificationType.Name = "lbIdentificationType";
			this.lbIdentificationType.Size = new System.Drawing.Size(360, 20);
			this.lbIdentificationType.TabIndex = 0;
			this.lbIdentificationType.Text = "Statisch und dynamisch durchführen";
			this.lbIdentificationType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbIdentificationType.TextVarLink = null;
			this.lbIdentificationType.Translate = false;
			//
			// btnStartIdentification
			//
			this.btnStartIdentification.Command = null;
			this.btnStartIdentification.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnStartIdentification.ImageList = this.imageList;
			this.btnStartIdentification.Location = new System.Drawing.Point(8, 96);
			this.btnStartIdentification.MouseDownCommand = null;
			this.btnStartIdentification.MouseUpCommand = null;
			this.btnStartIdentification.Name = "btnStartIdentification";
			this.btnStartIdentification.Size = new System.Drawing.Size(232, 24);
			this.btnStartIdentification.TabIndex = 11;
			this.btnStartIdentification.Text = "IdentificationButton";
			this.btnStartIdentification.Click += new System.EventHandler(this.BtnStartIdentificationClick);
			//
			// gbCharacteristics
			//
			this.gbCharacteristics.ComponentsEnabled = true;
			this.gbCharacteristics.Controls.Add(this.valLimitedDecelerationNegative);
			this.gbCharacteristics.Controls.Add(this.valLimitedAccelerationNegative);
			this.gbCharacteristics.Controls.Add(this.valLimitedDecelerationPositive);
			this.gbCharacteristics.Controls.Add(this.valLimitedAccelerationPositive);
			this.gbCharacteristics.Controls.Add(this.labelNegative);
			this.gbCharacteristics.Controls.Add(this.labelPositive);
			this.gbCharacteristics.Location = new System.Drawing.Point(0, 130);
			this.gbCharacteristics.Name = "gbCharacteristics";
			this.gbCharacteristics.Size = new System.Drawing.Size(376, 86);
			this.gbCharacteristics.TabIndex = 1;
			this.gbCharacteristics.TabStop = false;
			this.gbCharacteristics.TranslationKey = "";
			//
			// valLimitedDecelerationNegative
			//
			this.valLimitedDecelerationNegative.Command = null;
			this.valLimitedDecelerationNegative.DisplayFormat.FormatString = "CF2";
			this.valLimitedDecelerationNegative.DisplayFormat.ReadOnly = false;
			this.valLimitedDecelerationNegative.Editable = false;
			this.valLimitedDecelerationNegative.EditFormat.FormatString = "CF2";
			this.valLimitedDecelerationNegative.EditFormat.ReadOnly = false;
			this.valLimitedDecelerationNegative.LabelText = "LimitedSpeed";
			this.valLimitedDecelerationNegative.LabelWidth = 0;
			this.valLimitedDecelerationNegative.LinkedVar = null;
			this.valLimitedDecelerationNegative.Location = new System.Drawing.Point(248, 60);
			this.valLimitedDecelerationNegative.MaxValue = 0D;
			this.valLimitedDecelerationNegative.MinValue = 0D;
			this.valLimitedDecelerationNegative.Name = "valLimitedDecelerationNegative";
			this.valLimitedDecelerationNegative.Size = new System.Drawing.Size(120, 24);
			this.valLimitedDecelerationNegative.TabIndex = 14;
			this.valLimitedDecelerationNegative.TabStop = false;
			this.valLimitedDecelerationNegative.UnitWidth = 40;
			this.valLimitedDecelerationNegative.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valLimitedDecelerationNegative.ValueText = "";
			//
			// valLimitedAccelerationNegative
			//
			this.valLimitedAccelerationNegative.Command = null;
			this.valLimitedAccelerationNegative.DisplayFormat.FormatString = "CF2";
			this.valLimitedAccelerationNegative.DisplayFormat.ReadOnly = false;
			this.valLimitedAccelerationNegative.Editable = false;
			this.valLimitedAccelerationNegative.EditFormat.FormatString = "CF2";
			this.valLimitedAccelerationNegative.EditFormat.ReadOnly = false;
			this.valLimitedAccelerationNegative.LabelText = "LimitedSpeed";
			this.valLimitedAccelerationNegative.LabelWidth = 0;
			this.valLimitedAccelerationNegative.LinkedVar = null;
			this.valLimitedAccelerationNegative.Location = new System.Drawing.Point(248, 36);
			this.valLimitedAccelerationNegative.MaxValue = 0D;
			this.valLimitedAccelerationNegative.MinValue = 0D;
			this.valLimitedAccelerationNegative.Name = "valLimitedAccelerationNegative";
			this.valLimitedAccelerationNegative.Size = new System.Drawing.Size(120, 24);
			this.valLimitedAccelerationNegative.TabIndex = 12;
			this.valLimitedAccelerationNegative.TabStop = false;
			this.valLimitedAccelerationNegative.UnitWidth = 40;
			this.valLimitedAccelerationNegative.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valLimitedAccelerationNegative.ValueText = "";
			//
			// valLimitedDecelerationPositive
			//
			this.valLimitedDecelerationPositive.Command = null;
			this.valLimitedDecelerationPositive.DisplayFormat.FormatString = "CF2";
			this.valLimitedDecelerationPositive.DisplayFormat.ReadOnly = false;
			this.valLimitedDecelerationPositive.Editable = false;
			this.valLimitedDecelerationPositive.EditFormat.FormatString = "CF2";
			this.valLimitedDecelerationPositive.EditFormat.ReadOnly = false;
			this.valLimitedDecelerationPositive.LabelText = "LimitedDeceleration";
			this.valLimitedDecelerationPositive.LabelWidth = 160;
			this.valLimitedDecelerationPositive.LinkedVar = null;
			this.valLimitedDecelerationPositive.Location = new System.Drawing.Point(8, 60);
			this.valLimitedDecelerationPositive.MaxValue = 0D;
			this.valLimitedDecelerationPositive.MinValue = 0D;
			this.valLimitedDecelerationPositive.Name = "valLimitedDecelerationPositive";
			this.valLimitedDecelerationPositive.ShowUnit = false;
			this.valLimitedDecelerationPositive.Size = new System.Drawing.Size(236, 24);
			this.valLimitedDecelerationPositive.TabIndex = 13;
			this.valLimitedDecelerationPositive.TabStop = false;
			this.valLimitedDecelerationPositive.UnitWidth = 40;
			this.valLimitedDecelerationPositive.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valLimitedDecelerationPositive.ValueText = "";
			//
			// valLimitedAccelerationPositive
			//
			this.valLimitedAccelerationPositive.Command = null;
			this.valLimitedAccelerationPositive.DisplayFormat.FormatString = "CF2";
			this.valLimitedAccelerationPositive.DisplayFormat.ReadOnly = false;
			this.valLimitedAccelerationPositive.Editable = false;
			this.valLimitedAccelerationPositive.EditFormat.FormatString = "CF2";
			this.valLimitedAccelerationPositive.EditFormat.ReadOnly = false;
			this.valLimitedAccelerationPositive.LabelText = "LimitedAcceleration";
			this.valLimitedAccelerationPositive.LabelWidth = 160;
			this.valLimitedAccelerationPositive.LinkedVar = null;
			this.valLimitedAccelerationPositive.Location = new System.Drawing.Point(8, 36);
			this.valLimitedAccelerationPositive.MaxValue = 0D;
			this.valLimitedAccelerationPositive.MinValue = 0D;
			this.valLimitedAccelerationPositive.Name = "valLimitedAccelerationPositive";
			this.valLimitedAccelerationPositive.ShowUnit = false;
			this.valLimitedAccelerationPositive.Size = new System.Drawing.Size(236, 24);
			this.valLimitedAccelerationPositive.TabIndex = 11;
			this.valLimitedAccelerationPositive.TabStop = false;
			this.valLimitedAccelerationPositive.UnitWidth = 40;
			this.valLimitedAccelerationPositive.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valLimitedAccelerationPositive.ValueText = "";
			//
			// labelNegative
			//
			this.labelNegative.DisplayFormat.ReadOnly = false;
			this.labelNegative.Location = new System.Drawing.Point(248, 14);
			this.labelNegative.Name = "labelNegative";
			this.labelNegative.Size = new System.Drawing.Size(80, 23);
			this.labelNegative.TabIndex = 10;
			this.labelNegative.Text = "Negative";
			this.labelNegative.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelNegative.TextVarLink = null;
			//
			// labelPositive
			//
			this.labelPositive.DisplayFormat.ReadOnly = false;
			this.labelPositive.Location = new System.Drawing.Point(168, 14);
			this.labelPositive.Name = "labelPositive";
			this.labelPositive.Size = new System.Drawing.Size(80, 23);
			this.labelPositive.TabIndex = 9;
			this.labelPositive.Text = "Positive";
			this.labelPositive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelPositive.TextVarLink = null;
			//
			// IdentificationUserControl
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.gbCharacteristics);
			this.Controls.Add(this.gbIdentification);
			this.HelpInfo.HelpFile = "IdentificationUserControl";
			this.Name = "IdentificationUserControl";
			this.Size = new System.Drawing.Size(376, 216);
			this.gbIdentification.ResumeLayout(false);
			this.gbIdentification.PerformLayout();
			this.gbCharacteristics.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Private Event Handler
		/// <summary>
		/// Toggles the identification: it stops a running one, otherwise it clears the progress and
		/// starts a new one.
		/// </summary>
		private void BtnStartIdentificationClick(object sender, EventArgs e)
		{
			if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.Identifying)
			{
				ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
			}
			else
			{
				// Resetting progress before starting keeps a bar left at 100 from a previous run
				// from showing as the new run's progress.
				Params.Runtime.IdentificationData.Progress.Value = 0;
				// The secondary actual value is requested before the start command, so it is sent
				// ahead of the identification.
				ServiceProvider.SendCommand("ReadSecondaryActualValueCommand", CommandEventArgs.Empty);
				ServiceProvider.SendCommand("StartIdentificationCommand", CommandEventArgs.Empty);
			}
		}

		private void ButtonResetIdentificationClick(object sender, EventArgs e)
		{
			// Sent with a CommandEventArgs holding null instead of CommandEventArgs.Empty, as the
			// stop call in UpdateButtons also does.
			ServiceProvider.SendCommand("ResetIdentificationCommand", new CommandEventArgs(null));
		}

		private void MassInfoChanged(object sender, EventArgs e)
		{
			OnMassInfoChanged();
		}

		/// <summary>
		/// Example: the mass is valid and MassInfo is any value other than Green, so the icon is
		/// shown with the matching tooltip; if the mass is invalid, the icon is hidden whatever
		/// MassInfo holds.
		/// </summary>
		private void OnMassInfoChanged()
		{
			CMAXVarsT.MassInfoEnum value = Params.Runtime.IdentificationData.MassInfo.Value;
			string translationKey = CMAXLogic.GetMassInfoToolTipTranslationKey(this.Params.Runtime.IdentificationData.MassInfo.Value, this.Translations);
			bool isMassValid = Params.Runtime.IdentificationData.Mass.Valid;

			infoControl0.Visible = isMassValid && (value != CMAXVarsT.MassInfoEnum.Green);
			infoControl0.TranslationKey = translationKey;
		}

		/// <summary>
		/// Going online or offline changes the mode text, the button states and the limitation
		/// captions at the same time.
		/// </summary>
		private void OnlineValueChanged(object sender, EventArgs e)
		{
			UpdateModeOfIdentification();
			UpdateButtons();
			UpdateLimitedLabels();
		}

		/// <summary>
		/// Moves the units-table subscription to the new axis. It unsubscribes with the old index
		/// first, because after the field is overwritten the old axis can no longer be reached.
		/// </summary>
		private void OnlineAxisIndexValueChanged(object sender, EventArgs e)
		{
			// Unregister old event handler
			Params.CMAX.Axis[onlineAxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged -= new EventHandler(SystemOfUnitsTableChanged);

			// Update
			onlineAxisIndex = Params.Runtime.ActualAxisIndex.Value;

			// Connect new event handler
			Params.CMAX.Axis[onlineAxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged += new EventHandler(SystemOfUnitsTableChanged);
		}

		private void TornetorControlValueChanged(object sender, EventArgs e)
		{
			// Skips the update while Params is null, because UpdateButtons reads it without any
			// check.
			if (Params != null)
				UpdateButtons();
		}

		private void TypeOfIdentificationValueChanged(object sender, EventArgs e)
		{
			UpdateModeOfIdentification();
		}

		/// <summary>
		/// The mode text and the mass tooltip are translated in code rather than by a
		/// TranslationKey alone, so they must be rebuilt when the language changes.
		/// </summary>
		private void TransTableLanguageChanged(object sender, EventArgs e)
		{
			UpdateModeOfIdentification();
			OnMassInfoChanged();
		}

		private void MassValidChanged(object sender, EventArgs e)
		{
			UpdateButtons();
			OnMassInfoChanged();
		}

		private void MotionModeValueChanged(object sender, EventArgs e)
		{
			// Motion mode changes may be raised on a non-UI thread, so the update is marshalled
			// before the buttons are touched.
			if (InvokeRequired)
				Invoke(new System.Windows.Forms.MethodInvoker(UpdateButtons));
			else
				UpdateButtons();
		}

		private void EnableOperationValueChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		private void MovingValueChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		private void StaticIdentifiedValueChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		private void ProgressValueChanged(object sender, EventArgs e)
		{
			// Progress changes can arrive off the UI thread like motion mode changes, so the
			// update is marshalled to it with Invoke.
			if (InvokeRequired)
			{
				// Re-enters this same handler on the UI thread and then returns, so the bar is set
				// exactly once per change.
				Invoke(new EventHandler(ProgressValueChanged), sender, e);
				return;
			}
			// Update progress bar
			prbIdentificationStatus.Value = Params.Runtime.IdentificationData.Progress.Value;
		}

		private void SystemOfUnitsTableChanged(object sender, EventArgs e)
		{
			OnSystemOfUnitsTableChanged();
		}

		/// <summary>
		/// Selects the mass or moment caption according to the cylinder type of the online axis.
		/// </summary>
		private void OnSystemOfUnitsTableChanged()
		{
			// Select layout for auxiliary load torque
			if (Params.CMAX.Axis[onlineAxisIndex].Configuration.Cylinder.IsLinear.Value)
				vPMass.LabelTranslationKey = Translations.DirectModeAuxiliaryMassValuePanel.ID;
			else
				vPMass.LabelTranslationKey = Translations.DirectModeAuxiliaryMomentValuePanel.ID;
		}
		#endregion

		/// <summary>
		/// Enables or disables the buttons according to the control states.
		/// </summary>
		private void UpdateButtons()
		{
			// isTORNETORConnected only decides the reset button when the combined
			// control-and-enable flag is off.
			bool isTORNETORConnected = Params.Drives.Device.Status.TORNETORControl.Value;
			bool onlineAutomationService = Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
			bool isMoving = Params.Runtime.DeviceStatus.Motion.Moving.Value;
			bool staticIdentified = Params.Runtime.EnhancedStatus.StaticIdentified.Value;
			bool isMassValid = Params.Runtime.IdentificationData.Mass.Valid;

			CMAXVarsT.MotionModeEnum motionMode = Params.Runtime.DeviceStatus.Motion.Mode.Value;

			// Example: with the flag on, not moving and a valid mass, start is enabled with image
			// 0; when moving in Identifying mode, it becomes an enabled stop button with image 1;
			// any other motion disables it.
			if (onlineAutomationService)
			{
				if (isMoving)
				{
					if (motionMode == CMAXVarsT.MotionModeEnum.Identifying)
					{
						btnStartIdentification.ImageIndex = 1;
						btnStartIdentification.Enabled = true;
					}
					else
					{
						btnStartIdentification.ImageIndex = 0;
						btnStartIdentification.Enabled = false;
					}
				}
				else
				{
					btnStartIdentification.ImageIndex = 0;
					btnStartIdentification.Enabled = isMassValid;
				}
				buttonResetIdentification.Enabled = staticIdentified;
			}
			else
			{
				// Losing the control-and-enable state during an identification stops it, because
				// the button cannot be used to stop it any more.
				if (motionMode == CMAXVarsT.MotionModeEnum.Identifying)
					ServiceProvider.SendCommand("StopCommand", new CommandEventArgs(null));
				btnStartIdentification.ImageIndex = 0;
				btnStartIdentification.Enabled = false;
				buttonResetIdentification.Enabled = isTORNETORConnected && staticIdentified;
			}

			// The caption follows the image: index 0 gets the start text, index 1 the stop text.
			if (btnStartIdentification.ImageIndex == 0)
			{
				btnStartIdentification.TranslationKey = Translations.IdentificationStartIdentification.ID;

				// Progress is cleared whenever the button shows start, unless an identification is
				// still reported as running.
				if (motionMode != CMAXVarsT.MotionModeEnum.Identifying)
					Params.Runtime.IdentificationData.Progress.Value = 0;
			}
			else
				btnStartIdentification.TranslationKey = Translations.IdentificationStopIdentification.ID;
		}

		/// <summary>
		/// The mode text is found by translation key, for example mode 3 gives
		/// "IdentificationMode3"; the number is formatted with the invariant culture so the key
		/// does not depend on locale.
		/// </summary>
		private void UpdateModeOfIdentification()
		{
			// Does nothing before a service provider is set, because the translation table is
			// reached through it.
			if (ServiceProvider != null)
			{
				if (Params.Drives.Device.Status.Online.Value)
				{
					byte typeOfIdentification = (byte)Params.Runtime.IdentificationData.Mode.Value;
					string typeOfIdentificationText = ServiceProvider.TransTable.Translate("IdentificationMode" + typeOfIdentification.ToString(System.Globalization.CultureInfo.InvariantCulture));

					// Falls back to the unknown-mode message when the translation table returns
					// null for the key.
					if (typeOfIdentificationText == null)
						typeOfIdentificationText = Translations.UnknownIdentificationMode.TranslatedMsg;

					lbIdentificationType.Text = typeOfIdentificationText;
				}
				else
					lbIdentificationType.Text = string.Empty;
			}
		}

		/// <summary>
		/// Changes the caption for limitations depending on the device's DGCI options support.
		/// </summary>
		private void UpdateLimitedLabels()
		{
			// Picks between the current and the older captions for reached acceleration and
			// deceleration; only the positive-direction panels show labels.
			bool isNewDGCI = Params.Runtime.DeviceSupports.DGCIOptions.Value;
			valLimitedAccelerationPositive.LabelTranslationKey = (isNewDGCI ? Translations.IdentificationReachedAcceleration.ID : Translations.IdentificationReachedAccelerationOld.ID);
			valLimitedDecelerationPositive.LabelTranslationKey = (isNewDGCI ? Translations.IdentificationReachedDeceleration.ID : Translations.IdentificationReachedDecelerationOld.ID);
		}
	}
}
