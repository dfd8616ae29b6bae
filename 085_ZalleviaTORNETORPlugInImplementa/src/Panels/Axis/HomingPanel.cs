/*
 * Edits and monitors the homing settings of one axis. Its text boxes, value panels, check boxes
 * and direction radio buttons are bound to the axis homing variables, its validity is reported,
 * and it builds the synchronisation units used to upload and download the homing page. The
 * constructor sets translation keys first, then help bookmarks copied from those keys, then the
 * start and stop images. InitSP and CleanupSP pair up subscriptions that last as long as the
 * variable links, while OnSelection and OnDeselection pair up subscriptions to runtime device
 * state that last only while the page is selected. Every state-change handler ends in one of a few
 * Update helpers, and each helper re-posts itself to the UI thread with BeginInvoke before it
 * touches any control.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Axis
{
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using Zallevia.Common;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters;
    using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;

    #region   ---------- Class HomingPanel ----------

    /// <summary>
    /// Panel for the homing settings of an axis.
    /// </summary>
    public class HomingPanel : AxisPage
    {
        /// <summary>
        /// Set once in the configuration constructor and left false by the parameterless one. It
        /// gates the save-encoder button's command and visibility, the HomingValid subscription in
        /// OnSelection and OnDeselection, and the enable rule at the end of UpdateButton.
        /// </summary>
        private readonly bool _saveEncoderSettingsSupported;
        private Zallevia.EditorSDK.Forms.Button buttonHoming;
        private Zallevia.EditorSDK.Forms.Button buttonSaveEncoderSettings;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxGotoZero;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxHomingAtEnable;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelDestination;
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptions;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxMethodGroup;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxParamGroup;
        private Zallevia.EditorSDK.Forms.PictureList homingPictureList;
        /// <summary>
        /// Holds the homing button images. The constructor adds Start at index 0 and Stop at index
        /// 1, and UpdateButton chooses between them by ImageIndex, so the order of the adds must
        /// match those indexes.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;
        private Zallevia.EditorSDK.Forms.Label labelAcceleration;
        private Zallevia.EditorSDK.Forms.Label labelCrawl;
        private Zallevia.EditorSDK.Forms.Label labelRunning;
        private Zallevia.EditorSDK.Forms.Label labelSearch;
        private Zallevia.EditorSDK.Forms.Label labelVelocity;
        /// <summary>
        /// Shows the drawing for the current homing method; UpdateImage replaces its image whenever
        /// the method or the linear-axis flag changes.
        /// </summary>
        private Zallevia.EditorSDK.Forms.IndexedPictureBox methodPicture;
        private Zallevia.EditorSDK.Forms.TextBox textBoxAccelerationCrawl;
        private Zallevia.EditorSDK.Forms.TextBox textBoxAccelerationRunning;
        private Zallevia.EditorSDK.Forms.TextBox textBoxAccelerationSearch;
        private Zallevia.EditorSDK.Forms.TextBox textBoxVelocityCrawl;
        private Zallevia.EditorSDK.Forms.TextBox textBoxVelocityRunning;
        private Zallevia.EditorSDK.Forms.TextBox textBoxVelocitySearch;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAxisType;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelHomingMethod;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTorqueThreshold;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelZeroPoint;
        /// <summary>
        /// Both direction radio buttons are linked in InitSP to the same Direction variable, with
        /// Negative on group index 1 and Positive on index 0; UpdateDirectionControl checks the one
        /// whose index equals the variable's integer value.
        /// </summary>
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNegative;
        private Zallevia.EditorSDK.Forms.Label labelDirection;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonPositive;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public HomingPanel()
        {
            // Only builds the controls: translation keys, bookmarks, button images and the
            // save-encoder flag are set by the configuration constructor alone.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="configuration">
        /// Configuration object for panel.
        /// </param>
        public HomingPanel(HomingPanelConfiguration configuration)
            :
            base(configuration)
        {
            // Init controls
            this.InitializeComponent();

            // Do the translation mapping
            this.SetTranslationKeys();

            // Set documentation bookmarks
            this.SetBookmarks();

            // Every later branch on save-encoder support reads this field, including the button
            // setup just below and the handlers registered in OnSelection.
            this._saveEncoderSettingsSupported = configuration.SaveEncoderSettingsSupported;

            // Add the start and stop images for the homing button
            imageList.Images.Add(Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Start.bmp")));
            // Start is added first and Stop second, giving the indexes 0 and 1 that UpdateButton
            // uses. Both bitmaps are manifest resources of the assembly that defines
            // DrivesMainPage.
            imageList.Images.Add(Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Stop.bmp")));

            if (this._saveEncoderSettingsSupported)
            {
                // InitializeComponent leaves this button hidden; only when saving is supported
                // does it get its command name and become visible, and UpdateButton then decides
                // whether it is enabled.
                this.buttonSaveEncoderSettings.Command = "SaveEncoderSettings";
                this.buttonSaveEncoderSettings.Visible = true;
            }
        }

        /// <summary>
        /// Gets the adapter concerning the communication of this page.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new list and a new adapter are built on every get, from the current controls
                // and axis index. Each acceleration and velocity row is identified by its row
                // label's translation key, so search acceleration and search velocity share one
                // key and differ only in linked variable and unit type. The torque threshold unit
                // is wrapped as optional, with IsTorqueThresholdEnabled as the condition checked
                // against the variable collection.
                ArrayList synchronisationUnits = new ArrayList();

                // The first unit takes the translations, the destination combo panel and the
                // negative direction radio button, ahead of the numeric parameters that follow.
                synchronisationUnits.Add(new SynchronisationUnitHomingMethod(
                    this.Translations,
                    this.comboPanelDestination,
                    this.radioButtonNegative));

                // 0. Acceleration search bar - find sensor characteristics
                synchronisationUnits.Add(
                    new SynchronisationUnit(
                    this.labelSearch.TranslationKey,
                     this.textBoxAccelerationSearch.ValueVar,
                    UnitTypeManager.GetAccelerationUnitType(this.AxisIndex)));

                // 1. Acceleration crawl bar
                synchronisationUnits.Add(
                    new SynchronisationUnit(
                    this.labelCrawl.TranslationKey,
                     this.textBoxAccelerationCrawl.ValueVar,
                    UnitTypeManager.GetAccelerationUnitType(this.AxisIndex)));

                // 2. Acceleration running
                synchronisationUnits.Add(
                    new SynchronisationUnit(
                    this.labelRunning.TranslationKey,
                     this.textBoxAccelerationRunning.ValueVar,
                    UnitTypeManager.GetAccelerationUnitType(this.AxisIndex)));

                // 3. Speed search
                synchronisationUnits.Add(
                    new SynchronisationUnit(
                    this.labelSearch.TranslationKey,
                     this.textBoxVelocitySearch.ValueVar,
                    UnitTypeManager.GetVelocityUnitType(this.AxisIndex)));

                // 4. Speed crawl
                synchronisationUnits.Add(
                    new SynchronisationUnit(
                    this.labelCrawl.TranslationKey,
                     this.textBoxVelocityCrawl.ValueVar,
                    UnitTypeManager.GetVelocityUnitType(this.AxisIndex)));

                // 5. Speed Home
                synchronisationUnits.Add(
                    new SynchronisationUnit(
                    this.labelRunning.TranslationKey,
                     this.textBoxVelocityRunning.ValueVar,
                    UnitTypeManager.GetVelocityUnitType(this.AxisIndex)));

                // 6. Axis Zero Point
                synchronisationUnits.Add(
                    new SynchronisationUnit(
                    this.valuePanelZeroPoint));

                // Torque Threshold
                synchronisationUnits.Add(
                    new SynchronisationUnitOptional(
                        this.IsTorqueThresholdEnabled,
                        this.valuePanelTorqueThreshold));

                // 6. Homing At Enable
                synchronisationUnits.Add(new SynchronisationUnit(this.checkBoxGotoZero));
                // The go-to-zero and homing-at-enable check boxes are the last two units; each is
                // tied through the CheckedVarLink that InitSP sets.
                synchronisationUnits.Add(new SynchronisationUnit(this.checkBoxHomingAtEnable));

                // Upload and download each use one method name for this axis from
                // CommunicationMethodsManager, and the tree-view homing ID identifies the page.
                // The ArrayList is converted to a typed SynchronisationUnit array because the
                // adapter takes an array.
                return new AxisCommunicationAdapter(
                    this.AxisIndex, 
                    this.Translations.TreeViewHoming.ID,
                    new string[] { CommunicationMethodsManager.GetMethodUploadPageHoming(this.AxisIndex) },
                    new string[] { CommunicationMethodsManager.GetMethodDownloadPageHoming(this.AxisIndex) },
                    (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit)),
                    false);
            }
        }

        /// <summary>
        /// Handles the selection event of this page.
        /// </summary>
        public override void OnSelection()
        {
            // Base selection handling runs first. Every subscription below is undone in
            // OnDeselection, and the two must stay symmetric, or handlers would pile up on
            // repeated selection and keep firing for a hidden page.
            base.OnSelection();

            // Moving, Homing and MovementAllowed all lead to UpdateButton, because the homing
            // button's image and enabled state depend on all three of them.
            this.Params.Runtime.Device.State.Mode.Moving.AsyncValueChanged += this.MovingValueChanged;
            this.Params.Runtime.Device.State.Mode.Homing.AsyncValueChanged += this.HomingValueChanged;
            this.Params.Runtime.Device.State.MovementAllowed.AsyncValueChanged += this.EnableOperationValueChanged;
            // A destination change re-evaluates the direction radio buttons, which are disabled
            // while the destination is the actual position.
            this.Params.Cmmx.Axis.Homing.Destination.AsyncValueChanged += this.DestinationValueChanged;
            if (this._saveEncoderSettingsSupported)
            {
                // Subscribed only when saving encoder settings is supported; OnDeselection
                // unsubscribes under the same condition.
                this.Params.Cmmx.Axis.Device.State.HomingValid.AsyncValueChanged += this.HomingValidValueChanged;
            }

            // Lets other code ask for a direction refresh by command name while this page is
            // selected; OnDeselection unregisters it.
            this.ServiceProvider.RegCommandHandler("UpdateHomingDirectionRadioButtons", this.UpdateHomingDirectionRadioButtons_Command);

            // The events report only changes, so on selection the button, the direction controls
            // and the torque threshold are brought once to the current values.
            this.UpdateButton();
            this.UpdateDirectionControl();
            this.UpdateTorqueThreshold();
        }

        /// <summary>
        /// Handles the deselection event of this page.
        /// </summary>
        public override void OnDeselection()
        {
            base.OnDeselection();

            this.Params.Runtime.Device.State.Mode.Moving.AsyncValueChanged -= this.MovingValueChanged;
            this.Params.Runtime.Device.State.Mode.Homing.AsyncValueChanged -= this.HomingValueChanged;
            this.Params.Runtime.Device.State.MovementAllowed.AsyncValueChanged -= this.EnableOperationValueChanged;
            this.Params.Cmmx.Axis.Homing.Destination.AsyncValueChanged -= this.DestinationValueChanged;

            this.ServiceProvider.UnregCommandHandler("UpdateHomingDirectionRadioButtons", this.UpdateHomingDirectionRadioButtons_Command);

            // Leaving the page while the runtime Homing flag is set sends the same StopCommand
            // that the homing button sends to stop a run.
            if (this.Params.Runtime.Device.State.Mode.Homing.Value)
            {
                this.ServiceProvider.SendCommand("StopCommand", new CommandEventArgs(null));
            }

            // Mirrors the conditional subscription in OnSelection. After it, teach mode is left
            // and the zero-point field loses the cyan highlight set in
            // ValAxisZeroPointTextGotFocus.
            if (this._saveEncoderSettingsSupported)
            {
                this.Params.Cmmx.Axis.Device.State.HomingValid.AsyncValueChanged -= this.HomingValidValueChanged;
            }

            // deselect position panel - deactivate Teach-Mode
            this.ServiceProvider.SendCommand("TeachLostFocus", null);

            // reset each background color for actual position value fields
            CmmxBaseGuiManager.ChangeColorForValuePanel(this.valuePanelZeroPoint, SystemColors.ControlLightLight);
        }

        /// <summary>
        /// Return true if panel is valid.
        /// </summary>
        /// <returns>
        /// True if panel is valid.
        /// </returns>
        public override bool IsValid()
        {
            // Init needed values.
            bool valid = true;
            // When the homing operation mode is not used, the page counts as valid whatever its
            // parameter values, and the method returns true at the end.
            bool homingModeUsed = this.Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Used.Value;
            // Check if HOME-Mode is enabled.
            if (homingModeUsed)
            {
                // Each &= keeps valid false once any check fails. For example, a valid method with
                // an invalid crawl variable gives true & false = false, and no later check can
                // turn it back to true.
                valid &= this.Params.Cmmx.Axis.Homing.Method.Valid;
                valid &= this.Params.Cmmx.Axis.Homing.Destination.Valid;
                valid &= this.Params.Cmmx.Axis.Homing.Direction.Valid;
                valid &= this.Params.Cmmx.Axis.Homing.Search.GetVar().Valid;
                valid &= this.Params.Cmmx.Axis.Homing.Crawl.GetVar().Valid;
                valid &= this.Params.Cmmx.Axis.Homing.Running.GetVar().Valid;
                valid &= this.Params.Cmmx.Axis.Homing.AxisZeroPoint.Valid;
                valid &= this.Params.Cmmx.Axis.Homing.EnableGotoZeroPoint.Valid;
                valid &= this.Params.Cmmx.Axis.Homing.EnableAutoHoming.Valid;
                // The torque threshold counts only for blocking homing methods, matching its
                // Deactivated state in UpdateTorqueThreshold and its optional synchronisation
                // unit. With any other method an invalid threshold leaves the result unchanged.
                if (CmmxBaseLogic.IsHomingMethodBlock(this.Params.Cmmx.Axis.Homing.Method.Value))
                {
                    valid &= this.Params.Cmmx.Axis.Homing.TorqueThreshold.Valid;
                }
                return valid;
            }
            return true;
        }

        #region   *** Class AxisPage Protected Methods

        /// <summary>
        /// Initialize all SPs.
        /// </summary>
        protected override void InitSP()
        {
            // After base initialisation, each ValueVarLink, CheckedVarLink and GroupVarLink below
            // binds one control to an axis homing or configuration variable from Params.
            base.InitSP();

            // Do SP->TextBox linkings
            this.textBoxAccelerationSearch.ValueVarLink = this.Params.Cmmx.Axis.Homing.Search.Acceleration;
            this.textBoxAccelerationCrawl.ValueVarLink = this.Params.Cmmx.Axis.Homing.Crawl.Acceleration;
            this.textBoxAccelerationRunning.ValueVarLink = this.Params.Cmmx.Axis.Homing.Running.Acceleration;
            this.textBoxVelocitySearch.ValueVarLink = this.Params.Cmmx.Axis.Homing.Search.Velocity;
            this.textBoxVelocityCrawl.ValueVarLink = this.Params.Cmmx.Axis.Homing.Crawl.Velocity;
            this.textBoxVelocityRunning.ValueVarLink = this.Params.Cmmx.Axis.Homing.Running.Velocity;
            this.valuePanelAxisType.ValueVarLink = this.Params.Cmmx.Axis.Configuration.Axis.Description;
            this.comboPanelDestination.ValueVarLink = 
                this.Params.Cmmx.Axis.Homing.Destination;

            // Negative maps to 1 and Positive to 0. For example, a Direction value of 0 makes
            // UpdateDirectionControl check Positive and uncheck Negative.
            this.radioButtonNegative.GroupIndex = 1;
            this.radioButtonPositive.GroupIndex = 0; // default is positive
            // Both radio buttons share the Direction variable, so they form a single two-choice
            // group.
            this.radioButtonNegative.GroupVarLink = this.Params.Cmmx.Axis.Homing.Direction;
            this.radioButtonPositive.GroupVarLink = this.Params.Cmmx.Axis.Homing.Direction;

            this.valuePanelHomingMethod.ValueVarLink =
                this.Params.Cmmx.Axis.Homing.Method;

            // Axis Zero Point
            this.valuePanelZeroPoint.ValueVarLink =
                this.Params.Cmmx.Axis.Homing.AxisZeroPoint;

            // Torque Threshold
            this.valuePanelTorqueThreshold.ValueVarLink =
                this.Params.Cmmx.Axis.Homing.TorqueThreshold;

            this.checkBoxHomingAtEnable.CheckedVarLink = 
                this.Params.Cmmx.Axis.Homing.EnableAutoHoming;
            this.checkBoxGotoZero.CheckedVarLink = 
                this.Params.Cmmx.Axis.Homing.EnableGotoZeroPoint;

            // Set unit types
            this.textBoxAccelerationSearch.UnitType = this.UnitTypeAcceleration;
            this.textBoxAccelerationCrawl.UnitType = this.UnitTypeAcceleration;
            this.textBoxAccelerationRunning.UnitType = this.UnitTypeAcceleration;
            this.textBoxVelocitySearch.UnitType = this.UnitTypeVelocity;
            this.textBoxVelocityCrawl.UnitType = this.UnitTypeVelocity;
            this.textBoxVelocityRunning.UnitType = this.UnitTypeVelocity;

            // The zero point uses the page's position unit type, while the six text boxes above
            // use its acceleration and velocity types; the torque threshold uses the fixed unit
            // type name Torque.
            this.valuePanelZeroPoint.UnitType = this.UnitTypePosition;

            this.valuePanelTorqueThreshold.UnitType = "Torque";

            // The destination combo's choices are narrowed by a HomingMethodFilter built for this
            // axis index.
            this.comboPanelDestination.ComboBoxFilter = new HomingMethodFilter(this.AxisIndex);

            // Register forece update events
            this.Params.Cmmx.Axis.Homing.Method.AsyncValueChanged += this.HomingMethodValueChanged;
            // These two subscriptions last from InitSP to CleanupSP rather than only while the
            // page is selected, so the method picture and the torque threshold state follow the
            // variables even while the page is hidden.
            this.Params.Cmmx.Axis.Configuration.Axis.IsLinear.AsyncValueChanged += this.AxisLinearValueChanged;

            // Set the image
            this.UpdateImage();
        }

        /// <summary>
        /// Uninitialize all SPs.
        /// </summary>
        protected override void CleanupSP()
        {
            // Deregister force update events
            this.Params.Cmmx.Axis.Homing.Method.AsyncValueChanged -= this.HomingMethodValueChanged;
            // Removes exactly the two handlers that InitSP added, and does so before the base
            // cleanup runs.
            this.Params.Cmmx.Axis.Configuration.Axis.IsLinear.AsyncValueChanged -= this.AxisLinearValueChanged;

            base.CleanupSP();
        }

        /// <summary>
        /// Set translation keys.
        /// </summary>
        protected void SetTranslationKeys()
        {
            // These keys must be set before SetBookmarks, which copies them into help bookmarks.
            // The label keys also identify the synchronisation units in CommunicationAdapter, so
            // changing one changes that unit's identifier too.
            this.groupBoxMethodGroup.TranslationKey = this.Translations.HomingMethodGroup.ID;
            this.groupBoxParamGroup.TranslationKey = this.Translations.HomingParametersGroup.ID;
            this.labelRunning.TranslationKey = this.Translations.HomingRunning.ID;
            this.labelCrawl.TranslationKey = this.Translations.HomingCrawl.ID;
            this.labelSearch.TranslationKey = this.Translations.HomingSearch.ID;
            this.labelVelocity.TranslationKey = this.Translations.HomingSpeed.ID;
            this.labelAcceleration.TranslationKey = this.Translations.HomingAcceleration.ID;
            this.valuePanelAxisType.LabelTranslationKey = this.Translations.ApplicationDataAxisType.ID;
            this.comboPanelDestination.LabelTranslationKey = this.Translations.HomingDestination.ID;
            this.labelDirection.TranslationKey = this.Translations.HomingDirection.ID;
            this.radioButtonNegative.TranslationKey = this.Translations.AxisHomingDirectionNegative.ID;
            this.radioButtonPositive.TranslationKey = this.Translations.AxisHomingDirectionPositive.ID;
            this.valuePanelHomingMethod.LabelTranslationKey = this.Translations.HomingMethod.ID;
            this.checkBoxHomingAtEnable.TranslationKey = this.Translations.HomingHomingAtEnable.ID;
            this.checkBoxGotoZero.TranslationKey = this.Translations.HomingGotoZero.ID;
            this.groupBoxOptions.TranslationKey = this.Translations.HomingOptions.ID;
            this.valuePanelZeroPoint.LabelTranslationKey = this.Translations.AxisAxisZeroPoint.ID;
            this.buttonSaveEncoderSettings.TranslationKey = this.Translations.HomingSaveEncoderSettings.ID;
            this.valuePanelTorqueThreshold.LabelTranslationKey = this.Translations.HomingTorqueThreshold.ID;
        }

        /// <summary>
        /// Set documentation bookmarks.
        /// </summary>
        protected void SetBookmarks()
        {
            // The help file is named after the runtime type, so a derived panel would get its own
            // help file name.
            this.HelpInfo.HelpFile = this.GetType().Name;

            // Each bookmark copies the translation key of its own label or control, and both text
            // boxes in a row share their row label's key. The homing button has no translation key
            // and gets a fixed bookmark instead.
            this.textBoxAccelerationSearch.HelpInfo.Bookmark = this.labelSearch.TranslationKey;
            this.textBoxAccelerationCrawl.HelpInfo.Bookmark = this.labelCrawl.TranslationKey;
            this.textBoxAccelerationRunning.HelpInfo.Bookmark = this.labelRunning.TranslationKey;
            this.textBoxVelocitySearch.HelpInfo.Bookmark = this.labelSearch.TranslationKey;
            this.textBoxVelocityCrawl.HelpInfo.Bookmark = this.labelCrawl.TranslationKey;
            this.textBoxVelocityRunning.HelpInfo.Bookmark = this.labelRunning.TranslationKey;
            this.valuePanelAxisType.HelpInfo.Bookmark = this.valuePanelAxisType.LabelTranslationKey;
            this.comboPanelDestination.HelpInfo.Bookmark = this.comboPanelDestination.LabelTranslationKey;
            this.radioButtonNegative.HelpInfo.Bookmark = this.radioButtonNegative.TranslationKey;
            this.radioButtonPositive.HelpInfo.Bookmark = this.radioButtonPositive.TranslationKey;
            this.valuePanelHomingMethod.HelpInfo.Bookmark = this.valuePanelHomingMethod.LabelTranslationKey;
            this.checkBoxHomingAtEnable.HelpInfo.Bookmark = this.checkBoxHomingAtEnable.TranslationKey;
            this.checkBoxGotoZero.HelpInfo.Bookmark = this.checkBoxGotoZero.TranslationKey;
            this.valuePanelZeroPoint.HelpInfo.Bookmark = this.valuePanelZeroPoint.LabelTranslationKey;
            this.buttonHoming.HelpInfo.Bookmark = "Homing_Start";
            this.buttonSaveEncoderSettings.HelpInfo.Bookmark = this.buttonSaveEncoderSettings.TranslationKey;
            this.valuePanelTorqueThreshold.HelpInfo.Bookmark = this.valuePanelTorqueThreshold.LabelTranslationKey;
        }

        #endregion *** Class AxisPage Protected Methods


        #region   *** Event Handling

        /// <summary>
        /// Handles the click event on the Homing button.
        /// </summary>
        /// <param name="sender">Object the method acts on.</param>
        /// <param name="e">Trigger built-in EventArgs.</param>
        private void BtnHomingClick(object sender, EventArgs e)
        {
            // The button toggles on the runtime Homing flag: StopCommand while homing runs,
            // otherwise Homing. UpdateButton keeps the Stop or Start image in step with the same
            // flag.
            if (this.Params.Runtime.Device.State.Mode.Homing.Value)
            {
                this.ServiceProvider.SendCommand("StopCommand", new CommandEventArgs(null));
            }
            else
            {
                this.ServiceProvider.SendCommand("Homing", new CommandEventArgs(null));
            }
        }

        /// <summary>
        /// Handle events from linear axis option variable.
        /// </summary>
        /// <param name="sender">object the method acts on.</param>
        /// <param name="e">Trigger built-in EventArgs.</param>
        private void AxisLinearValueChanged(object sender, EventArgs e)
        {
            // Update image
            this.UpdateImage();
        }

        /// <summary>
        /// Handles events from the Moving variable.
        /// </summary>
        /// <param name="sender">Object the method acts on.</param>
        /// <param name="e">Trigger built-in EventArgs.</param>
        private void MovingValueChanged(object sender, EventArgs e)
        {
            // Device state events arrive asynchronously; UpdateButton moves itself onto the UI
            // thread before changing the button.
            this.UpdateButton();
        }

        /// <summary>
        /// Handles events from the Homing variable.
        /// </summary>
        /// <param name="sender">Object the method acts on.</param>
        /// <param name="e">Trigger built-in EventArgs.</param>
        private void HomingValueChanged(object sender, EventArgs e)
        {
            this.UpdateButton();
        }

        /// <summary>
        /// Handles events from the EnableOperation variable.
        /// </summary>
        /// <param name="sender">Object the method acts on.</param>
        /// <param name="e">Trigger built-in EventArgs.</param>
        private void EnableOperationValueChanged(object sender, EventArgs e)
        {
            this.UpdateButton();
        }

        /// <summary>
        /// Handles events from the Homing destination variable.
        /// </summary>
        /// <param name="sender">Object the method acts on.</param>
        /// <param name="e">Trigger built-in EventArgs.</param>
        private void DestinationValueChanged(object sender, EventArgs e)
        {
            // Destination decides whether the direction buttons are usable, so only the direction
            // control is refreshed.
            this.UpdateDirectionControl();
        }

        /// <summary>
        /// Handles events from homing method variable.
        /// </summary>
        /// <param name="sender">object the method acts on.</param>
        /// <param name="e">Trigger built-in EventArgs.</param>
        private void HomingMethodValueChanged(object sender, EventArgs e)
        {
            // Update image
            this.UpdateImage();
            // A method change affects both the picture and whether the torque threshold is
            // editable, so both are refreshed.
            this.UpdateTorqueThreshold();
        }

        /// <summary>
        /// Event handler for got focus
        /// </summary>
        /// <param name="sender">object, the method acts on.</param>
        /// <param name="e">trigger built-in EventArgs.</param>
        private void ValAxisZeroPointTextGotFocus(object sender, EventArgs e)
        {
            // navigate position (drive application data) - activate Teach-Mode
            this.ServiceProvider.SendCommand("AxisZeroPointGotFocus", null);

            // mark actual position box cyan
            CmmxBaseGuiManager.ChangeColorForValuePanel(valuePanelZeroPoint, Color.Cyan);
        }


        /// <summary>
        /// Handles events from the HomingValid variable.
        /// </summary>
        /// <param name="sender">Object the method acts on.</param>
        /// <param name="e">Trigger built-in EventArgs.</param>
        private void HomingValidValueChanged(object sender, EventArgs e)
        {
            // HomingValid is one of the three inputs to the save-encoder enable rule at the end of
            // UpdateButton.
            this.UpdateButton();
        }

        /// <summary>
        /// Handles the command to update the paramter "DIR".
        /// </summary>
        /// <param name="s">Object the method acts on.</param>
        /// <param name="e">Trigger built-in EventArgs.</param>
        private void UpdateHomingDirectionRadioButtons_Command(string s, CommandEventArgs e)
        {
            // The command is registered only between OnSelection and OnDeselection, so it runs
            // only while the page is selected.
            this.UpdateDirectionControl();
        }

        #endregion *** Event Handling


        #region   *** Private Helpers

        /// <summary>
        /// Updates the button state.
        /// </summary>
        private void UpdateButton()
        {
            // When called off the UI thread, the method re-posts itself to the parent form with
            // BeginInvoke and returns at once, so all of its control updates, the save-encoder
            // part included, happen on the UI thread. With no parent form it runs directly on the
            // calling thread.
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(new MethodInvoker(this.UpdateButton));
                return;
            }
            else
            {
                // Without a service provider the homing button keeps its current image and enabled
                // state.
                if (this.ServiceProvider != null)
                {
                    // There are four outcomes. Movement not allowed: Start image, disabled.
                    // Allowed and not moving: Start image, enabled, positioning tooltip. Allowed,
                    // moving and homing: Stop image, enabled, stop tooltip. Allowed and moving
                    // without homing: Start image, disabled.
                    bool movementAllowed = this.Params.Runtime.Device.State.MovementAllowed.Value;
                    bool homingRunning = this.Params.Runtime.Device.State.Mode.Homing.Value;
                    bool movingRunning = this.Params.Runtime.Device.State.Mode.Moving.Value;

                    // Changed order checks according to PMA 956175
                    if (movementAllowed)
                    {
                        if (movingRunning)
                        {
                            if (homingRunning)
                            {
                                this.buttonHoming.ImageIndex = 1;
                                this.buttonHoming.Enabled = true;

                                this.TooltipProvider.SetToolTip(this.buttonHoming,
                                    this.Translations.TooltipStop.ID);
                            }
                            else
                            {
                                // In this case the tooltip is left as it was.
                                this.buttonHoming.ImageIndex = 0;
                                this.buttonHoming.Enabled = false;
                            }
                        }
                        else
                        {
                            this.buttonHoming.ImageIndex = 0;
                            this.buttonHoming.Enabled = true;

                            this.TooltipProvider.SetToolTip(this.buttonHoming,
                                    this.Translations.TooltipPositioning.ID);
                        }
                    }
                    else
                    {
                        this.buttonHoming.ImageIndex = 0;
                        this.buttonHoming.Enabled = false;
                    }
                }
            }

            // Saving encoder settings needs a valid homing, TORNETOR control of the device, and
            // operation not enabled. For example, valid homing and TORNETOR control with operation
            // enabled leaves the button disabled.
            if (this._saveEncoderSettingsSupported)
            {
                bool power = this.Params.Drives.MultiDevice[this.AxisIndex].Status.TORNETORControl.Value;
                bool enableOperation = this.Params.Drives.MultiDevice[this.AxisIndex].Status.EnableOperation.Value;
                bool homingValid = this.Params.Cmmx.Axis.Device.State.HomingValid.Value;

                // Example: valid homing and TORNETOR control with operation not enabled gives true
                // && true && !false = true, so the button is enabled.
                this.buttonSaveEncoderSettings.Enabled = (homingValid && power && !enableOperation);
            }
        }

        /// <summary>
        /// Updates the axis torque threshold availability state.
        /// </summary>
        private void UpdateTorqueThreshold()
        {
            // Uses the same UI-thread marshalling as UpdateButton; the posted call repeats the
            // check, which then fails, and performs the update on the UI thread.
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(new MethodInvoker(this.UpdateTorqueThreshold));
            }
            else if (this.ServiceProvider != null)
            {
                bool homingMethodForBlocking = CmmxBaseLogic.IsHomingMethodBlock(this.Params.Cmmx.Axis.Homing.Method.Value);

                // The threshold is editable only for blocking homing methods; for any other method
                // the panel is deactivated.
                this.valuePanelTorqueThreshold.Deactivated = !homingMethodForBlocking;
            }
        }

        /// <summary>
        /// Updates the availability of the direction control.
        /// </summary>
        private void UpdateDirectionControl()
        {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(new MethodInvoker(this.UpdateDirectionControl));
            }
            else if (this.ServiceProvider != null)
            {
                // Both direction buttons are disabled when the destination is ActualPosition and
                // enabled for any other destination.
                this.radioButtonNegative.Enabled = !(Params.Cmmx.Axis.Homing.Destination.Value 
                    == CMMXBaseVarsT.AxisHomingDestinationEnum.ActualPosition);
                this.radioButtonPositive.Enabled = !(Params.Cmmx.Axis.Homing.Destination.Value 
                    == CMMXBaseVarsT.AxisHomingDestinationEnum.ActualPosition);

                // Skipped until both buttons have a group variable. The checked state is then read
                // from the service provider's global variables by comparing each integer value
                // with the button's GroupIndex.
                if (this.radioButtonNegative.GroupVar != null && this.radioButtonPositive.GroupVar != null)
                {
                    this.radioButtonNegative.Checked = this.ServiceProvider.GlobalVariables[this.radioButtonNegative.GroupVar].Value.IntValue == this.radioButtonNegative.GroupIndex;
                    this.radioButtonPositive.Checked = this.ServiceProvider.GlobalVariables[this.radioButtonPositive.GroupVar].Value.IntValue == this.radioButtonPositive.GroupIndex;
                }
            }
        }

        /// <summary>
        /// Updates the image based on the currently used 
        /// homing method.
        /// </summary>
        private void UpdateImage()
        {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(new MethodInvoker(this.UpdateImage));
            }
            else if (this.ServiceProvider != null)
            {
                // The picture depends on both the linear-axis flag and the homing method, which is
                // why both variables' change handlers call this method.
                bool linearAxis = this.Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value;
                CMMXBaseVarsT.AxisHomingMethodEnum homingMethod = this.Params.Cmmx.Axis.Homing.Method.Value;

                CmmxBaseImageManager.ReplaceImage(
                    this.methodPicture,
                    CmmxBaseImageManager.GetHomingMethodImage(linearAxis, homingMethod));
            }
        }

        /// <summary>
        /// Checks if the Axis torque threshold is available by the selected homing method.
        /// </summary>
        /// <returns>True if the axis torque threshold is available.</returns>
        private bool IsTorqueThresholdEnabled(VariableCollection variables)
        {
            // Evaluated against the variable collection passed in by the optional synchronisation
            // unit, not against this.Params. The cast throws InvalidCastException if that
            // collection does not implement ICMMXBaseVarsT.
            ICMMXBaseVarsT allVars = (ICMMXBaseVarsT)variables;
            return CmmxBaseLogic.IsHomingMethodBlock(allVars.Cmmx.Axis.Homing.Method.Value);
        }

        #endregion *** Private Helpers

        #region ---------- Class Dispose ----------

        /// <summary>
        /// Method overrides the base dispose method.
        /// Releases the resources.
        /// </summary>
        /// <param name="disposing">
        /// Type of disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the designer container, which holds the components
            // created with it, such as the image list, the group boxes and the radio buttons.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ---------- Windows Forms Designer generated code ----------

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboPanelDestination = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxMethodGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelHomingMethod = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.labelDirection = new Zallevia.EditorSDK.Forms.Label();
            this.radioButtonPositive = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonNegative = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.methodPicture = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
            this.homingPictureList = new Zallevia.EditorSDK.Forms.PictureList();
            this.groupBoxParamGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelZeroPoint = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelTorqueThreshold = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.textBoxVelocitySearch = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxVelocityCrawl = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxVelocityRunning = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxAccelerationSearch = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxAccelerationCrawl = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxAccelerationRunning = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelSearch = new Zallevia.EditorSDK.Forms.Label();
            this.labelCrawl = new Zallevia.EditorSDK.Forms.Label();
            this.labelRunning = new Zallevia.EditorSDK.Forms.Label();
            this.labelAcceleration = new Zallevia.EditorSDK.Forms.Label();
            this.labelVelocity = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelAxisType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.checkBoxHomingAtEnable = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxGotoZero = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxOptions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonHoming = new Zallevia.EditorSDK.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonSaveEncoderSettings = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxMethodGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.methodPicture)).BeginInit();
            this.groupBoxParamGroup.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboPanelDestination
            // 
            this.comboPanelDestination.ComboBoxFilter = null;
            this.comboPanelDestination.Command = null;
            this.comboPanelDestination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelDestination.LabelText = "comboPanelDestination";
            this.comboPanelDestination.LabelWidth = 144;
            this.comboPanelDestination.LinkedVar = null;
            this.comboPanelDestination.Location = new System.Drawing.Point(8, 17);
            this.comboPanelDestination.Name = "comboPanelDestination";
            this.comboPanelDestination.SelectedIndex = -1;
            this.comboPanelDestination.SelectedItem = null;
            this.comboPanelDestination.SelectedValue = null;
            this.comboPanelDestination.Size = new System.Drawing.Size(384, 24);
            this.comboPanelDestination.TabIndex = 0;
            // 
            // groupBoxMethodGroup
            // 
            this.groupBoxMethodGroup.ComponentsEnabled = true;
            this.groupBoxMethodGroup.Controls.Add(this.valuePanelHomingMethod);
            this.groupBoxMethodGroup.Controls.Add(this.labelDirection);
            this.groupBoxMethodGroup.Controls.Add(this.comboPanelDestination);
            this.groupBoxMethodGroup.Controls.Add(this.radioButtonPositive);
            this.groupBoxMethodGroup.Controls.Add(this.radioButtonNegative);
            this.groupBoxMethodGroup.Location = new System.Drawing.Point(8, 32);
            this.groupBoxMethodGroup.Name = "groupBoxMethodGroup";
            this.groupBoxMethodGroup.Size = new System.Drawing.Size(400, 95);
            this.groupBoxMethodGroup.TabIndex = 20;
            this.groupBoxMethodGroup.TabStop = false;
            this.groupBoxMethodGroup.Text = "groupBoxMethodGroup";
            this.groupBoxMethodGroup.TranslationKey = null;
            // 
            // valuePanelHomingMethod
            // 
            this.valuePanelHomingMethod.AutoHeight = true;
            this.valuePanelHomingMethod.Command = null;
            this.valuePanelHomingMethod.Editable = false;
            this.valuePanelHomingMethod.EnumBinding = true;
            this.valuePanelHomingMethod.LabelText = "valuePanelHomingMethod";
            this.valuePanelHomingMethod.LabelWidth = 144;
            this.valuePanelHomingMethod.LinkedVar = null;
            this.valuePanelHomingMethod.Location = new System.Drawing.Point(8, 66);
            this.valuePanelHomingMethod.MaxValue = 0;
            this.valuePanelHomingMethod.MinValue = 0;
            this.valuePanelHomingMethod.Name = "valuePanelHomingMethod";
            this.valuePanelHomingMethod.Size = new System.Drawing.Size(384, 20);
            this.valuePanelHomingMethod.TabIndex = 2;
            this.valuePanelHomingMethod.TabStop = false;
            this.valuePanelHomingMethod.UnitWidth = 12;
            this.valuePanelHomingMethod.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelHomingMethod.ValueText = "";
            this.valuePanelHomingMethod.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelDirection
            // 
            this.labelDirection.Location = new System.Drawing.Point(8, 43);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new System.Drawing.Size(144, 20);
            this.labelDirection.TabIndex = 3;
            this.labelDirection.Text = "labelDirection";
            this.labelDirection.TextVarLink = null;
            // 
            // radioButtonPositive
            // 
            this.radioButtonPositive.Location = new System.Drawing.Point(272, 42);
            this.radioButtonPositive.Name = "radioButtonPositive";
            this.radioButtonPositive.Size = new System.Drawing.Size(104, 20);
            this.radioButtonPositive.TabIndex = 52;
            this.radioButtonPositive.TabStop = true;
            this.radioButtonPositive.Text = "radioButtonPositive";
            this.radioButtonPositive.TranslationKey = null;
            this.radioButtonPositive.UseVisualStyleBackColor = true;
            // 
            // radioButtonNegative
            // 
            this.radioButtonNegative.Location = new System.Drawing.Point(152, 43);
            this.radioButtonNegative.Name = "radioButtonNegative";
            this.radioButtonNegative.Size = new System.Drawing.Size(104, 20);
            this.radioButtonNegative.TabIndex = 51;
            this.radioButtonNegative.TabStop = true;
            this.radioButtonNegative.Text = "radioButtonNegative";
            this.radioButtonNegative.TranslationKey = null;
            this.radioButtonNegative.UseVisualStyleBackColor = true;
            // 
            // methodPicture
            // 
            this.methodPicture.BackColor = System.Drawing.Color.White;
            this.methodPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.methodPicture.Location = new System.Drawing.Point(414, 32);
            this.methodPicture.Name = "methodPicture";
            this.methodPicture.Size = new System.Drawing.Size(192, 120);
            this.methodPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.methodPicture.TabIndex = 28;
            this.methodPicture.TabStop = false;
            // 
            // homingPictureList
            // 
            this.homingPictureList.PictureNamespace = "Zallevia.TORNETOR.PlugInBase.EmbeddedResources.";
            // 
            // groupBoxParamGroup
            // 
            this.groupBoxParamGroup.ComponentsEnabled = true;
            this.groupBoxParamGroup.Controls.Add(this.valuePanelZeroPoint);
            this.groupBoxParamGroup.Controls.Add(this.valuePanelTorqueThreshold);
            this.groupBoxParamGroup.Controls.Add(this.textBoxVelocitySearch);
            this.groupBoxParamGroup.Controls.Add(this.textBoxVelocityCrawl);
            this.groupBoxParamGroup.Controls.Add(this.textBoxVelocityRunning);
            this.groupBoxParamGroup.Controls.Add(this.textBoxAccelerationSearch);
            this.groupBoxParamGroup.Controls.Add(this.textBoxAccelerationCrawl);
            this.groupBoxParamGroup.Controls.Add(this.textBoxAccelerationRunning);
            this.groupBoxParamGroup.Controls.Add(this.labelSearch);
            this.groupBoxParamGroup.Controls.Add(this.labelCrawl);
            this.groupBoxParamGroup.Controls.Add(this.labelRunning);
            this.groupBoxParamGroup.Controls.Add(this.labelAcceleration);
            this.groupBoxParamGroup.Controls.Add(this.labelVelocity);
            this.groupBoxParamGroup.Location = new System.Drawing.Point(8, 133);
            this.groupBoxParamGroup.Name = "groupBoxParamGroup";
            this.groupBoxParamGroup.Size = new System.Drawing.Size(400, 162);
            this.groupBoxParamGroup.TabIndex = 30;
            this.groupBoxParamGroup.TabStop = false;
            this.groupBoxParamGroup.Text = "groupBoxParamGroup";
            this.groupBoxParamGroup.TranslationKey = null;
            // 
            // valuePanelZeroPoint
            // 
            this.valuePanelZeroPoint.AutoHeight = true;
            this.valuePanelZeroPoint.Command = null;
            this.valuePanelZeroPoint.LabelText = "valuePanelZeroPoint";
            this.valuePanelZeroPoint.LabelWidth = 144;
            this.valuePanelZeroPoint.LinkedVar = null;
            this.valuePanelZeroPoint.Location = new System.Drawing.Point(8, 134);
            this.valuePanelZeroPoint.MaxValue = 0;
            this.valuePanelZeroPoint.MinValue = 0;
            this.valuePanelZeroPoint.Name = "valuePanelZeroPoint";
            this.valuePanelZeroPoint.Size = new System.Drawing.Size(264, 20);
            this.valuePanelZeroPoint.TabIndex = 0;
            this.valuePanelZeroPoint.UnitWidth = 56;
            this.valuePanelZeroPoint.ValueText = "";
            this.valuePanelZeroPoint.TextGotFocus += this.ValAxisZeroPointTextGotFocus;
            // 
            // valuePanelTorqueThreshold
            // 
            this.valuePanelTorqueThreshold.AutoHeight = true;
            this.valuePanelTorqueThreshold.Command = null;
            this.valuePanelTorqueThreshold.LabelText = "valuePanelTorqueThreshold";
            this.valuePanelTorqueThreshold.LabelWidth = 144;
            this.valuePanelTorqueThreshold.LinkedVar = null;
            this.valuePanelTorqueThreshold.Location = new System.Drawing.Point(8, 108);
            this.valuePanelTorqueThreshold.MaxValue = 0;
            this.valuePanelTorqueThreshold.MinValue = 0;
            this.valuePanelTorqueThreshold.Name = "valuePanelTorqueThreshold";
            this.valuePanelTorqueThreshold.Size = new System.Drawing.Size(264, 20);
            this.valuePanelTorqueThreshold.TabIndex = 42;
            this.valuePanelTorqueThreshold.UnitWidth = 56;
            this.valuePanelTorqueThreshold.ValueText = "";
            // 
            // textBoxVelocitySearch
            // 
            this.textBoxVelocitySearch.DisplayFormat.FormatString = "CD2";
            this.textBoxVelocitySearch.EditFormat.FormatString = "CD2";
            this.textBoxVelocitySearch.Location = new System.Drawing.Point(152, 36);
            this.textBoxVelocitySearch.Name = "textBoxVelocitySearch";
            this.textBoxVelocitySearch.Size = new System.Drawing.Size(60, 20);
            this.textBoxVelocitySearch.TabIndex = 3;
            this.textBoxVelocitySearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxVelocitySearch.Translate = true;
            this.textBoxVelocitySearch.ValueVarLink = null;
            // 
            // textBoxVelocityCrawl
            // 
            this.textBoxVelocityCrawl.DisplayFormat.FormatString = "CD2";
            this.textBoxVelocityCrawl.EditFormat.FormatString = "CD2";
            this.textBoxVelocityCrawl.Location = new System.Drawing.Point(152, 60);
            this.textBoxVelocityCrawl.Name = "textBoxVelocityCrawl";
            this.textBoxVelocityCrawl.Size = new System.Drawing.Size(60, 20);
            this.textBoxVelocityCrawl.TabIndex = 5;
            this.textBoxVelocityCrawl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxVelocityCrawl.Translate = true;
            this.textBoxVelocityCrawl.ValueVarLink = null;
            // 
            // textBoxVelocityRunning
            // 
            this.textBoxVelocityRunning.DisplayFormat.FormatString = "CD2";
            this.textBoxVelocityRunning.EditFormat.FormatString = "CD2";
            this.textBoxVelocityRunning.Location = new System.Drawing.Point(152, 84);
            this.textBoxVelocityRunning.Name = "textBoxVelocityRunning";
            this.textBoxVelocityRunning.Size = new System.Drawing.Size(60, 20);
            this.textBoxVelocityRunning.TabIndex = 7;
            this.textBoxVelocityRunning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxVelocityRunning.Translate = true;
            this.textBoxVelocityRunning.ValueVarLink = null;
            // 
            // textBoxAccelerationSearch
            // 
            this.textBoxAccelerationSearch.Location = new System.Drawing.Point(296, 36);
            this.textBoxAccelerationSearch.Name = "textBoxAccelerationSearch";
            this.textBoxAccelerationSearch.Size = new System.Drawing.Size(60, 20);
            this.textBoxAccelerationSearch.TabIndex = 4;
            this.textBoxAccelerationSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAccelerationSearch.Translate = true;
            this.textBoxAccelerationSearch.ValueVarLink = null;
            // 
            // textBoxAccelerationCrawl
            // 
            this.textBoxAccelerationCrawl.Location = new System.Drawing.Point(296, 60);
            this.textBoxAccelerationCrawl.Name = "textBoxAccelerationCrawl";
            this.textBoxAccelerationCrawl.Size = new System.Drawing.Size(60, 20);
            this.textBoxAccelerationCrawl.TabIndex = 6;
            this.textBoxAccelerationCrawl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAccelerationCrawl.Translate = true;
            this.textBoxAccelerationCrawl.ValueVarLink = null;
            // 
            // textBoxAccelerationRunning
            // 
            this.textBoxAccelerationRunning.DisplayFormat.FormatString = "CD2";
            this.textBoxAccelerationRunning.EditFormat.FormatString = "CD2";
            this.textBoxAccelerationRunning.Location = new System.Drawing.Point(296, 84);
            this.textBoxAccelerationRunning.Name = "textBoxAccelerationRunning";
            this.textBoxAccelerationRunning.Size = new System.Drawing.Size(60, 20);
            this.textBoxAccelerationRunning.TabIndex = 8;
            this.textBoxAccelerationRunning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAccelerationRunning.Translate = true;
            this.textBoxAccelerationRunning.ValueVarLink = null;
            // 
            // labelSearch
            // 
            this.labelSearch.Location = new System.Drawing.Point(8, 36);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(144, 20);
            this.labelSearch.TabIndex = 1;
            this.labelSearch.TextVarLink = null;
            // 
            // labelCrawl
            // 
            this.labelCrawl.Location = new System.Drawing.Point(8, 60);
            this.labelCrawl.Name = "labelCrawl";
            this.labelCrawl.Size = new System.Drawing.Size(144, 20);
            this.labelCrawl.TabIndex = 3;
            this.labelCrawl.TextVarLink = null;
            // 
            // labelRunning
            // 
            this.labelRunning.DisplayFormat.FormatString = "CD2";
            this.labelRunning.Location = new System.Drawing.Point(8, 84);
            this.labelRunning.Name = "labelRunning";
            this.labelRunning.Size = new System.Drawing.Size(144, 20);
            this.labelRunning.TabIndex = 5;
            this.labelRunning.TextVarLink = null;
            // 
            // labelAcceleration
            // 
            this.labelAcceleration.Location = new System.Drawing.Point(256, 12);
            this.labelAcceleration.Name = "labelAcceleration";
            this.labelAcceleration.Size = new System.Drawing.Size(136, 24);
            this.labelAcceleration.TabIndex = 41;
            this.labelAcceleration.Text = "labelAcceleration";
            this.labelAcceleration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelAcceleration.TextVarLink = null;
            // 
            // labelVelocity
            // 
            this.labelVelocity.Location = new System.Drawing.Point(112, 12);
            this.labelVelocity.Name = "labelVelocity";
            this.labelVelocity.Size = new System.Drawing.Size(144, 24);
            this.labelVelocity.TabIndex = 40;
            this.labelVelocity.Text = "labelVelocity";
            this.labelVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelVelocity.TextVarLink = null;
            // 
            // valuePanelAxisType
            // 
            this.valuePanelAxisType.AutoHeight = true;
            this.valuePanelAxisType.Command = null;
            this.valuePanelAxisType.DisplayFormat.FormatString = "CF1";
            this.valuePanelAxisType.Editable = false;
            this.valuePanelAxisType.EditFormat.FormatString = "CF1";
            this.valuePanelAxisType.LabelText = "valuePanelAxisType";
            this.valuePanelAxisType.LabelWidth = 144;
            this.valuePanelAxisType.LinkedVar = null;
            this.valuePanelAxisType.Location = new System.Drawing.Point(16, 8);
            this.valuePanelAxisType.MaxValue = 0;
            this.valuePanelAxisType.MinValue = 0;
            this.valuePanelAxisType.Name = "valuePanelAxisType";
            this.valuePanelAxisType.ShowUnit = false;
            this.valuePanelAxisType.Size = new System.Drawing.Size(392, 20);
            this.valuePanelAxisType.TabIndex = 10;
            this.valuePanelAxisType.TabStop = false;
            this.valuePanelAxisType.Tag = "";
            this.valuePanelAxisType.UnitWidth = 56;
            this.valuePanelAxisType.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelAxisType.ValueText = "";
            this.valuePanelAxisType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelAxisType.ValueTranslate = false;
            // 
            // checkBoxHomingAtEnable
            // 
            this.checkBoxHomingAtEnable.CheckedVarLink = null;
            this.checkBoxHomingAtEnable.Location = new System.Drawing.Point(8, 44);
            this.checkBoxHomingAtEnable.Name = "checkBoxHomingAtEnable";
            this.checkBoxHomingAtEnable.Size = new System.Drawing.Size(368, 24);
            this.checkBoxHomingAtEnable.TabIndex = 2;
            this.checkBoxHomingAtEnable.Text = "checkBoxHomingAtEnable";
            // 
            // checkBoxGotoZero
            // 
            this.checkBoxGotoZero.CheckedVarLink = null;
            this.checkBoxGotoZero.Location = new System.Drawing.Point(8, 19);
            this.checkBoxGotoZero.Name = "checkBoxGotoZero";
            this.checkBoxGotoZero.Size = new System.Drawing.Size(368, 24);
            this.checkBoxGotoZero.TabIndex = 1;
            this.checkBoxGotoZero.Text = "checkBoxGotoZero";
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.ComponentsEnabled = true;
            this.groupBoxOptions.Controls.Add(this.checkBoxGotoZero);
            this.groupBoxOptions.Controls.Add(this.checkBoxHomingAtEnable);
            this.groupBoxOptions.Location = new System.Drawing.Point(8, 301);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(400, 74);
            this.groupBoxOptions.TabIndex = 40;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "groupBoxOptions";
            this.groupBoxOptions.TranslationKey = null;
            // 
            // buttonHoming
            // 
            this.buttonHoming.Command = null;
            this.buttonHoming.ImageList = imageList;
            this.buttonHoming.Location = new System.Drawing.Point(414, 169);
            this.buttonHoming.MouseDownCommand = null;
            this.buttonHoming.MouseUpCommand = null;
            this.buttonHoming.Name = "buttonHoming";
            this.buttonHoming.Size = new System.Drawing.Size(35, 35);
            this.buttonHoming.TabIndex = 3;
            this.buttonHoming.Click += this.BtnHomingClick;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList.TransparentColor = System.Drawing.Color.Lime;
            // 
            // buttonSaveEncoderSettings
            // 
            this.buttonSaveEncoderSettings.Command = null;
            this.buttonSaveEncoderSettings.Location = new System.Drawing.Point(414, 215);
            this.buttonSaveEncoderSettings.MouseDownCommand = null;
            this.buttonSaveEncoderSettings.MouseUpCommand = null;
            this.buttonSaveEncoderSettings.Name = "buttonSaveEncoderSettings";
            this.buttonSaveEncoderSettings.Size = new System.Drawing.Size(192, 23);
            this.buttonSaveEncoderSettings.TabIndex = 50;
            this.buttonSaveEncoderSettings.Text = "buttonSaveEncoderSettings";
            this.buttonSaveEncoderSettings.Visible = false;
            // 
            // HomingPanel
            // 
            this.Controls.Add(this.buttonHoming);
            this.Controls.Add(this.buttonSaveEncoderSettings);
            this.Controls.Add(this.groupBoxMethodGroup);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxParamGroup);
            this.Controls.Add(this.methodPicture);
            this.Controls.Add(this.valuePanelAxisType);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "HomingPanel";
            this.Size = new System.Drawing.Size(1163, 516);
            this.groupBoxMethodGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.methodPicture)).EndInit();
            this.groupBoxParamGroup.ResumeLayout(false);
            this.groupBoxParamGroup.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

    #endregion ---------- Class HomingPanel ----------
}
