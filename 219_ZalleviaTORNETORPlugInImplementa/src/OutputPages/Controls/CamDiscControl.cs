/*
 * Shows a drive's cam disc status and lets the user pick a stored cam disc to activate, or stop
 * the active one. InitSP translates the labels, binds the value panels to device variables,
 * subscribes handlers to variable changes and runs one initial update. CleanupSP removes the same
 * subscriptions. Most handlers lead to UpdateExistingCams, which rebuilds the choice list by
 * querying each cam's length, or to ActivateControls, which recomputes which controls are usable.
 * An optional UndockedVar shows a clickable dock/undock icon in the top-right corner.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Variables;

using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls
{
	/// <summary>
	/// The status group covers y 0 to 168 and the action group y 168 to 216, giving the 328x216
	/// control size set in InitializeComponent.
	/// </summary>
	public class CamDiscControl: CmmpAsUserControl
	{
        #region private variables
        /// <summary>
        /// The docking icon is placed at x = Width - 15 and y = 3; for the designer width of 328
        /// that gives x 313, the same as the designer location.
        /// </summary>
        private const int DOCKING_WIDTH = 15;
        private const int DOCKING_TOP = 3;
        private Zallevia.EditorSDK.Forms.GroupBox gBCamDiscState;
        private ValuePanel vPMasterSetting;
        private ValuePanel vPSetpointMaster;
        private ValuePanel vPSetpointCamDisc;
        private Zallevia.EditorSDK.Forms.ComboBox cBExisting;
        private ValuePanel vPActivePoint;
        private Zallevia.EditorSDK.Forms.GroupBox gBAction;
        private Zallevia.EditorSDK.Forms.Label lbChoice;
        private ValuePanel vPActiveCamDisc;
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Label labelDocking;
        private ToolTipProvider toolTipProvider;
        private System.Drawing.Image imageDock;
	private System.Drawing.Image imageUndock;
        /// <summary>
        /// This is true only while an UndockedVar is attached, and it alone decides whether
        /// labelDocking is visible.
        /// </summary>
        private bool undockable = false;
        private BoolVar undockedVar;
        private Zallevia.EditorSDK.Forms.Button btnActivate;
        private ImageList iLStopp;
        private Zallevia.EditorSDK.Forms.Button btnStopp;
        private ImageList iLStartStopp;
        #endregion

        
        #region public properties, events
        /// <summary>
        /// The setter detaches the handler from the old variable before attaching the new one, so
        /// the control never follows two variables at once. UpdateLabelDocking runs only for a
        /// non-null value because it reads undockedVar.Value. Assigning null hides the icon.
        /// </summary>
        public BoolVar UndockedVar
        {
            get { return undockedVar; }
            set
            {
                if (undockedVar != null)
                {
                    undockedVar.ValueChanged -= undockedVar_ValueChanged;
                    undockable = false;
                }
                undockedVar = value;
                if (undockedVar != null)
                {
                    undockedVar.ValueChanged += undockedVar_ValueChanged;
                    undockable = true;
                    UpdateLabelDocking();
                }
                UpdateLabelDockingVisible();
            }
        }
        #endregion

        #region Constructor, Destructor

        public CamDiscControl() : base()
        {
            InitializeComponent();

            // The images loaded by the designer are replaced with embedded bitmaps; the order of
            // the Add calls fixes index 0 as start and index 1 as stop.
            iLStartStopp.Images.Clear();
            iLStartStopp.Images.Add(System.Drawing.Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.StartSmall.bmp")));
            iLStartStopp.Images.Add(System.Drawing.Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.StopSmall.bmp")));

            iLStopp.Images.Clear();
            // btnStopp uses ImageIndex 0 of this list, so this single image is what the stop
            // button shows.
            iLStopp.Images.Add(System.Drawing.Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Stop.bmp")));

            imageDock = System.Drawing.Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.Dock.png"));
            imageUndock = System.Drawing.Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.Undock.png"));

            // Unit types are set after InitializeComponent because the panels exist only from then
            // on.
            vPSetpointMaster.UnitType = "CamMasterPosition";
            vPSetpointCamDisc.UnitType = "Position";
        }

        /// <summary>
        /// Releases the resources used by the Form.
        /// </summary>
        /// <param name="disposing">true if called from IDisposable.Dispose, false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns the image lists, group boxes and tooltip provider that were
                // created with it, so disposing it releases them.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inits the components.
        /// </summary>
        private void InitializeComponent()
        {
		this.components = new System.ComponentModel.Container();
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CamDiscControl));
		this.cBExisting = new Zallevia.EditorSDK.Forms.ComboBox();
		this.gBCamDiscState = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
		this.btnStopp = new Zallevia.EditorSDK.Forms.Button();
		this.iLStopp = new System.Windows.Forms.ImageList(this.components);
		this.labelDocking = new Zallevia.EditorSDK.Forms.Label();
		this.vPActiveCamDisc = new Zallevia.EditorSDK.Forms.ValuePanel();
		this.vPSetpointCamDisc = new Zallevia.EditorSDK.Forms.ValuePanel();
		this.vPSetpointMaster = new Zallevia.EditorSDK.Forms.ValuePanel();
		this.vPActivePoint = new Zallevia.EditorSDK.Forms.ValuePanel();
		this.vPMasterSetting = new Zallevia.EditorSDK.Forms.ValuePanel();
		this.gBAction = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
		this.btnActivate = new Zallevia.EditorSDK.Forms.Button();
		this.lbChoice = new Zallevia.EditorSDK.Forms.Label();
		this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
		this.iLStartStopp = new System.Windows.Forms.ImageList(this.components);
		this.gBCamDiscState.SuspendLayout();
		this.gBAction.SuspendLayout();
		this.SuspendLayout();
		//
		// cBExisting
		//
		this.cBExisting.ComboBoxFilter = null;
		this.cBExisting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cBExisting.Location = new System.Drawing.Point(134, 17);
		this.cBExisting.Name = "cBExisting";
		this.cBExisting.Size = new System.Drawing.Size(84, 21);
		this.cBExisting.TabIndex = 1;
		//
		// gBCamDiscState
		//
		this.gBCamDiscState.ComponentsEnabled = true;
		this.gBCamDiscState.Controls.Add(this.btnStopp);
		this.gBCamDiscState.Controls.Add(this.labelDocking);
		this.gBCamDiscState.Controls.Add(this.vPActiveCamDisc);
		this.gBCamDiscState.Controls.Add(this.vPSetpointCamDisc);
		this.gBCamDiscState.Controls.Add(this.vPSetpointMaster);
		this.gBCamDiscState.Controls.Add(this.vPActivePoint);
		this.gBCamDiscState.Controls.Add(this.vPMasterSetting);
		this.gBCamDiscState.Location = new System.Drawing.Point(0, 0);
		this.gBCamDiscState.Name = "gBCamDiscState";
		this.gBCamDiscState.Size = new System.Drawing.Size(328, 168);
		this.gBCamDiscState.TabIndex = 3;
		this.gBCamDiscState.TabStop = false;
		this.gBCamDiscState.Text = "Cam Disc Status";
		this.gBCamDiscState.TranslationKey = null;
		//
		// btnStopp
		//
		this.btnStopp.Command = null;
		this.btnStopp.ImageIndex = 0;
		this.btnStopp.ImageList = this.iLStopp;
		this.btnStopp.Location = new System.Drawing.Point(258, 40);
		this.btnStopp.MouseDownCommand = null;
		this.btnStopp.MouseUpCommand = null;
		this.btnStopp.Name = "btnStopp";
		this.btnStopp.Size = new System.Drawing.Size(36, 36);
		this.btnStopp.TabIndex = 16;
		this.btnStopp.Click += new System.EventHandler(this.stopButton_Click);
		//
		// iLStopp
		//
		this.iLStopp.ImageSize = new System.Drawing.Size(24, 24);
		this.iLStopp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iLStopp.ImageStream")));
		this.iLStopp.TransparentColor = System.Drawing.Color.Lime;
		//
		// labelDocking
		//
		this.labelDocking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.labelDocking.BackColor = System.Drawing.SystemColors.Control;
		this.labelDocking.Cursor = System.Windows.Forms.Cursors.Hand;
		this.labelDocking.Location = new System.Drawing.Point(313, 3);
		this.labelDocking.Name = "labelDocking";
		this.labelDocking.Size = new System.Drawing.Size(12, 12);
		this.labelDocking.TabIndex = 6;
		this.labelDocking.TextVarLink = null;
		this.labelDocking.Visible = false;
		this.labelDocking.Click += new System.EventHandler(this.labelDocking_Click);
		//
		// vPActiveCamDisc
		//
		this.vPActiveCamDisc.Command = null;
		this.vPActiveCamDisc.DisplayFormat.FormatString = "CD2";
		this.vPActiveCamDisc.Editable = false;
		this.vPActiveCamDisc.EditFormat.FormatString = "CD2";
		this.vPActiveCamDisc.LabelText = "ActiveCamDisc";
		this.vPActiveCamDisc.LabelWidth = 126;
		this.vPActiveCamDisc.LinkedVar = null;
		this.vPActiveCamDisc.Location = new System.Drawing.Point(8, 40);
		this.vPActiveCamDisc.MaxValue = 0d;
		this.vPActiveCamDisc.MinValue = 0d;
		this.vPActiveCamDisc.Name = "vPActiveCamDisc";
		this.vPActiveCamDisc.Size = new System.Drawing.Size(224, 24);
		this.vPActiveCamDisc.TabIndex = 5;
		this.vPActiveCamDisc.TabStop = false;
		this.vPActiveCamDisc.UnitWidth = 10;
		this.vPActiveCamDisc.ValueText = "";
		this.vPActiveCamDisc.ValueTranslate = false;
		//
		// vPSetpointCamDisc
		//
		this.vPSetpointCamDisc.Command = null;
		this.vPSetpointCamDisc.DisplayFormat.FormatString = "CD2";
		this.vPSetpointCamDisc.Editable = false;
		this.vPSetpointCamDisc.EditFormat.FormatString = "CD2";
		this.vPSetpointCamDisc.LabelText = "SetPointCamDisc";
		this.vPSetpointCamDisc.LabelWidth = 126;
		this.vPSetpointCamDisc.LinkedVar = null;
		this.vPSetpointCamDisc.Location = new System.Drawing.Point(8, 112);
		this.vPSetpointCamDisc.MaxValue = 0d;
		this.vPSetpointCamDisc.MinValue = 0d;
		this.vPSetpointCamDisc.Name = "vPSetpointCamDisc";
		this.vPSetpointCamDisc.Size = new System.Drawing.Size(244, 24);
		this.vPSetpointCamDisc.TabIndex = 4;
		this.vPSetpointCamDisc.TabStop = false;
		this.vPSetpointCamDisc.UnitWidth = 30;
		this.vPSetpointCamDisc.ValueText = "";
		//
		// vPSetpointMaster
		//
		this.vPSetpointMaster.Command = null;
		this.vPSetpointMaster.DisplayFormat.FormatString = "CD2";
		this.vPSetpointMaster.Editable = false;
		this.vPSetpointMaster.EditFormat.FormatString = "CD2";
		this.vPSetpointMaster.LabelText = "SetpointMaster";
		this.vPSetpointMaster.LabelWidth = 126;
		this.vPSetpointMaster.LinkedVar = null;
		this.vPSetpointMaster.Location = new System.Drawing.Point(8, 88);
		this.vPSetpointMaster.MaxValue = 0d;
		this.vPSetpointMaster.MinValue = 0d;
		this.vPSetpointMaster.Name = "vPSetpointMaster";
		this.vPSetpointMaster.Size = new System.Drawing.Size(244, 24);
		this.vPSetpointMaster.TabIndex = 3;
		this.vPSetpointMaster.TabStop = false;
		this.vPSetpointMaster.UnitWidth = 30;
		this.vPSetpointMaster.ValueText = "";
		//
		// vPActivePoint
		//
		this.vPActivePoint.Command = null;
		this.vPActivePoint.DisplayFormat.FormatString = "CD2";
		this.vPActivePoint.Editable = false;
		this.vPActivePoint.EditFormat.FormatString = "CD2";
		this.vPActivePoint.LabelText = "ActivePoint";
		this.vPActivePoint.LabelWidth = 126;
		this.vPActivePoint.LinkedVar = null;
		this.vPActivePoint.Location = new System.Drawing.Point(8, 64);
		this.vPActivePoint.MaxValue = 0d;
		this.vPActivePoint.MinValue = 0d;
		this.vPActivePoint.Name = "vPActivePoint";
		this.vPActivePoint.Size = new System.Drawing.Size(224, 24);
		this.vPActivePoint.TabIndex = 2;
		this.vPActivePoint.TabStop = false;
		this.vPActivePoint.UnitWidth = 10;
		this.vPActivePoint.ValueText = "";
		this.vPActivePoint.ValueTranslate = false;
		//
		// vPMasterSetting
		//
		this.vPMasterSetting.Command = null;
		this.vPMasterSetting.DisplayFormat.FormatString = "CD2";
		this.vPMasterSetting.Editable = false;
		this.vPMasterSetting.EditFormat.FormatString = "CD2";
		this.vPMasterSetting.LabelText = "MasterSetting";
		this.vPMasterSetting.LabelWidth = 126;
		this.vPMasterSetting.LinkedVar = null;
		this.vPMasterSetting.Location = new System.Drawing.Point(8, 16);
		this.vPMasterSetting.MaxValue = 0d;
		this.vPMasterSetting.MinValue = 0d;
		this.vPMasterSetting.Name = "vPMasterSetting";
		this.vPMasterSetting.Size = new System.Drawing.Size(300, 24);
		this.vPMasterSetting.TabIndex = 0;
		this.vPMasterSetting.TabStop = false;
		this.vPMasterSetting.UnitWidth = 10;
		this.vPMasterSetting.ValueText = "";
		this.vPMasterSetting.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		//
		// gBAction
		//
		this.gBAction.ComponentsEnabled = true;
		this.gBAction.Controls.Add(this.btnActivate);
		this.gBAction.Controls.Add(this.lbChoice);
		this.gBAction.Controls.Add(this.cBExisting);
		this.gBAction.Location = new System.Drawing.Point(0, 168);
		this.gBAction.Name = "gBAction";
		this.gBAction.Size = new System.Drawing.Size(328, 48);
		this.gBAction.TabIndex = 4;
		this.gBAction.TabStop = false;
		this.gBAction.Text = "gBAction";
		this.gBAction.TranslationKey = null;
		//
		// btnActivate
		//
		this.btnActivate.Command = null;
		this.btnActivate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnActivate.ImageIndex = 0;
		this.btnActivate.Location = new System.Drawing.Point(224, 16);
		this.btnActivate.MouseDownCommand = null;
		this.btnActivate.MouseUpCommand = null;
		this.btnActivate.Name = "btnActivate";
		this.btnActivate.Size = new System.Drawing.Size(96, 24);
		this.btnActivate.TabIndex = 4;
		this.btnActivate.Text = "btnActivate";
		this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
		//
		// lbChoice
		//
		this.lbChoice.Location = new System.Drawing.Point(8, 16);
		this.lbChoice.Name = "lbChoice";
		this.lbChoice.Size = new System.Drawing.Size(115, 24);
		this.lbChoice.TabIndex = 2;
		this.lbChoice.Text = "Choice";
		this.lbChoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.lbChoice.TextVarLink = null;
		//
		// iLStartStopp
		//
		this.iLStartStopp.ImageSize = new System.Drawing.Size(16, 16);
		this.iLStartStopp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iLStartStopp.ImageStream")));
		this.iLStartStopp.TransparentColor = System.Drawing.Color.Lime;
		//
		// CamDiscControl
		//
		this.Controls.Add(this.gBAction);
		this.Controls.Add(this.gBCamDiscState);
		this.Name = "CamDiscControl";
		this.Size = new System.Drawing.Size(328, 216);
		this.gBCamDiscState.ResumeLayout(false);
		this.gBAction.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	#endregion

		#region private methods

		/// <summary>
		/// Order matters here: translation keys are set before the help bookmarks, which copy those
		/// keys, and all subscriptions are in place before the initial update calls at the end.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();
			// static translations
			gBCamDiscState.TranslationKey = Translations.CamDiscStatus.ID;
			vPMasterSetting.LabelTranslationKey = Translations.CamMasterSelectionLabel.ID;
			vPActiveCamDisc.LabelTranslationKey = Translations.CamActiveDisc.ID;
			vPSetpointMaster.LabelTranslationKey = Translations.CamMasterSetpointLabel.ID;
			vPSetpointCamDisc.LabelTranslationKey = Translations.CamDiscSetpointLabel.ID;
			vPActivePoint.LabelTranslationKey = Translations.CamDiscCurrentPointLabel.ID;
			lbChoice.TranslationKey = Translations.CamDiscChoice.ID;
			gBAction.TranslationKey = Translations.CamDiscActivate.ID;
			btnActivate.TranslationKey = Translations.CamActivate.ID;
			// variable event subscriptions
			gBCamDiscState.EnabledVar = Params.Drives.Device.Status.Online.FullName;
			vPActiveCamDisc.ValueVar = Params.CamMotionPlanData.SelectedCourseInDevice.FullName;
			vPActivePoint.ValueVar = Params.Runtime.Device.Data.CamDiscIndex.FullName;
			vPSetpointMaster.ValueVar =  Params.Runtime.Device.Data.SetpointMaster.FullName;
			vPSetpointCamDisc.ValueVar = Params.Runtime.Device.Data.SetpointCamDisc.FullName;
			Params.Runtime.Device.Data.CamMasterType.ValueChanged += MasterTypeValueChanged;
			Params.CamMotionPlanData.CamDeviceCount.ValueChanged += DeviceCountChanged;
			Params.CamMotionPlanData.SelectedCourseInDevice.ValueChanged += SelectedCourseInDeviceChanged;
		    // CamActivated shares the selected-course handler because both only need the enabled
		    // state recomputed.
		    Params.Runtime.Device.Data.CamActivated.ValueChanged += SelectedCourseInDeviceChanged;
			Params.Drives.Device.Status.TORNETORControl.ValueChanged += TORNETORChanged;
			Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged += TORNETORControlAndEnableChanged;
			Params.Drives.Device.Status.Stop.ValueChanged += Stop_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged += OnlineChanged;
			Params.Runtime.Device.State.PowerStageActive.ValueChanged += PowerStateActiveChanged;
			ServiceProvider.TransTable.LanguageChanged += LanguageChanged;
			// initialisation
			MasterTypeValueChanged(null, null);             
			// With the count at 0, the following UpdateExistingCams adds no items, so the list
			// starts empty until a DeviceCountChanged or TORNETORChanged event reruns it with a
			// real count.
			Params.CamMotionPlanData.CamDeviceCount.Value=0;
			UpdateExistingCams();
			OnlineChanged(null, null);
			MasterTypeValueChanged(null, null);

			// #999 Help Links
			HelpInfo.HelpFile = GetType().Name;

			vPMasterSetting.HelpInfo.Bookmark = vPMasterSetting.LabelTranslationKey;
			vPActiveCamDisc.HelpInfo.Bookmark = vPActiveCamDisc.LabelTranslationKey;
			vPActivePoint.HelpInfo.Bookmark = vPActivePoint.LabelTranslationKey;
			vPSetpointMaster.HelpInfo.Bookmark = vPSetpointMaster.LabelTranslationKey;
			vPSetpointCamDisc.HelpInfo.Bookmark = vPSetpointCamDisc.LabelTranslationKey;
			cBExisting.HelpInfo.Bookmark = lbChoice.TranslationKey;
			btnActivate.HelpInfo.Bookmark = btnActivate.TranslationKey;
			// The stop button has no translation key, so it uses a fixed bookmark name.
			btnStopp.HelpInfo.Bookmark = "CamStopp";
		}

		/// <summary>
		/// Removes every subscription made in InitSP; calling base last mirrors InitSP, which calls
		/// base first.
		/// </summary>
		protected override void CleanupSP()
		{
			Params.Runtime.Device.Data.CamMasterType.ValueChanged -= MasterTypeValueChanged;
			Params.CamMotionPlanData.CamDeviceCount.ValueChanged -= DeviceCountChanged;
			Params.CamMotionPlanData.SelectedCourseInDevice.ValueChanged -= SelectedCourseInDeviceChanged;
		    Params.Runtime.Device.Data.CamActivated.ValueChanged -= SelectedCourseInDeviceChanged;
			Params.Drives.Device.Status.TORNETORControl.ValueChanged -= TORNETORChanged;
			Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged -= TORNETORControlAndEnableChanged;
			Params.Drives.Device.Status.Stop.ValueChanged -= Stop_ValueChanged;

			Params.Drives.Device.Status.Online.ValueChanged -= OnlineChanged;
			Params.Runtime.Device.State.PowerStageActive.ValueChanged -= PowerStateActiveChanged;
			ServiceProvider.TransTable.LanguageChanged -= LanguageChanged;
			base.CleanupSP();
		}
		#endregion

		#region EventHandlers
		private void TORNETORChanged(object sender, EventArgs e)
		{
			UpdateExistingCams();
		}
		private void TORNETORControlAndEnableChanged(Object sender, EventArgs e)
		{
			ActivateControls();
		}
		private void Stop_ValueChanged(object sender, EventArgs e)
		{
			ActivateControls();
		}
		private void DeviceCountChanged(object sender, EventArgs e)
		{
			UpdateExistingCams();
		}
		private void LanguageChanged(object sender, EventArgs e)
		{
			// Both the master type text and the choice list are refreshed after a language change.
			MasterTypeValueChanged(null, null);
            UpdateExistingCams();
		}
        private void MasterTypeValueChanged(object sender, EventArgs e)
        {
            CMMPASVarsT.MasterTypeEnum masterType = Params.Runtime.Device.Data.CamMasterType.Value;
            // Any master type other than Virtual is shown with the physical text.
            if (masterType == CMMPASVarsT.MasterTypeEnum.Virtual)
            {
                vPMasterSetting.ValueText = ServiceProvider.TransTable.Translate(Translations.CamVirtual.ID);
            }
            else
            {
                vPMasterSetting.ValueText = ServiceProvider.TransTable.Translate(Translations.CamPhysical.ID);
            }
        }
        private void OnlineChanged(object sender, EventArgs e)
		{
			ActivateControls();
		}
		private void PowerStateActiveChanged(object sender, EventArgs e)
		{
			ActivateControls();
		}

        private void labelDocking_Click(object sender, System.EventArgs e)
        {
            // Only the variable is toggled; the icon and tooltip then update through
            // undockedVar_ValueChanged.
            if (undockedVar != null)
                undockedVar.Value = !undockedVar.Value;
        }

        private void undockedVar_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateLabelDocking();
        }

		private void SelectedCourseInDeviceChanged(object sender, EventArgs e)
		{
			ActivateControls();
		}
		#endregion

        #region private methods
        private void UpdateExistingCams()
		{
			// The list is cleared first, so while offline it stays empty and activation has
			// nothing to pick.
			cBExisting.Items.Clear();
			if (Params.Drives.Device.Status.Online.Value)
			{
				int nDeviceCount = Params.CamMotionPlanData.CamDeviceCount.Value;
				for (int index = 0; index < nDeviceCount; index++)
				{
					// CamLength is read right after this command, so the count used is whatever
					// value the command left in the variable for this index.
					ServiceProvider.SendCommand(Commands.CamGetLength, new CommandEventArgs(index));
					int nCamPathsCount = Params.CamMotionPlanData.CamLength.Value;
					if (nCamPathsCount > 1) // if nCamPathsCount has the value 1 the cam data is invalid. 
					{
						// Items are 1-based numbers. For example, with a count of 3 and lengths 5,
						// 1 and 4, the items are "1" and "3", because index 1 has length 1 and is
						// skipped.
						cBExisting.Items.Add((index + 1).ToString());
					}
				}
				// When the items has been changed the first item has to selected
				if (cBExisting.Items.Count > 0)
				{
					// Selecting the first item ensures btnActivate finds a SelectedItem whenever
					// the list is not empty.
					cBExisting.SelectedIndex = 0;
				}
			}
			ActivateControls();
		}

		/// <summary>
		/// Recomputes control states from five device flags. For example, online with
		/// SelectedCourseInDevice "-" leaves the active disc panel live, deactivates the point and
		/// setpoint panels and disables stop.
		/// </summary>
		private void ActivateControls()
		{
			bool onlineAndCourse;

			bool isonline = Params.Drives.Device.Status.Online.Value;
			bool iscam = Params.CamMotionPlanData.CamDeviceCount.Value > 0;
			// The string "-" is treated as no course selected.
			bool iscamSelected = Params.CamMotionPlanData.SelectedCourseInDevice.Value!="-";
			bool isTORNETORControl = Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
			bool isStop = Params.Drives.Device.Status.Stop.Value;

			onlineAndCourse = isonline && iscamSelected;

			vPActiveCamDisc.Deactivated = !isonline;

			vPActivePoint.Deactivated = !onlineAndCourse;
			vPSetpointMaster.Deactivated = !onlineAndCourse;
			vPSetpointCamDisc.Deactivated = !onlineAndCourse;

			btnStopp.Enabled = onlineAndCourse;
			// Choosing and activating a cam needs at least one cam in the drive, TORNETOR control with
			// enabled operation, and the Stop status set.
			cBExisting.Enabled = iscam && isTORNETORControl && isStop;
			btnActivate.Enabled = iscam && isTORNETORControl && isStop;
		}

        private void UpdateLabelDockingVisible()
        {
            // The position is recomputed from the current Width each time the icon's visibility is
            // updated.
            labelDocking.Location = new System.Drawing.Point(Width - DOCKING_WIDTH, DOCKING_TOP);
            labelDocking.Visible = undockable;
            // Raises the icon above its sibling controls so it is not covered.
            labelDocking.BringToFront();
        }

        private void UpdateLabelDocking()
        {
            // When undocked, the icon offers docking back; otherwise it offers undocking. The
            // tooltip is set by translation ID.
            if (undockedVar.Value)
            {
                labelDocking.Image = imageDock;
                toolTipProvider.SetToolTip(labelDocking, Translations.LabelDockingDock.ID);
            }
            else
            {
                labelDocking.Image = imageUndock;
                toolTipProvider.SetToolTip(labelDocking, Translations.LabelDockingUndock.ID);
            }
        }
		#endregion

        #region OnClick Event-Handler
        private void stopButton_Click(object sender, EventArgs e)
		{
			// The command is sent without arguments, and the control states are recomputed at once
			// instead of waiting for the status variables to change.
			ServiceProvider.SendCommand(Commands.CamDeactivate, null);
			ActivateControls();
		}

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // The null check covers an empty list, where nothing can be selected.
            if (cBExisting.SelectedItem != null)
            {
                string camNumberString = cBExisting.SelectedItem.ToString();
                // The item text is the 1-based cam number from UpdateExistingCams and is sent as
                // an integer, so "3" is sent as 3.
                ServiceProvider.SendCommand(Commands.CamActivate, new CommandEventArgs(Convert.ToInt32(camNumberString)));
                ActivateControls();
            }
        }
        #endregion
    }
}
