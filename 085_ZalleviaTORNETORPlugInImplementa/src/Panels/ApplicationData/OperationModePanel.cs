/*
 * An axis settings page where the user picks the control interface and the operating modes and
 * functions the axis uses. InitSP binds each control to a parameter variable, so each control's
 * checked and enabled state follows that variable. The constructor sets translation keys first and
 * then help bookmarks, because most bookmarks are copied from those keys. While the page is
 * selected, four variable-change events and two named commands all lead to UpdateControls, which
 * enables the radio buttons and sets their checked state. The CommunicationAdapter property builds
 * upload and download sync units only for modes whose Enabled variable is true.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.ApplicationData
{
    public class OperationModePanel : AxisPage
    {
        #region Fields

        private CheckBox checkBoxEncoderSyncMode;
        private CheckBox checkBoxFlyingMeasure;
        private CheckBox checkBoxHomingMode;
        private CheckBox checkBoxInterpolatedPositionMode;
        private CheckBox checkBoxProfilePositionMode;
        private CheckBox checkBoxProfileTorqueMode;
        private CheckBox checkBoxProfileVelocityMode;
        private ComboPanel comboPanelControlInterface;
        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose when disposing is true;
        /// the group boxes and radio buttons are constructed with it.
        /// </summary>
        private IContainer components;
        private GroupBox groupBoxFunctionsGroup;
        private GroupBox groupBoxModeGroup;
        private ValuePanel valuePanelAxisType;
        /// <summary>
        /// Together with radioButtonEncoderEmulation this forms one group bound to
        /// EncoderSyncVariants; which button is checked depends on its GroupIndex, set in InitSP.
        /// </summary>
        private RadioButton radioButtonSynchronization;
        private RadioButton radioButtonRising;
        /// <summary>
        /// Paired with radioButtonRising as one group bound to FlyingMeasureEdge, enabled only
        /// while FlyingMeasure.Used is true.
        /// </summary>
        private RadioButton radioButtonFalling;
        private RadioButton radioButtonEncoderEmulation;
        /// <summary>
        /// Hosts the encoder sync check box and its two radio buttons, so they are laid out as one
        /// block inside groupBoxFunctionsGroup.
        /// </summary>
        private Panel panelEncoderSyncRadioButtons;
        private Panel panelRadioButtonsFlyingMeasure;

        #endregion

        #region Constructor

        /// <summary>
        ///     Standard constructor
        /// </summary>
        public OperationModePanel()
        {
            // This constructor only builds the controls; it sets no translation keys or bookmarks,
            // so labels keep the designer texts that InitializeComponent assigns.
            InitializeComponent();
        }

        /// <summary>
        ///     Standard constructor
        /// </summary>
        /// <param name="configuration">Configuration of the axis page</param>
        public OperationModePanel(AxisPageConfiguration configuration)
            : base(configuration)
        {
            // initialize controls
            InitializeComponent();

            // Set text and bookmarks
            SetTranslationKeys();
            // Must run after SetTranslationKeys, because most bookmarks are copied from
            // TranslationKey values; in the reverse order they would copy keys that have not yet
            // been assigned.
            SetBookmarks();
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Gets the communication adapter for drive communication.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            // Each read builds a new adapter from the current Enabled flags. For example, with
            // only ProfilePositionMode and FlyingMeasure enabled, the list holds three units:
            // read-only units for the two check boxes and one unit for the flying-measure edge
            // variable.
            get
            {
                // save synchronization units to list
                var unitList = new ArrayList();

                // adding all sync units for variables checkbox which are visible by the drive.
                if (Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Enabled.Value)
                {
                    // A read-only unit wraps the check box, so the mode's Used state is
                    // synchronized without the unit itself writing it.
                    unitList.Add(new SyncUnitReadOnly(checkBoxProfilePositionMode));
                }

                if (Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Enabled.Value)
                {
                    unitList.Add(new SyncUnitReadOnly(checkBoxHomingMode));
                }

                if (Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.InterpolatedPositionMode.Enabled.Value)
                {
                    unitList.Add(new SyncUnitReadOnly(checkBoxInterpolatedPositionMode));
                }

                if (Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Enabled.Value)
                {
                    unitList.Add(new SyncUnitReadOnly(checkBoxProfileVelocityMode));
                }

                if (Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Enabled.Value)
                {
                    unitList.Add(new SyncUnitReadOnly(checkBoxProfileTorqueMode));
                }

                if (Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Enabled.Value)
                {
                    // Encoder sync gets its own unit type built from the service provider instead
                    // of a check-box wrapper, so the variant variable is handled apart from the
                    // check box.
                    unitList.Add(new SyncUnitEncoderSyncMode(ServiceProvider));
                }

                if (Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Enabled.Value)
                {
                    unitList.Add(new SyncUnitReadOnly(checkBoxFlyingMeasure));
                    // A second unit is added for the edge variable, addressed by its full name, so
                    // the rising or falling choice is synchronized together with the
                    // flying-measure check box.
                    unitList.Add(new SynchronisationUnit(Translations.ApplicationDataFlyingMeasureEdge.ID,
                                                         Params.Cmmx.Axis.ApplicationData.Operation.
                                                             OperationModeData.FlyingMeasureEdge.FullName,
                                                         null));
                }

                // Create communication adapter
                return new AxisCommunicationAdapter(AxisIndex, Translations.TreeViewApplicationData.ID,
                                                    new[]
                                                    {
                                                        CommunicationMethodsManager.
                                                            GetMethodUploadPageApplicationDataOperation(
                                                                AxisIndex)
                                                    },
                                                    new[]
                                                    {
                                                        CommunicationMethodsManager.
                                                            GetMethodDownloadPageApplicationDataOperation(
                                                                AxisIndex)
                                                    },
                                                    (SynchronisationUnit[])
                                                    unitList.ToArray(typeof (SynchronisationUnit)));
            }
        }

        /// <summary>
        ///     Method is applied when the panel is selected. 
        /// </summary>
        public override void OnSelection()
        {
            // The base handling runs before the handlers are registered, so anything it
            // initialises is ready before UpdateControls below.
            base.OnSelection();

            // register variable changed handler
            Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.AsyncValueChanged += ControlInterfaceChanged;
            // This reacts to the torque mode's Enabled variable, not its Used variable as the
            // other two mode subscriptions do.
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Enabled.AsyncValueChanged +=
                ProfileTorqueModeEnabledChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.AsyncValueChanged +=
                FlyingMeasureUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.AsyncValueChanged +=
                EncoderSyncModeUsedValueChanged;

            // Command names are matched by string; OnDeselection must unregister them with exactly
            // the same strings and methods.
            ServiceProvider.RegCommandHandler("UpdateEncoderSyncModeRadioButtons",
                                              UpdateEncoderSyncModeRadioButtonsCommand);
            ServiceProvider.RegCommandHandler("UpdateFlyingMeasureRadioButtons",
                                              UpdateFlyingMeasureRadioButtonsCommand);

            // Updates once on selection, so the radio buttons reflect the current variable values
            // even if no change event fires later.
            UpdateControls();
        }

        /// <summary>
        ///     Method is applied when the panel is deselected. 
        /// </summary>
        public override void OnDeselection()
        {
            // Each subscription added in OnSelection is removed here. Without this, a deselected
            // panel would keep reacting, and a second selection would subscribe the same handler
            // twice, so it would run twice per change.
            base.OnDeselection();

            // remove variable changed command handler
            Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.AsyncValueChanged -= ControlInterfaceChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Enabled.AsyncValueChanged -=
                ProfileTorqueModeEnabledChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.AsyncValueChanged -=
                FlyingMeasureUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.AsyncValueChanged -=
                EncoderSyncModeUsedValueChanged;

            ServiceProvider.UnregCommandHandler("UpdateEncoderSyncModeRadioButtons",
                                                UpdateEncoderSyncModeRadioButtonsCommand);
            ServiceProvider.UnregCommandHandler("UpdateFlyingMeasureRadioButtons",
                                                UpdateFlyingMeasureRadioButtonsCommand);
        }

        /// <summary>
        ///     Checks if selections in panel are valid and makes sense in current setup
        /// </summary>
        /// <returns>True if valid; otherwise false</returns>
        public override bool IsValid()
        {
            // this variable must be valid
            return Params.Cmmx.Axis.ApplicationData.Operation.GetVar().Valid;
        }

        /// <summary>
        ///     Initializes service provider
        /// </summary>
        protected override void InitSP()
        {
            // Init base
            base.InitSP();

            // init variables/values
            valuePanelAxisType.ValueVarLink = Params.Cmmx.Axis.Configuration.Axis.Description;

            // check boxes
            checkBoxHomingMode.CheckedVarLink = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Used;
            // CheckedVarLink ties the check box's checked state to the mode's Used variable, while
            // EnabledVarLink below ties whether it can be clicked to the mode's Enabled variable.
            checkBoxProfileVelocityMode.CheckedVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used;
            checkBoxProfileTorqueMode.CheckedVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used;

            // Control interface selection
            comboPanelControlInterface.ValueVarLink = Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface;

            // check boxes
            checkBoxProfilePositionMode.CheckedVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used;
            checkBoxInterpolatedPositionMode.CheckedVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.InterpolatedPositionMode.Used;

            // Radio buttons
            radioButtonSynchronization.GroupIndex = (int) CMMXBaseVarsT.EncoderSyncVariantsEnum.Synchronization;
            // GroupIndex holds the enum value cast to int; UpdateControls checks a button when the
            // group variable's IntValue equals its GroupIndex.
            radioButtonEncoderEmulation.GroupIndex = (int) CMMXBaseVarsT.EncoderSyncVariantsEnum.EncoderEmulation;
            // Both buttons link the same variable, which makes them one mutually exclusive group.
            radioButtonSynchronization.GroupVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants;
            radioButtonEncoderEmulation.GroupVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants;

            // Same scheme as the encoder sync group: each edge button carries its enum value and
            // both share the FlyingMeasureEdge variable.
            radioButtonFalling.GroupIndex = (int) CMMXBaseVarsT.FlyingMeasureEdgeEnum.Falling;
            radioButtonRising.GroupIndex = (int) CMMXBaseVarsT.FlyingMeasureEdgeEnum.Rising;
            radioButtonFalling.GroupVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasureEdge;
            radioButtonRising.GroupVarLink = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasureEdge;

            checkBoxFlyingMeasure.CheckedVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used;
            checkBoxEncoderSyncMode.CheckedVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used;

            // The enabled state of each mode check box follows the mode's Enabled variable; these
            // are the same flags that decide which sync units CommunicationAdapter creates.
            checkBoxProfilePositionMode.EnabledVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Enabled;
            checkBoxHomingMode.EnabledVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Enabled;
            checkBoxInterpolatedPositionMode.EnabledVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.InterpolatedPositionMode.Enabled;
            checkBoxProfileVelocityMode.EnabledVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Enabled;
            checkBoxProfileTorqueMode.EnabledVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Enabled;
            checkBoxEncoderSyncMode.EnabledVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Enabled;
            checkBoxFlyingMeasure.EnabledVarLink =
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Enabled;

            // use special combobox filter with offline variable enabling
            comboPanelControlInterface.EnabledVarLink = Params.Drives.Device.Status.Offline;
            // The combo box's enabled state follows the drive's Offline status variable rather
            // than any operation-mode value, and a ControlInterfaceFilter instance is attached as
            // its combo box filter.
            comboPanelControlInterface.ComboBoxFilter = new ControlInterfaceFilter();
        }

        /// <summary>
        ///     Sets the translation keys of the GUI elements
        /// </summary>
        protected void SetTranslationKeys()
        {
            valuePanelAxisType.LabelTranslationKey = Translations.ApplicationDataAxisType.ID;
            checkBoxHomingMode.TranslationKey = Translations.ApplicationDataHomingMode.ID;
            checkBoxProfileVelocityMode.TranslationKey = Translations.ApplicationDataProfileVelocityMode.ID;
            // The torque check box text uses the force/torque key, whereas its help bookmark in
            // SetBookmarks uses a different torque key.
            checkBoxProfileTorqueMode.TranslationKey = Translations.ApplicationDataProfileForceTorqueMode.ID;
            groupBoxModeGroup.TranslationKey = Translations.ApplicationDataUsedOperatingModesGroup.ID;
            comboPanelControlInterface.LabelTranslationKey = Translations.ApplicationDataControlInterface.ID;
            checkBoxProfilePositionMode.TranslationKey = Translations.ApplicationDataProfilePositionMode.ID;
            checkBoxInterpolatedPositionMode.TranslationKey = Translations.ApplicationDataInterpolatedPositionMode.ID;
            groupBoxFunctionsGroup.TranslationKey = Translations.ApplicationDataUsedFunctionsGroup.ID;

            // The function check boxes get their own keys; their radio buttons get the variant and
            // edge keys below.
            checkBoxFlyingMeasure.TranslationKey = Translations.ApplicationDataFlyingMeasure.ID;
            checkBoxEncoderSyncMode.TranslationKey = Translations.ApplicationDataEncoderSyncMode.ID;
            
            radioButtonSynchronization.TranslationKey = Translations.VariantSynchronization.ID;
            radioButtonEncoderEmulation.TranslationKey = Translations.VariantEncoderEmulation.ID;
            radioButtonFalling.TranslationKey = Translations.FlyingMeasureEdgeFalling.ID;
            radioButtonRising.TranslationKey = Translations.FlyingMeasureEdgeRising.ID;
        }

        /// <summary>
        ///     Sets the help bookmarks of the GUI elements
        /// </summary>
        protected void SetBookmarks()
        {
            // The help file is named after the runtime type name, so a subclass would look up its
            // own help file.
            HelpInfo.HelpFile = GetType().Name;
            valuePanelAxisType.HelpInfo.Bookmark = valuePanelAxisType.LabelTranslationKey;
            checkBoxHomingMode.HelpInfo.Bookmark = checkBoxHomingMode.TranslationKey;
            checkBoxProfileVelocityMode.HelpInfo.Bookmark = checkBoxProfileVelocityMode.TranslationKey;
            // This bookmark is set from an explicit key instead of being copied from the check
            // box's translation key, which differs.
            checkBoxProfileTorqueMode.HelpInfo.Bookmark = Translations.ApplicationDataProfileTorqueMode.ID;
            comboPanelControlInterface.HelpInfo.Bookmark = comboPanelControlInterface.LabelTranslationKey;
            checkBoxProfilePositionMode.HelpInfo.Bookmark = checkBoxProfilePositionMode.TranslationKey;
            checkBoxInterpolatedPositionMode.HelpInfo.Bookmark = checkBoxInterpolatedPositionMode.TranslationKey;
            checkBoxFlyingMeasure.HelpInfo.Bookmark = checkBoxFlyingMeasure.TranslationKey;
            // Both edge radio buttons share the flying-measure check box's bookmark, so help for
            // them opens the same topic.
            radioButtonFalling.HelpInfo.Bookmark = checkBoxFlyingMeasure.TranslationKey;
            radioButtonRising.HelpInfo.Bookmark = checkBoxFlyingMeasure.TranslationKey;
            checkBoxEncoderSyncMode.HelpInfo.Bookmark = checkBoxEncoderSyncMode.TranslationKey;
            // Copies the check box's bookmark, which the line above has just set, so these two
            // lines must stay after it.
            radioButtonSynchronization.HelpInfo.Bookmark = checkBoxEncoderSyncMode.HelpInfo.Bookmark;
            radioButtonEncoderEmulation.HelpInfo.Bookmark = checkBoxEncoderSyncMode.HelpInfo.Bookmark;
        }

        #endregion

        #region Private methods

        /// <summary>
        ///     Handles the AsyncValueChanged event of the FlyingMeasure.Used check box.
        /// </summary>
        /// <param name="sender">Variable of the check box</param>
        /// <param name="e">Event arguments</param>
        private void FlyingMeasureUsedValueChanged(object sender, EventArgs e)
        {
            // All four variable handlers only forward to UpdateControls. AsyncValueChanged may be
            // raised off the UI thread, and UpdateControls handles that itself.
            UpdateControls();
        }

        /// <summary>
        ///     Handles the AsyncValueChanged event of the EncoderSyncMode.Used check box.
        /// </summary>
        /// <param name="sender">Variable of the check box</param>
        /// <param name="e">Event arguments</param>
        private void EncoderSyncModeUsedValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        ///     Handles the AsyncValueChanged event of the ProfileTorqueMode.Enabled variable.
        /// </summary>
        /// <param name="sender">Variable of the check box</param>
        /// <param name="e">Event arguments</param>
        private void ProfileTorqueModeEnabledChanged(object sender, EventArgs e)
        {
            // Fires when the torque mode's availability changes, so the page refreshes even though
            // this handler touches no torque control directly.
            UpdateControls();
        }

        /// <summary>
        ///     Handles the AsyncValueChanged event of the Control interface combo box.
        /// </summary>
        /// <param name="sender">Variable of the combo box</param>
        /// <param name="e">Event arguments</param>
        private void ControlInterfaceChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Command handlers ignore the command name and arguments; they exist so other code can
        /// trigger a refresh through the service provider.
        /// </summary>
        private void UpdateFlyingMeasureRadioButtonsCommand(string s, CommandEventArgs e)
        {
            UpdateControls();
        }

        private void UpdateEncoderSyncModeRadioButtonsCommand(string s, CommandEventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        ///     Updates GUI controls to enable/disable according to selections made in the panel
        /// </summary>
        private void UpdateControls()
        {
            // When called from a non-UI thread, the method posts itself to the parent form's
            // thread and returns; the posted call then passes this check and does the work.
            // Without a parent form it runs on the calling thread.
            if (ParentForm != null && ParentForm.InvokeRequired)
            {
                ParentForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(UpdateControls));
            }
            else if (ServiceProvider != null)
            {
                // The control interface is read once, so both branches below see the same value.
                CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface =
                    Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value;
                // Encoder sync radio buttons are enabled only when encoder sync is used and the
                // interface is not one of the four listed. For example, Used true with RS485
                // disables both; Used true with any other value enables both; Used false disables
                // both.
                if (Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.Value == true)
                {
                    switch (controlInterface)
                    {
                        case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput:
                        case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus:
                        case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.RS485:
                        case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation:
                            radioButtonEncoderEmulation.Enabled = false;
                            radioButtonSynchronization.Enabled = false;
                            break;
                        default:
                            radioButtonEncoderEmulation.Enabled = true;
                            radioButtonSynchronization.Enabled = true;
                            break;
                    }
                }
                else
                {
                    radioButtonSynchronization.Enabled = false;
                    radioButtonEncoderEmulation.Enabled = false;
                }

                // Edge buttons are enabled exactly when flying measure is used, with no dependency
                // on the control interface.
                if (Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.Value == true)
                {
                    radioButtonFalling.Enabled = true;
                    radioButtonRising.Enabled = true;
                }
                else
                {
                    radioButtonFalling.Enabled = false;
                    radioButtonRising.Enabled = false;
                }

                // Checked state is pushed from the shared group variable only once both buttons
                // have a group variable. For example, if EncoderSyncVariants holds the
                // Synchronization value, that button becomes checked and EncoderEmulation
                // unchecked.
                if ((radioButtonSynchronization.GroupVar != null) && (radioButtonEncoderEmulation.GroupVar != null))
                {
                    radioButtonSynchronization.Checked =
                        ServiceProvider.GlobalVariables[radioButtonSynchronization.GroupVar].Value.IntValue ==
                        radioButtonSynchronization.GroupIndex;
                    radioButtonEncoderEmulation.Checked =
                        ServiceProvider.GlobalVariables[radioButtonEncoderEmulation.GroupVar].Value.IntValue ==
                        radioButtonEncoderEmulation.GroupIndex;
                }

                // Same refresh for the edge group: the button whose GroupIndex equals
                // FlyingMeasureEdge's IntValue is checked and the other is cleared.
                if ((radioButtonFalling.GroupVar != null) && (radioButtonRising.GroupVar != null))
                {
                    radioButtonFalling.Checked =
                        ServiceProvider.GlobalVariables[radioButtonFalling.GroupVar].Value.IntValue ==
                        radioButtonFalling.GroupIndex;
                    radioButtonRising.Checked =
                        ServiceProvider.GlobalVariables[radioButtonRising.GroupVar].Value.IntValue ==
                        radioButtonRising.GroupIndex;
                }
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing)
            {
                // The null check covers disposal of an instance whose InitializeComponent never
                // ran.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Dispose base resources
            base.Dispose(disposing);
        }

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelAxisType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxModeGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxInterpolatedPositionMode = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxHomingMode = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxProfilePositionMode = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxProfileVelocityMode = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxProfileTorqueMode = new Zallevia.EditorSDK.Forms.CheckBox();
            this.comboPanelControlInterface = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxFunctionsGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.panelRadioButtonsFlyingMeasure = new Zallevia.EditorSDK.Forms.Panel();
            this.radioButtonRising = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.checkBoxFlyingMeasure = new Zallevia.EditorSDK.Forms.CheckBox();
            this.radioButtonFalling = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.panelEncoderSyncRadioButtons = new Zallevia.EditorSDK.Forms.Panel();
            this.radioButtonSynchronization = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.checkBoxEncoderSyncMode = new Zallevia.EditorSDK.Forms.CheckBox();
            this.radioButtonEncoderEmulation = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.groupBoxModeGroup.SuspendLayout();
            this.groupBoxFunctionsGroup.SuspendLayout();
            this.panelRadioButtonsFlyingMeasure.SuspendLayout();
            this.panelEncoderSyncRadioButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelAxisType
            // 
            this.valuePanelAxisType.AutoHeight = true;
            this.valuePanelAxisType.Command = null;
            this.valuePanelAxisType.DisplayFormat.ReadOnly = false;
            this.valuePanelAxisType.Editable = false;
            this.valuePanelAxisType.EditFormat.ReadOnly = false;
            this.valuePanelAxisType.LabelText = "valuePanelAxisType";
            this.valuePanelAxisType.LabelWidth = 144;
            this.valuePanelAxisType.LinkedVar = null;
            this.valuePanelAxisType.Location = new System.Drawing.Point(16, 8);
            this.valuePanelAxisType.MaxValue = 0;
            this.valuePanelAxisType.MinValue = 0;
            this.valuePanelAxisType.Name = "valuePanelAxisType";
            this.valuePanelAxisType.ShowUnit = false;
            this.valuePanelAxisType.Size = new System.Drawing.Size(404, 20);
            this.valuePanelAxisType.TabIndex = 0;
            this.valuePanelAxisType.TabStop = false;
            this.valuePanelAxisType.Tag = "";
            this.valuePanelAxisType.UnitWidth = 56;
            this.valuePanelAxisType.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelAxisType.ValueText = "";
            this.valuePanelAxisType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelAxisType.ValueTranslate = false;
            // 
            // groupBoxModeGroup
            // 
            this.groupBoxModeGroup.ComponentsEnabled = true;
            this.groupBoxModeGroup.Controls.Add(this.checkBoxInterpolatedPositionMode);
            this.groupBoxModeGroup.Controls.Add(this.checkBoxHomingMode);
            this.groupBoxModeGroup.Controls.Add(this.checkBoxProfilePositionMode);
            this.groupBoxModeGroup.Controls.Add(this.checkBoxProfileVelocityMode);
            this.groupBoxModeGroup.Controls.Add(this.checkBoxProfileTorqueMode);
            this.groupBoxModeGroup.Location = new System.Drawing.Point(8, 56);
            this.groupBoxModeGroup.Name = "groupBoxModeGroup";
            this.groupBoxModeGroup.Size = new System.Drawing.Size(412, 160);
            this.groupBoxModeGroup.TabIndex = 3;
            this.groupBoxModeGroup.TabStop = false;
            this.groupBoxModeGroup.TranslationKey = null;
            // 
            // checkBoxInterpolatedPositionMode
            // 
            this.checkBoxInterpolatedPositionMode.CheckedVarLink = null;
            this.checkBoxInterpolatedPositionMode.Location = new System.Drawing.Point(8, 72);
            this.checkBoxInterpolatedPositionMode.Name = "checkBoxInterpolatedPositionMode";
            this.checkBoxInterpolatedPositionMode.Size = new System.Drawing.Size(376, 24);
            this.checkBoxInterpolatedPositionMode.TabIndex = 5;
            this.checkBoxInterpolatedPositionMode.Text = "checkBoxInterpolatedPositionMode";
            // 
            // checkBoxHomingMode
            // 
            this.checkBoxHomingMode.CheckedVarLink = null;
            this.checkBoxHomingMode.Location = new System.Drawing.Point(8, 48);
            this.checkBoxHomingMode.Name = "checkBoxHomingMode";
            this.checkBoxHomingMode.Size = new System.Drawing.Size(376, 24);
            this.checkBoxHomingMode.TabIndex = 4;
            this.checkBoxHomingMode.Text = "checkBoxHomingMode";
            // 
            // checkBoxProfilePositionMode
            // 
            this.checkBoxProfilePositionMode.CheckedVarLink = null;
            this.checkBoxProfilePositionMode.Location = new System.Drawing.Point(8, 24);
            this.checkBoxProfilePositionMode.Name = "checkBoxProfilePositionMode";
            this.checkBoxProfilePositionMode.Size = new System.Drawing.Size(376, 24);
            this.checkBoxProfilePositionMode.TabIndex = 3;
            this.checkBoxProfilePositionMode.Text = "checkBoxProfilePositionMode";
            // 
            // checkBoxProfileVelocityMode
            // 
            this.checkBoxProfileVelocityMode.CheckedVarLink = null;
            this.checkBoxProfileVelocityMode.Location = new System.Drawing.Point(8, 104);
            this.checkBoxProfileVelocityMode.Name = "checkBoxProfileVelocityMode";
            this.checkBoxProfileVelocityMode.Size = new System.Drawing.Size(376, 24);
            this.checkBoxProfileVelocityMode.TabIndex = 6;
            this.checkBoxProfileVelocityMode.Text = "checkBoxProfileVelocityMode";
            // 
            // checkBoxProfileTorqueMode
            // 
            this.checkBoxProfileTorqueMode.CheckedVarLink = null;
            this.checkBoxProfileTorqueMode.Location = new System.Drawing.Point(8, 128);
            this.checkBoxProfileTorqueMode.Name = "checkBoxProfileTorqueMode";
            this.checkBoxProfileTorqueMode.Size = new System.Drawing.Size(376, 24);
            this.checkBoxProfileTorqueMode.TabIndex = 7;
            this.checkBoxProfileTorqueMode.Text = "checkBoxProfileTorqueMode";
            // 
            // comboPanelControlInterface
            // 
            this.comboPanelControlInterface.ComboBoxFilter = null;
            this.comboPanelControlInterface.Command = null;
            this.comboPanelControlInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelControlInterface.LabelText = "comboPanelControlInterface";
            this.comboPanelControlInterface.LabelWidth = 144;
            this.comboPanelControlInterface.LinkedVar = null;
            this.comboPanelControlInterface.Location = new System.Drawing.Point(16, 32);
            this.comboPanelControlInterface.Name = "comboPanelControlInterface";
            this.comboPanelControlInterface.SelectedIndex = -1;
            this.comboPanelControlInterface.SelectedItem = null;
            this.comboPanelControlInterface.SelectedValue = null;
            this.comboPanelControlInterface.Size = new System.Drawing.Size(421, 24);
            this.comboPanelControlInterface.TabIndex = 1;
            // 
            // groupBoxFunctionsGroup
            // 
            this.groupBoxFunctionsGroup.ComponentsEnabled = true;
            this.groupBoxFunctionsGroup.Controls.Add(this.panelRadioButtonsFlyingMeasure);
            this.groupBoxFunctionsGroup.Controls.Add(this.panelEncoderSyncRadioButtons);
            this.groupBoxFunctionsGroup.Location = new System.Drawing.Point(8, 224);
            this.groupBoxFunctionsGroup.Name = "groupBoxFunctionsGroup";
            this.groupBoxFunctionsGroup.Size = new System.Drawing.Size(412, 117);
            this.groupBoxFunctionsGroup.TabIndex = 4;
            this.groupBoxFunctionsGroup.TabStop = false;
            this.groupBoxFunctionsGroup.TranslationKey = null;
            // 
            // panelRadioButtonsFlyingMeasure
            // 
            this.panelRadioButtonsFlyingMeasure.Controls.Add(this.radioButtonRising);
            this.panelRadioButtonsFlyingMeasure.Controls.Add(this.checkBoxFlyingMeasure);
            this.panelRadioButtonsFlyingMeasure.Controls.Add(this.radioButtonFalling);
            this.panelRadioButtonsFlyingMeasure.Location = new System.Drawing.Point(6, 67);
            this.panelRadioButtonsFlyingMeasure.Name = "panelRadioButtonsFlyingMeasure";
            this.panelRadioButtonsFlyingMeasure.Size = new System.Drawing.Size(400, 46);
            this.panelRadioButtonsFlyingMeasure.TabIndex = 3;
            // 
            // radioButtonRising
            // 
            this.radioButtonRising.AutoSize = true;
            this.radioButtonRising.Location = new System.Drawing.Point(220, 25);
            this.radioButtonRising.Name = "radioButtonRising";
            this.radioButtonRising.Size = new System.Drawing.Size(108, 17);
            this.radioButtonRising.TabIndex = 0;
            this.radioButtonRising.TabStop = true;
            this.radioButtonRising.Text = "radioButtonRising";
            this.radioButtonRising.TranslationKey = null;
            this.radioButtonRising.UseVisualStyleBackColor = true;
            // 
            // checkBoxFlyingMeasure
            // 
            this.checkBoxFlyingMeasure.AutoSize = true;
            this.checkBoxFlyingMeasure.CheckedVarLink = null;
            this.checkBoxFlyingMeasure.Location = new System.Drawing.Point(0, 0);
            this.checkBoxFlyingMeasure.Name = "checkBoxFlyingMeasure";
            this.checkBoxFlyingMeasure.Size = new System.Drawing.Size(147, 19);
            this.checkBoxFlyingMeasure.TabIndex = 2;
            this.checkBoxFlyingMeasure.Text = "checkBoxFlyingMeasure";
            // 
            // radioButtonFalling
            // 
            this.radioButtonFalling.AutoSize = true;
            this.radioButtonFalling.Location = new System.Drawing.Point(21, 25);
            this.radioButtonFalling.Name = "radioButtonFalling";
            this.radioButtonFalling.Size = new System.Drawing.Size(109, 17);
            this.radioButtonFalling.TabIndex = 1;
            this.radioButtonFalling.TabStop = true;
            this.radioButtonFalling.Text = "radioButtonFalling";
            this.radioButtonFalling.TranslationKey = null;
            this.radioButtonFalling.UseVisualStyleBackColor = true;
            // 
            // panelEncoderSyncRadioButtons
            // 
            this.panelEncoderSyncRadioButtons.Controls.Add(this.radioButtonSynchronization);
            this.panelEncoderSyncRadioButtons.Controls.Add(this.checkBoxEncoderSyncMode);
            this.panelEncoderSyncRadioButtons.Controls.Add(this.radioButtonEncoderEmulation);
            this.panelEncoderSyncRadioButtons.Location = new System.Drawing.Point(6, 19);
            this.panelEncoderSyncRadioButtons.Name = "panelEncoderSyncRadioButtons";
            this.panelEncoderSyncRadioButtons.Size = new System.Drawing.Size(400, 47);
            this.panelEncoderSyncRadioButtons.TabIndex = 1;
            // 
            // radioButtonSynchronization
            // 
            this.radioButtonSynchronization.AutoSize = true;
            this.radioButtonSynchronization.Location = new System.Drawing.Point(220, 25);
            this.radioButtonSynchronization.Name = "radioButtonSynchronization";
            this.radioButtonSynchronization.Size = new System.Drawing.Size(154, 17);
            this.radioButtonSynchronization.TabIndex = 0;
            this.radioButtonSynchronization.TabStop = true;
            this.radioButtonSynchronization.Text = "radioButtonSynchronization";
            this.radioButtonSynchronization.TranslationKey = null;
            this.radioButtonSynchronization.UseVisualStyleBackColor = true;
            // 
            // checkBoxEncoderSyncMode
            // 
            this.checkBoxEncoderSyncMode.AutoSize = true;
            this.checkBoxEncoderSyncMode.CheckedVarLink = null;
            this.checkBoxEncoderSyncMode.Location = new System.Drawing.Point(2, 0);
            this.checkBoxEncoderSyncMode.Name = "checkBoxEncoderSyncMode";
            this.checkBoxEncoderSyncMode.Size = new System.Drawing.Size(168, 19);
            this.checkBoxEncoderSyncMode.TabIndex = 0;
            this.checkBoxEncoderSyncMode.Text = "checkBoxEncoderSyncMode";
            // 
            // radioButtonEncoderEmulation
            // 
            this.radioButtonEncoderEmulation.AutoSize = true;
            this.radioButtonEncoderEmulation.Location = new System.Drawing.Point(21, 25);
            this.radioButtonEncoderEmulation.Name = "radioButtonEncoderEmulation";
            this.radioButtonEncoderEmulation.Size = new System.Drawing.Size(165, 17);
            this.radioButtonEncoderEmulation.TabIndex = 1;
            this.radioButtonEncoderEmulation.TabStop = true;
            this.radioButtonEncoderEmulation.Text = "radioButtonEncoderEmulation";
            this.radioButtonEncoderEmulation.TranslationKey = null;
            this.radioButtonEncoderEmulation.UseVisualStyleBackColor = true;
            // 
            // OperationModePanel
            // 
            this.Controls.Add(this.groupBoxFunctionsGroup);
            this.Controls.Add(this.groupBoxModeGroup);
            this.Controls.Add(this.valuePanelAxisType);
            this.Controls.Add(this.comboPanelControlInterface);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "OperationModePanel";
            this.Size = new System.Drawing.Size(1424, 705);
            this.groupBoxModeGroup.ResumeLayout(false);
            this.groupBoxFunctionsGroup.ResumeLayout(false);
            this.panelRadioButtonsFlyingMeasure.ResumeLayout(false);
            this.panelRadioButtonsFlyingMeasure.PerformLayout();
            this.panelEncoderSyncRadioButtons.ResumeLayout(false);
            this.panelEncoderSyncRadioButtons.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
