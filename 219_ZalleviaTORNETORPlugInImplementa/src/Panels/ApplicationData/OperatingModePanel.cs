/*
 * Edits which drive operating modes and functions are used, which control interface is selected
 * and how modulo positioning is set up for the configured axis. InitSP ties each mode checkbox's
 * enabled state to an Enabled parameter and subscribes to parameter and language changes, then
 * runs the update methods once. CleanupSP removes the same subscriptions. The checkboxes and combo
 * panels are bound by full parameter name to Used flags and operation values. CommunicationAdapter
 * builds a new list of synchronisation units on every read, and IsValid combines the
 * control-interface check, the operation-mode data and, when a rotating axis mode is active, the
 * range limits. OnSelection and OnDeselection add and remove an asynchronous handler for the
 * linear-axis flag; that handler switches the torque checkbox between torque and force wording on
 * the UI thread.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;

using CheckBox = Zallevia.EditorSDK.Forms.CheckBox;
using GroupBox = Zallevia.EditorSDK.Forms.GroupBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.ApplicationData
{
    /// <summary>
    /// Verwaltet die im CMMP-AS unterstuetzten Operationsmodi.
    /// </summary>
    internal class OperatingModePanel : CmmpAsMainPage
    {
        #region Members

        /// <summary>
        /// Shows an error icon on the control interface combo when IsValidControlInterface fails.
        /// It is created in the constructor and not added to the designer container, so Dispose
        /// releases it separately.
        /// </summary>
        private readonly ErrorProvider errorProvider;

        #endregion Members
        #region Controls

        /// <summary>
        /// Designer-created controls. Each mode checkbox gets CheckedVar bound to a Used flag in
        /// SetupDataBinding, and EnabledVar bound to the matching Enabled flag in InitSP.
        /// </summary>
        private ValuePanel valuePanelAxisType;
        private CheckBox checkBoxHomingMode;
        private CheckBox checkBoxProfileVelocityMode;
        private CheckBox checkBoxProfileTorqueMode;
        private CheckBox checkBoxEncoderSyncMode;
        private GroupBox groupBoxModeGroup;
        private ComboPanel comboPanelControlInterface;
        private CheckBox checkBoxProfilePositionMode;
        private CheckBox checkBoxInterpolatedPositionMode;
        private CheckBox checkBoxFlyingMeasure;
        private GroupBox groupBoxFunctionGroup;
        private CheckBox checkBoxSecondEncoderPresent;
        private CheckBox checkBoxX11EncoderEmulation;
        private CheckBox checkBoxFlyingSaw;
        private CheckBox checkBoxCamFunction;
        private CheckBox checkBoxRecordSequences;
        private CheckBox checkBoxPositionTrigger;
        private CheckBox checkBoxAnalogPositioning;

        #endregion Controls

        #region Modulo Controls

        /// <summary>
        /// The group box is enabled or disabled by UpdateModuloControls. The two range-limit panels
        /// are deactivated whenever the rotating axis mode is Inactive.
        /// </summary>
        private GroupBox groupBoxModuloPositioning;
        private ValuePanel valuePanelRangeLimitNegative;
        private ValuePanel valuePanelRangeLimitPositive;
        private ComboPanel comboPanelRotatingAxisMode;

        #endregion Modulo Controls

        #region CTROR, DTROR

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public OperatingModePanel()
        {
            // Init host component
            InitializeComponent();
            // The combo filter below is set after InitializeComponent because the designer code
            // assigns null to ComboBoxFilter. IsValidControlInterface later calls EnumEntryVisible
            // on this filter, so it must be non-null by then.
            errorProvider = new ErrorProvider();

            // Set custom combo box filters
            comboPanelControlInterface.ComboBoxFilter = new ControlInterfaceFilter();
        }

        #endregion CTROR, DTROR

        #region Event Handlers

        /// <summary>
        /// Runs base.InitSP first, then reads CamFunction.Enabled from the service provider before
        /// the checkboxes are tied to the Enabled flags. Every handler added here has a matching
        /// removal in CleanupSP, so any new subscription must be added in both places. The update
        /// calls at the end bring the controls into line with the current values, because the
        /// handlers only react to later changes.
        /// </summary>
        protected override void InitSP()
        {
            // Delegate call
            base.InitSP();

            // Init SP specific things
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Enabled.Value = ServiceProvider.GetCamEnabled();

            // Init visibility
            checkBoxProfilePositionMode.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Enabled.FullName;
            checkBoxHomingMode.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.HomingMode.Enabled.FullName;
            checkBoxInterpolatedPositionMode.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.InterpolatedPositionMode.Enabled.FullName;
            checkBoxProfileVelocityMode.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Enabled.FullName;
            checkBoxProfileTorqueMode.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Enabled.FullName;
            checkBoxRecordSequences.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CourseProgram.Enabled.FullName;
            checkBoxEncoderSyncMode.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Enabled.FullName;
            checkBoxX11EncoderEmulation.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.EncoderEmulation.Enabled.FullName;
            checkBoxFlyingSaw.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingSaw.Enabled.FullName;
            checkBoxFlyingMeasure.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingMeasure.Enabled.FullName;
            checkBoxSecondEncoderPresent.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.SecondEncoderPresent.Enabled.FullName;
            checkBoxCamFunction.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Enabled.FullName;
            checkBoxPositionTrigger.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.PositionTrigger.Enabled.FullName;
            checkBoxAnalogPositioning.EnabledVar = Params.CmmpAs.ApplicationData.Operation.OperationModeData.AnalogPositioning.Enabled.FullName;

            //
            // Add event handler
            //
            Params.CmmpAs.Configuration.OptionSlot2.ValueChanged += OptionSlot2_ValueChanged;
            // OptionSlot2 and the offline status together decide in UpdateControls whether the
            // control interface combo can be edited.
            Params.Drives.Device.Status.Offline.ValueChanged += Offline_ValueChanged;
            // The rotating axis mode, axis id, unlimited flag and cam-function usage all trigger
            // UpdateModuloControls, which recomputes whether modulo positioning is allowed.
            Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RotatingAxisMode.ValueChanged += RotatingAxisMode_ValueChanged;
            Params.CmmpAs.Configuration.Axis.Id.ValueChanged += AxisId_ValueChanged;
            Params.CmmpAs.Configuration.Axis.IsUnlimited.ValueChanged += IsUnlimited_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.ValueChanged += CamFunctionUsed_ValueChanged;

            // When FlyingMeasure.Enabled changes, UpdateFlyingMeasureUsed copies it into
            // FlyingMeasure.Used.
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingMeasure.Enabled.ValueChanged += Enabled_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged += ControlInterface_ValueChanged;
            // SetError stores the message already translated, so a language change must set the
            // error text again to show it in the new language.
            ServiceProvider.TransTable.LanguageChanged += TransTable_LanguageChanged;
            // Sets FlyingMeasure.Used from its Enabled flag once at startup, because the handler
            // above only covers later changes.
            UpdateFlyingMeasureUsed();

            // Initial pass for combo enablement, modulo state and the control-interface error
            // icon. Each of these is also refreshed by the handlers above.
            UpdateControls();
            UpdateModuloControls();
            UpdateControlInterfaceErrorProvider();
        }

        /// <summary>
        /// Unsubscribes the same set of handlers InitSP added, before base.CleanupSP runs. The
        /// asynchronous IsLinear handler is not part of this set; it is added in OnSelection and
        /// removed in OnDeselection.
        /// </summary>
        protected override void CleanupSP()
        {
            //
            // Remove event handler
            //
            Params.CmmpAs.Configuration.OptionSlot2.ValueChanged -= OptionSlot2_ValueChanged;
            Params.Drives.Device.Status.Offline.ValueChanged -= Offline_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RotatingAxisMode.ValueChanged -= RotatingAxisMode_ValueChanged;
            Params.CmmpAs.Configuration.Axis.Id.ValueChanged -= AxisId_ValueChanged;
            Params.CmmpAs.Configuration.Axis.IsUnlimited.ValueChanged -= IsUnlimited_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.ValueChanged -= CamFunctionUsed_ValueChanged;

            Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingMeasure.Enabled.ValueChanged -= Enabled_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -= ControlInterface_ValueChanged;
            ServiceProvider.TransTable.LanguageChanged -= TransTable_LanguageChanged;

            // Delegate call
            base.CleanupSP();
        }

        #endregion Event Handlers

        #region Method Overrides

        /// <summary>
        /// Binds each control to a parameter through the parameter's FullName string. Checkboxes
        /// read and write the Used flags, the axis-type panel shows the axis description, and the
        /// modulo panels hold the rotating axis mode and the two range limits.
        /// </summary>
        protected override void SetupDataBinding()
        {
            //
            // Adjust data binding
            //
            valuePanelAxisType.ValueVar                         = Params.CmmpAs.Configuration.Axis.Description.FullName;
            checkBoxHomingMode.CheckedVar                       = Params.CmmpAs.ApplicationData.Operation.OperationModeData.HomingMode.Used.FullName;
            checkBoxProfileVelocityMode.CheckedVar              = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.FullName;
            checkBoxProfileTorqueMode.CheckedVar                = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.FullName;
            checkBoxEncoderSyncMode.CheckedVar                  = Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.FullName;
            comboPanelControlInterface.ValueVar                 = Params.CmmpAs.ApplicationData.Operation.ControlInterface.FullName;
            checkBoxProfilePositionMode.CheckedVar              = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.FullName;
            checkBoxInterpolatedPositionMode.CheckedVar         = Params.CmmpAs.ApplicationData.Operation.OperationModeData.InterpolatedPositionMode.Used.FullName;
            checkBoxFlyingMeasure.CheckedVar                    = Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.FullName;
            checkBoxSecondEncoderPresent.CheckedVar             = Params.CmmpAs.ApplicationData.Operation.OperationModeData.SecondEncoderPresent.Used.FullName;
            checkBoxX11EncoderEmulation.CheckedVar              = Params.CmmpAs.ApplicationData.Operation.OperationModeData.EncoderEmulation.Used.FullName;
            checkBoxFlyingSaw.CheckedVar                        = Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingSaw.Used.FullName;
            checkBoxCamFunction.CheckedVar                      = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.FullName;
            checkBoxRecordSequences.CheckedVar                  = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CourseProgram.Used.FullName;
            checkBoxPositionTrigger.CheckedVar                 = Params.CmmpAs.ApplicationData.Operation.OperationModeData.PositionTrigger.Used.FullName;
            checkBoxAnalogPositioning.CheckedVar                = Params.CmmpAs.ApplicationData.Operation.OperationModeData.AnalogPositioning.Used.FullName;

            // Modulo Controls
            comboPanelRotatingAxisMode.ValueVar                 = Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RotatingAxisMode.FullName;
            valuePanelRangeLimitPositive.ValueVar               = Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RangeLimitPositive.FullName;
            valuePanelRangeLimitNegative.ValueVar               = Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RangeLimitNegative.FullName;
        }

        /// <summary>
        /// Points the page at a help file named after its runtime type and uses each control's
        /// translation key as its help bookmark. The bookmarks copy whatever keys the controls hold
        /// at call time, so they are only meaningful once SetupTranslations has assigned them.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            // GetType returns the runtime type, so a derived page would get a help file named
            // after itself rather than OperatingModePanel.
            HelpInfo.HelpFile = GetType().Name;
            valuePanelAxisType.HelpInfo.Bookmark                = valuePanelAxisType.LabelTranslationKey;
            checkBoxHomingMode.HelpInfo.Bookmark                = checkBoxHomingMode.TranslationKey;
            checkBoxProfileVelocityMode.HelpInfo.Bookmark       = checkBoxProfileVelocityMode.TranslationKey;
            checkBoxProfileTorqueMode.HelpInfo.Bookmark         = checkBoxProfileTorqueMode.TranslationKey;
            checkBoxEncoderSyncMode.HelpInfo.Bookmark           = checkBoxEncoderSyncMode.TranslationKey;
            comboPanelControlInterface.HelpInfo.Bookmark        = comboPanelControlInterface.LabelTranslationKey;
            checkBoxProfilePositionMode.HelpInfo.Bookmark       = checkBoxProfilePositionMode.TranslationKey;
            checkBoxInterpolatedPositionMode.HelpInfo.Bookmark  = checkBoxInterpolatedPositionMode.TranslationKey;
            checkBoxFlyingMeasure.HelpInfo.Bookmark             = checkBoxFlyingMeasure.TranslationKey;
            checkBoxSecondEncoderPresent.HelpInfo.Bookmark      = checkBoxSecondEncoderPresent.TranslationKey;
            checkBoxX11EncoderEmulation.HelpInfo.Bookmark       = checkBoxX11EncoderEmulation.TranslationKey;
            checkBoxFlyingSaw.HelpInfo.Bookmark                 = checkBoxFlyingSaw.TranslationKey;
            checkBoxCamFunction.HelpInfo.Bookmark               = checkBoxCamFunction.TranslationKey;
            checkBoxRecordSequences.HelpInfo.Bookmark           = checkBoxRecordSequences.TranslationKey;
            checkBoxPositionTrigger.HelpInfo.Bookmark          = checkBoxPositionTrigger.TranslationKey;
			checkBoxAnalogPositioning.HelpInfo.Bookmark          = checkBoxAnalogPositioning.TranslationKey;

            // Modulo Controls
            comboPanelRotatingAxisMode.HelpInfo.Bookmark        = comboPanelRotatingAxisMode.LabelTranslationKey;
            valuePanelRangeLimitPositive.HelpInfo.Bookmark      = valuePanelRangeLimitPositive.LabelTranslationKey;
            valuePanelRangeLimitNegative.HelpInfo.Bookmark      = valuePanelRangeLimitNegative.LabelTranslationKey;
        }

        /// <summary>
        /// Assigns the translation key for each label, checkbox and group box. The profile torque
        /// checkbox key set here is overwritten by UpdateProfileTorqueMode with the force wording
        /// when the axis is linear.
        /// </summary>
        protected override void SetupTranslations()
        {
            //
            // Adjust translations
            //
            valuePanelAxisType.LabelTranslationKey              = Translations.ApplicationDataAxisType.ID;
            checkBoxHomingMode.TranslationKey                   = Translations.ApplicationDataHomingMode.ID;
            checkBoxProfileVelocityMode.TranslationKey          = Translations.ApplicationDataProfileVelocityMode.ID;
            checkBoxProfileTorqueMode.TranslationKey            = Translations.ApplicationDataProfileTorqueMode.ID;
            checkBoxEncoderSyncMode.TranslationKey              = Translations.ApplicationDataEncoderSyncMode.ID;
            groupBoxModeGroup.TranslationKey                    = Translations.ApplicationDataUsedOperatingModesGroup.ID;
            comboPanelControlInterface.LabelTranslationKey      = Translations.ApplicationDataControlInterface.ID;
            checkBoxProfilePositionMode.TranslationKey          = Translations.ApplicationDataProfilePositionMode.ID;
            checkBoxInterpolatedPositionMode.TranslationKey     = Translations.ApplicationDataInterpolatedPositionMode.ID;
            checkBoxFlyingMeasure.TranslationKey                = Translations.ApplicationDataFlyingMeasure.ID;
            groupBoxFunctionGroup.TranslationKey                = Translations.ApplicationDataUsedFunctionsGroup.ID;
            checkBoxSecondEncoderPresent.TranslationKey         = Translations.ApplicationDataSecondEncoder.ID;
            checkBoxX11EncoderEmulation.TranslationKey          = Translations.ApplicationDataEncoderEmulation.ID;
            checkBoxFlyingSaw.TranslationKey                    = Translations.ApplicationDataFlyingSaw.ID;
            checkBoxCamFunction.TranslationKey                  = Translations.ApplicationDataCAMFunction.ID;
            checkBoxRecordSequences.TranslationKey              = Translations.ApplicationDataRecordSequences.ID;
            checkBoxPositionTrigger.TranslationKey              = Translations.ApplicationDataPositionTrigger.ID;
            checkBoxAnalogPositioning.TranslationKey            = Translations.ApplicationDataAnalogPositioning.ID;

            // Modulo Controls
            comboPanelRotatingAxisMode.LabelTranslationKey      = Translations.ApplicationDataRotatingAxisMode.ID;
            valuePanelRangeLimitPositive.LabelTranslationKey    = Translations.ApplicationDataRangeLimitPositive.ID;
            valuePanelRangeLimitNegative.LabelTranslationKey    = Translations.ApplicationDataRangeLimitNegative.ID;
            groupBoxModuloPositioning.TranslationKey            = Translations.ApplicationDataModuloPositioning.ID;
        }

        /// <summary>
        /// Sets the unit type of both range-limit panels to Position, so their values appear in
        /// position units.
        /// </summary>
        protected override void SetupHelp()
        {
            // range limits
            valuePanelRangeLimitPositive.UnitType = "Position";
            valuePanelRangeLimitNegative.UnitType = "Position";
        }

        #endregion Method Overrides

        #region Properties

        /// <summary>
        /// Gets the CommunicationAdapter.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            // Builds a new list on every read. A read-only unit is added for each mode checkbox
            // whose Enabled flag is currently true, in the order of the checks below. Example:
            // only profile position and homing enabled, motor not Elgl, rotating mode Inactive
            // gives three units: two read-only checkboxes and the writable rotating-axis combo.
            get
            {
                // Setup Synchronization Units
                ArrayList synchUnits = new ArrayList();

                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxProfilePositionMode));
                }

                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.HomingMode.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxHomingMode));
                }

                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.InterpolatedPositionMode.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxInterpolatedPositionMode));
                }

                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxProfileVelocityMode));
                }

                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxProfileTorqueMode));
                }

                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.CourseProgram.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxRecordSequences));
                }

                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxEncoderSyncMode));
                }

                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.EncoderEmulation.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxX11EncoderEmulation));
                }

                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingSaw.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxFlyingSaw));
                }

                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingMeasure.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxFlyingMeasure));
                }

                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.SecondEncoderPresent.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxSecondEncoderPresent));
                }

                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxCamFunction));
                }

				if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.PositionTrigger.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxPositionTrigger));
                }
                if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.AnalogPositioning.Enabled.Value)
                {
                    synchUnits.Add(new SynchronisationUnitReadOnly(checkBoxAnalogPositioning));
                }
                // When the motor is marked Elgl, none of the modulo controls are synchronised.
                // Otherwise the rotating axis mode is always synchronised as a writable unit.
                if (!Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value)
                {
                    // Modulo Controls
                    synchUnits.Add(new SynchronisationUnit(comboPanelRotatingAxisMode));
                    // The range limits are only transferred while a rotating mode is active.
                    // IsValid applies the same condition when checking these limits.
                    if (Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RotatingAxisMode.Value != CMMPASVarsT.RotatingAxisModeEnum.Inactive)
                    {
                        synchUnits.Add(new SynchronisationUnit(valuePanelRangeLimitPositive));
                        synchUnits.Add(new SynchronisationUnit(valuePanelRangeLimitNegative));
                    }
                }

                // The adapter carries the tree-view key and the upload and download page names
                // together with the units. ArrayList.ToArray with a type throws
                // InvalidCastException if any element is not assignable to SynchronisationUnit.
                return new CommunicationAdapter(
                    Translations.TreeViewApplicationData.ID, new string[] { @"UploadPageApplicationDataOperation" }, new string[] { @"DownloadPageApplicationDataOperation" },
                    (SynchronisationUnit[])synchUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        #endregion

        #region CmmpAs Main Page Members

        /// <summary>
        /// Uses &amp;= instead of &amp;&amp; so that every check runs and the result is true only
        /// if all of them pass. The range limits count only when a rotating axis mode is selected.
        /// </summary>
        public override bool IsValid()
        {
            // Checkt das angeschlossene Control
            bool valid = IsValidControlInterface();

            // Checkt die Validitaet der ausgewaehlten OperationMode Parameter
            valid &= Params.CmmpAs.ApplicationData.Operation.OperationModeData.GetVar().Valid;

            // frame
            CMMPASVarsT.RotatingAxisModeEnum raMode = Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RotatingAxisMode.Value;
            // Example: mode Inactive with an invalid negative limit still returns true as long as
            // the control interface and the operation-mode data are valid.
            if (raMode != CMMPASVarsT.RotatingAxisModeEnum.Inactive)
            {
                valid &= Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RangeLimitNegative.Valid;
                valid &= Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RangeLimitPositive.Valid;
            }

            return valid;
        }

        /// <summary>
        /// Refreshes the torque or force wording on entry, then watches the linear flag while the
        /// page is shown. The error icon is recomputed in case the language or value changed while
        /// the page was hidden.
        /// </summary>
        public override void OnSelection()
        {
            // delegate call
            base.OnSelection();

            UpdateProfileTorqueMode();

            // AsyncValueChanged is handled through UpdateProfileTorqueMode, which moves work to
            // the UI thread when needed. This subscription must be balanced by the removal in
            // OnDeselection.
            Params.CmmpAs.Configuration.Axis.IsLinear.AsyncValueChanged += AxisLinear_ValueChanged;

            UpdateControlInterfaceErrorProvider();
        }

        /// <summary>
        /// Removes the asynchronous handler before the base deselection logic runs, then sets
        /// AskUser to true every time the page is left.
        /// </summary>
        public override void OnDeselection()
        {
            Params.CmmpAs.Configuration.Axis.IsLinear.AsyncValueChanged -= AxisLinear_ValueChanged;

            // Delegate call
            base.OnDeselection();

            Params.CmmpAs.Configuration.Plugin.AskUser.Value = true;
        }

        /// <summary>
        /// Raised through AsyncValueChanged. It relies on UpdateProfileTorqueMode to move the work
        /// onto the UI thread.
        /// </summary>
        private void AxisLinear_ValueChanged(object sender, EventArgs e)
        {
            UpdateProfileTorqueMode();
        }
        #endregion Event Handlers

        #region Methods
        #region Control Update Methods

        /// <summary>
        /// Alle Steuerelemente des aktuellen Panels aktualisieren.
        /// </summary>        
        private void UpdateControls()
        {
            // The combo is editable only when the device is offline and option slot 2 is not
            // EtherCAT. Online gives disabled; offline with EtherCAT gives disabled; offline with
            // any other option gives enabled.
            if (!Params.Drives.Device.Status.Offline.Value || Params.CmmpAs.Configuration.OptionSlot2.Value == CMMPASVarsT.ConfigurationOptionSlotEnum.EtherCAT)
            {
                comboPanelControlInterface.Enabled = false;
            }
            else
            {
                comboPanelControlInterface.Enabled = true;
            }
        }

        /// <summary>
        /// Can be called from a non-UI thread through the asynchronous linear-axis event.
        /// </summary>
        private void UpdateProfileTorqueMode()
        {
            // When called off the UI thread, the method queues itself on the parent form with
            // BeginInvoke and returns, so the key change happens later. Without a parent form it
            // runs directly on the calling thread.
            if (ParentForm != null && ParentForm.InvokeRequired)
            {
                ParentForm.BeginInvoke(new MethodInvoker(UpdateProfileTorqueMode));
                return;
            }
            // avoid designer errors
            if (ServiceProvider == null) return;

            // The guard above exits when there is no service provider. Otherwise a linear axis
            // gets the force wording and any other axis the torque wording, both on the same
            // checkbox and parameter.
            if (Params.CmmpAs.Configuration.Axis.IsLinear.Value)
            {
                checkBoxProfileTorqueMode.TranslationKey = Translations.ApplicationDataProfileForceMode.ID;
            }
            else
            {
                checkBoxProfileTorqueMode.TranslationKey = Translations.ApplicationDataProfileTorqueMode.ID;
            }
        }

        /// <summary>
        /// Option slot changes can switch the control interface combo between enabled and disabled.
        /// </summary>
        void OptionSlot2_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Going online or offline changes whether the control interface can be edited.
        /// </summary>
        void Offline_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        #endregion Control Update Methods

        #region Modulo Control Update Methods

        /// <summary>
        /// Steuerelemente für Modulo-Positionierung aktualisieren
        /// </summary>        
        private void UpdateModuloControls()
        {
            // logics
            bool linear = Params.CmmpAs.Configuration.Axis.IsLinear.Value;
            // The flags are read fresh on each call, so the result always matches the current axis
            // and cam settings.
            bool userDefined = Params.CmmpAs.Configuration.Axis.IsUserDefined.Value;
            bool unlimited = Params.CmmpAs.Configuration.Axis.IsUnlimited.Value;
            bool camused = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.Value;

            // enabled
            bool active = (!linear || userDefined) && (unlimited == true) && (!camused);
            groupBoxModuloPositioning.Enabled = active;
            // Forcing Inactive keeps the parameter consistent with the disabled group. As a
            // result, CommunicationAdapter leaves out the range limits and IsValid skips them.
            if (!active)
            {
                Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RotatingAxisMode.Value = CMMPASVarsT.RotatingAxisModeEnum.Inactive;
            }

            // deactivated
            CMMPASVarsT.RotatingAxisModeEnum mode = Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RotatingAxisMode.Value;
            valuePanelRangeLimitPositive.Deactivated = mode == CMMPASVarsT.RotatingAxisModeEnum.Inactive;
            valuePanelRangeLimitNegative.Deactivated = mode == CMMPASVarsT.RotatingAxisModeEnum.Inactive;
        }

        /// <summary>
        /// A mode change only affects whether the range-limit panels are deactivated, but the whole
        /// modulo check is rerun.
        /// </summary>
        void RotatingAxisMode_ValueChanged(object sender, EventArgs e)
        {
            UpdateModuloControls();
        }

        /// <summary>
        /// An axis id change can change the linear, user-defined and unlimited flags read by
        /// UpdateModuloControls.
        /// </summary>
        void AxisId_ValueChanged(object sender, EventArgs e)
        {
            UpdateModuloControls();
        }

        /// <summary>
        /// Turning off unlimited disables the modulo group and resets the rotating mode to
        /// Inactive.
        /// </summary>
        void IsUnlimited_ValueChanged(object sender, EventArgs e)
        {
            UpdateModuloControls();
        }

        /// <summary>
        /// Using the cam function disables the modulo group and resets the rotating mode to
        /// Inactive.
        /// </summary>
        void CamFunctionUsed_ValueChanged(object sender, EventArgs e)
        {
            UpdateModuloControls();
        }

        #endregion

        #region Additional Methods

        /// <summary>
        /// Paint event handler for paint ineffective text
        /// color of textbox if enabled is false
        /// </summary>
        /// <param name="sender">object which raised the event</param>
        /// <param name="e">PaintEventArgs for this event</param>
        private void checkBox_Paint(object sender, PaintEventArgs e)
        {
            // For a disabled checkbox, paints over the text area with the control background and
            // redraws the label in the normal ControlText colour, so disabled options do not look
            // greyed out. Enabled checkboxes are left untouched.
            CheckBox cb = sender as CheckBox;
            if (cb != null && !(cb.Enabled))
            {
                // The fill starts 18 pixels from the left so that the check glyph stays visible
                // and only the label area is cleared.
                Rectangle rec = new Rectangle(
                    cb.ClientRectangle.X + 18,
                    cb.ClientRectangle.Y,
                    cb.ClientRectangle.Width - 18,
                    cb.ClientRectangle.Height);

                e.Graphics.FillRectangle(SystemBrushes.Control, rec);

                int xout = cb.ClientRectangle.X + 16;
                // Centres the text vertically. Example: client height 24 and font height 13 give y
                // = 12 - 6 - 1 = 5, using integer division.
                int yout = cb.ClientRectangle.Y + cb.ClientRectangle.Height / 2 - cb.Font.Height / 2 - 1;
                Rectangle rectout = new Rectangle(xout, yout, e.ClipRectangle.Width - 16, cb.Font.Height);
                e.Graphics.DrawString(cb.Text, cb.Font, SystemBrushes.ControlText, rectout);
            }
        }
        #endregion Additional Methods
        #endregion Methods

        /// <summary>
        /// Subscribed to FlyingMeasure.Enabled in InitSP.
        /// </summary>
        void Enabled_ValueChanged(object sender, EventArgs e)
        {
            UpdateFlyingMeasureUsed();
        }

        #region Methods

        /// <summary>
        /// Makes the Used flag of flying measure follow its Enabled flag and keeps the checkbox
        /// disabled, so the user cannot change it. The paint handler still draws its text in the
        /// normal colour.
        /// </summary>
        private void UpdateFlyingMeasureUsed()
        {
            bool enabled = Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingMeasure.Enabled.Value;

            // Writes through the parameter, so the bound checkbox shows the new state.
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.Value = enabled;

            checkBoxFlyingMeasure.Enabled = false;
        }

        /// <summary>
        /// Returns true when the combo has no linked parameter or the configuration does not exist,
        /// so no error is shown in those cases. Otherwise the result is true only if the parameter
        /// is valid and its current entry passes the filter set in the constructor.
        /// </summary>
        private bool IsValidControlInterface()
        {
            // Pruefen, ob eine ControlInterface Parameter gesetzt wurde.
            if (null == comboPanelControlInterface.ValueVarLink || !Params.CmmpAs.Configuration.Exists.Value)
            {
                return true;
            }

            bool valid = comboPanelControlInterface.ValueVarLink.Valid;
            try
            {
                // Looks up the enum entry by the parameter's integer value, so the filter can
                // decide whether that entry is visible.
                ParaEnumEntry enumEntry = comboPanelControlInterface.ValueVarLink.EnumEntries.GetEnumEntry(comboPanelControlInterface.ValueVarLink.Value.IntValue);
                // Link nur, wenn ENTRY sichtbar ist
                valid &= comboPanelControlInterface.ComboBoxFilter.EnumEntryVisible(enumEntry);
            }
            catch (ParaException)
            {
                // Any ParaException from reading the value or looking up the entry counts as an
                // invalid selection.
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Recomputes validity on every call. It is run after init, on selection, on value changes
        /// and on language changes.
        /// </summary>
        private void UpdateControlInterfaceErrorProvider()
        {
            // Pruefung der Verlinkung
            if (!IsValidControlInterface())
            {
                // Uses the translated message text, so the text is fixed in the current language
                // until the next call.
                errorProvider.SetError(comboPanelControlInterface, Translations.InvalidSelection.TranslatedMsg);                
            }
            else
            {
                // ErrorProvider removes the icon when given an empty string.
                errorProvider.SetError(comboPanelControlInterface, string.Empty);
            }
        }

        /// <summary>
        /// A new control interface value can make the selection valid or invalid.
        /// </summary>
        void ControlInterface_ValueChanged(object sender, EventArgs e)
        {
            UpdateControlInterfaceErrorProvider();
        }

        /// <summary>
        /// Sets the error text again so it appears in the new language.
        /// </summary>
        void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            UpdateControlInterfaceErrorProvider();
        }

        #endregion Methods

        #region Dispose

        /// <summary>
        /// Managed resources are only released when disposing is true; base.Dispose runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The error provider is not part of the components container, so it needs its own
                // Dispose call.
                if (errorProvider != null)
                {
                    errorProvider.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion Dispose

        #region Designer Section

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelAxisType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxModeGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxProfileTorqueMode = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxProfileVelocityMode = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxInterpolatedPositionMode = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxHomingMode = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxProfilePositionMode = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxEncoderSyncMode = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxFlyingMeasure = new Zallevia.EditorSDK.Forms.CheckBox();
            this.comboPanelControlInterface = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxFunctionGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxAnalogPositioning = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxPositionTrigger  = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxFlyingSaw = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxCamFunction = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxRecordSequences = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxX11EncoderEmulation = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxSecondEncoderPresent = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxModuloPositioning = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelRangeLimitNegative = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelRangeLimitPositive = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.comboPanelRotatingAxisMode = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxModeGroup.SuspendLayout();
            this.groupBoxFunctionGroup.SuspendLayout();
            this.groupBoxModuloPositioning.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelAxisType
            // 
            this.valuePanelAxisType.AutoHeight = true;
            this.valuePanelAxisType.Command = null;
            this.valuePanelAxisType.Editable = false;
            this.valuePanelAxisType.LabelText = "valuePanelAxisType";
            this.valuePanelAxisType.LabelWidth = 144;
            this.valuePanelAxisType.LinkedVar = null;
            this.valuePanelAxisType.Location = new System.Drawing.Point( 16, 16 );
            this.valuePanelAxisType.MaxValue = 0D;
            this.valuePanelAxisType.MinValue = 0D;
            this.valuePanelAxisType.Name = "valuePanelAxisType";
            this.valuePanelAxisType.ShowUnit = false;
            this.valuePanelAxisType.Size = new System.Drawing.Size( 392, 20 );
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
            this.groupBoxModeGroup.Controls.Add( this.checkBoxProfileTorqueMode );
            this.groupBoxModeGroup.Controls.Add( this.checkBoxProfileVelocityMode );
            this.groupBoxModeGroup.Controls.Add( this.checkBoxInterpolatedPositionMode );
            this.groupBoxModeGroup.Controls.Add( this.checkBoxHomingMode );
            this.groupBoxModeGroup.Controls.Add( this.checkBoxProfilePositionMode );
            this.groupBoxModeGroup.Location = new System.Drawing.Point( 8, 64 );
            this.groupBoxModeGroup.Name = "groupBoxModeGroup";
            this.groupBoxModeGroup.Size = new System.Drawing.Size( 375, 154 );
            this.groupBoxModeGroup.TabIndex = 2;
            this.groupBoxModeGroup.TabStop = false;
            this.groupBoxModeGroup.TranslationKey = null;
            // 
            // checkBoxProfileTorqueMode
            // 
            this.checkBoxProfileTorqueMode.CheckedVarLink = null;
            this.checkBoxProfileTorqueMode.Location = new System.Drawing.Point( 8, 120 );
            this.checkBoxProfileTorqueMode.Name = "checkBoxProfileTorqueMode";
            this.checkBoxProfileTorqueMode.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxProfileTorqueMode.TabIndex = 4;
            this.checkBoxProfileTorqueMode.Text = "checkBoxProfileTorqueMode";
            this.checkBoxProfileTorqueMode.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // checkBoxProfileVelocityMode
            // 
            this.checkBoxProfileVelocityMode.CheckedVarLink = null;
            this.checkBoxProfileVelocityMode.Location = new System.Drawing.Point( 8, 96 );
            this.checkBoxProfileVelocityMode.Name = "checkBoxProfileVelocityMode";
            this.checkBoxProfileVelocityMode.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxProfileVelocityMode.TabIndex = 3;
            this.checkBoxProfileVelocityMode.Text = "checkBoxProfileVelocityMode";
            this.checkBoxProfileVelocityMode.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // checkBoxInterpolatedPositionMode
            // 
            this.checkBoxInterpolatedPositionMode.CheckedVarLink = null;
            this.checkBoxInterpolatedPositionMode.Location = new System.Drawing.Point( 8, 72 );
            this.checkBoxInterpolatedPositionMode.Name = "checkBoxInterpolatedPositionMode";
            this.checkBoxInterpolatedPositionMode.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxInterpolatedPositionMode.TabIndex = 2;
            this.checkBoxInterpolatedPositionMode.Text = "checkBoxInterpolatedPositionMode";
            this.checkBoxInterpolatedPositionMode.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // checkBoxHomingMode
            // 
            this.checkBoxHomingMode.CheckedVarLink = null;
            this.checkBoxHomingMode.Location = new System.Drawing.Point( 8, 48 );
            this.checkBoxHomingMode.Name = "checkBoxHomingMode";
            this.checkBoxHomingMode.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxHomingMode.TabIndex = 1;
            this.checkBoxHomingMode.Text = "checkBoxHomingMode";
            this.checkBoxHomingMode.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // checkBoxProfilePositionMode
            // 
            this.checkBoxProfilePositionMode.CheckedVarLink = null;
            this.checkBoxProfilePositionMode.Location = new System.Drawing.Point( 8, 24 );
            this.checkBoxProfilePositionMode.Name = "checkBoxProfilePositionMode";
            this.checkBoxProfilePositionMode.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxProfilePositionMode.TabIndex = 0;
            this.checkBoxProfilePositionMode.Text = "checkBoxProfilePositionMode";
            this.checkBoxProfilePositionMode.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // checkBoxEncoderSyncMode
            // 
            this.checkBoxEncoderSyncMode.CheckedVarLink = null;
            this.checkBoxEncoderSyncMode.Location = new System.Drawing.Point( 8, 72 );
            this.checkBoxEncoderSyncMode.Name = "checkBoxEncoderSyncMode";
            this.checkBoxEncoderSyncMode.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxEncoderSyncMode.TabIndex = 1;
            this.checkBoxEncoderSyncMode.Text = "checkBoxEncoderSyncMode";
            this.checkBoxEncoderSyncMode.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // checkBoxFlyingMeasure
            // 
            this.checkBoxFlyingMeasure.CheckedVarLink = null;
            this.checkBoxFlyingMeasure.Location = new System.Drawing.Point( 8, 144 );
            this.checkBoxFlyingMeasure.Name = "checkBoxFlyingMeasure";
            this.checkBoxFlyingMeasure.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxFlyingMeasure.TabIndex = 4;
            this.checkBoxFlyingMeasure.Text = "checkBoxFlyingMeasure";
            this.checkBoxFlyingMeasure.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // comboPanelControlInterface
            // 
            this.comboPanelControlInterface.ComboBoxFilter = null;
            this.comboPanelControlInterface.Command = null;
            this.comboPanelControlInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelControlInterface.LabelText = "comboPanelControlInterface";
            this.comboPanelControlInterface.LabelWidth = 144;
            this.comboPanelControlInterface.LinkedVar = null;
            this.comboPanelControlInterface.Location = new System.Drawing.Point( 16, 40 );
            this.comboPanelControlInterface.Name = "comboPanelControlInterface";
            this.comboPanelControlInterface.SelectedIndex = -1;
            this.comboPanelControlInterface.SelectedItem = null;
            this.comboPanelControlInterface.SelectedValue = null;
            this.comboPanelControlInterface.Size = new System.Drawing.Size( 408, 24 );
            this.comboPanelControlInterface.TabIndex = 1;
            // 
            // groupBoxFunctionGroup
            // 
            this.groupBoxFunctionGroup.ComponentsEnabled = true;
            this.groupBoxFunctionGroup.Controls.Add( this.checkBoxAnalogPositioning );
            this.groupBoxFunctionGroup.Controls.Add( this.checkBoxPositionTrigger );
            this.groupBoxFunctionGroup.Controls.Add( this.checkBoxFlyingSaw );
            this.groupBoxFunctionGroup.Controls.Add( this.checkBoxCamFunction );
            this.groupBoxFunctionGroup.Controls.Add( this.checkBoxRecordSequences );
            this.groupBoxFunctionGroup.Controls.Add( this.checkBoxX11EncoderEmulation );
            this.groupBoxFunctionGroup.Controls.Add( this.checkBoxSecondEncoderPresent );
            this.groupBoxFunctionGroup.Controls.Add( this.checkBoxFlyingMeasure );
            this.groupBoxFunctionGroup.Controls.Add( this.checkBoxEncoderSyncMode );
            this.groupBoxFunctionGroup.Location = new System.Drawing.Point( 389, 64 );
            this.groupBoxFunctionGroup.Name = "groupBoxFunctionGroup";
            this.groupBoxFunctionGroup.Size = new System.Drawing.Size( 264, 264 );
            this.groupBoxFunctionGroup.TabIndex = 3;
            this.groupBoxFunctionGroup.TabStop = false;
            this.groupBoxFunctionGroup.TranslationKey = null;
            // 
            // checkBoxAnalogPositioning
            // 
            this.checkBoxAnalogPositioning.CheckedVarLink = null;
            this.checkBoxAnalogPositioning.Location = new System.Drawing.Point( 8, 48 );
            this.checkBoxAnalogPositioning.Name = "checkBoxAnalogPositioning";
            this.checkBoxAnalogPositioning.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxAnalogPositioning.TabIndex = 8;
            this.checkBoxAnalogPositioning.Text = "checkBoxAnalogPositioning";
            this.checkBoxAnalogPositioning.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // checkBoxPositionTrigger
            // 
            this.checkBoxPositionTrigger.CheckedVarLink = null;
            this.checkBoxPositionTrigger.Location = new System.Drawing.Point( 8, 216 );
            this.checkBoxPositionTrigger.Name = "checkBoxPositionTrigger";
            this.checkBoxPositionTrigger.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxPositionTrigger.TabIndex = 7;
            this.checkBoxPositionTrigger.Text = "checkBoxPositionTrigger";
            this.checkBoxPositionTrigger.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // checkBoxFlyingSaw
            // 
            this.checkBoxFlyingSaw.CheckedVarLink = null;
            this.checkBoxFlyingSaw.Location = new System.Drawing.Point( 24, 96 );
            this.checkBoxFlyingSaw.Name = "checkBoxFlyingSaw";
            this.checkBoxFlyingSaw.Size = new System.Drawing.Size( 224, 24 );
            this.checkBoxFlyingSaw.TabIndex = 2;
            this.checkBoxFlyingSaw.Text = "checkBoxFlyingSaw";
            this.checkBoxFlyingSaw.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // checkBoxCamFunction
            // 
            this.checkBoxCamFunction.CheckedVarLink = null;
            this.checkBoxCamFunction.Location = new System.Drawing.Point( 8, 192 );
            this.checkBoxCamFunction.Name = "checkBoxCamFunction";
            this.checkBoxCamFunction.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxCamFunction.TabIndex = 6;
            this.checkBoxCamFunction.Text = "checkBoxCamFunction";
            this.checkBoxCamFunction.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // checkBoxRecordSequences
            // 
            this.checkBoxRecordSequences.CheckedVarLink = null;
            this.checkBoxRecordSequences.Location = new System.Drawing.Point( 8, 24 );
            this.checkBoxRecordSequences.Name = "checkBoxRecordSequences";
            this.checkBoxRecordSequences.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxRecordSequences.TabIndex = 0;
            this.checkBoxRecordSequences.Text = "checkBoxRecordSequences";
            this.checkBoxRecordSequences.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // checkBoxX11EncoderEmulation
            // 
            this.checkBoxX11EncoderEmulation.CheckedVarLink = null;
            this.checkBoxX11EncoderEmulation.Location = new System.Drawing.Point( 8, 120 );
            this.checkBoxX11EncoderEmulation.Name = "checkBoxX11EncoderEmulation";
            this.checkBoxX11EncoderEmulation.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxX11EncoderEmulation.TabIndex = 3;
            this.checkBoxX11EncoderEmulation.Text = "checkBoxX11EncoderEmulation";
            this.checkBoxX11EncoderEmulation.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // checkBoxSecondEncoderPresent
            // 
            this.checkBoxSecondEncoderPresent.CheckedVarLink = null;
            this.checkBoxSecondEncoderPresent.Location = new System.Drawing.Point( 8, 168 );
            this.checkBoxSecondEncoderPresent.Name = "checkBoxSecondEncoderPresent";
            this.checkBoxSecondEncoderPresent.Size = new System.Drawing.Size( 248, 24 );
            this.checkBoxSecondEncoderPresent.TabIndex = 5;
            this.checkBoxSecondEncoderPresent.Text = "checkBoxSecondEncoderPresent";
            this.checkBoxSecondEncoderPresent.Paint += new System.Windows.Forms.PaintEventHandler( this.checkBox_Paint );
            // 
            // groupBoxModuloPositioning
            // 
            this.groupBoxModuloPositioning.ComponentsEnabled = true;
            this.groupBoxModuloPositioning.Controls.Add( this.valuePanelRangeLimitNegative );
            this.groupBoxModuloPositioning.Controls.Add( this.valuePanelRangeLimitPositive );
            this.groupBoxModuloPositioning.Controls.Add( this.comboPanelRotatingAxisMode );
            this.groupBoxModuloPositioning.Location = new System.Drawing.Point( 8, 224 );
            this.groupBoxModuloPositioning.Name = "groupBoxModuloPositioning";
            this.groupBoxModuloPositioning.Size = new System.Drawing.Size( 375, 104 );
            this.groupBoxModuloPositioning.TabIndex = 4;
            this.groupBoxModuloPositioning.TabStop = false;
            this.groupBoxModuloPositioning.Text = "groupBoxModuloPositioning";
            this.groupBoxModuloPositioning.TranslationKey = null;
            // 
            // valuePanelRangeLimitNegative
            // 
            this.valuePanelRangeLimitNegative.Command = null;
            this.valuePanelRangeLimitNegative.LabelText = "valuePanelRangeLimitNegative";
            this.valuePanelRangeLimitNegative.LabelWidth = 144;
            this.valuePanelRangeLimitNegative.LinkedVar = null;
            this.valuePanelRangeLimitNegative.Location = new System.Drawing.Point( 8, 72 );
            this.valuePanelRangeLimitNegative.MaxValue = 0D;
            this.valuePanelRangeLimitNegative.MinValue = 0D;
            this.valuePanelRangeLimitNegative.Name = "valuePanelRangeLimitNegative";
            this.valuePanelRangeLimitNegative.Size = new System.Drawing.Size( 248, 24 );
            this.valuePanelRangeLimitNegative.TabIndex = 2;
            this.valuePanelRangeLimitNegative.UnitWidth = 40;
            this.valuePanelRangeLimitNegative.ValueText = "";
            // 
            // valuePanelRangeLimitPositive
            // 
            this.valuePanelRangeLimitPositive.Command = null;
            this.valuePanelRangeLimitPositive.LabelText = "valuePanelRangeLimitPositive";
            this.valuePanelRangeLimitPositive.LabelWidth = 144;
            this.valuePanelRangeLimitPositive.LinkedVar = null;
            this.valuePanelRangeLimitPositive.Location = new System.Drawing.Point( 8, 48 );
            this.valuePanelRangeLimitPositive.MaxValue = 0D;
            this.valuePanelRangeLimitPositive.MinValue = 0D;
            this.valuePanelRangeLimitPositive.Name = "valuePanelRangeLimitPositive";
            this.valuePanelRangeLimitPositive.Size = new System.Drawing.Size( 248, 24 );
            this.valuePanelRangeLimitPositive.TabIndex = 1;
            this.valuePanelRangeLimitPositive.UnitWidth = 40;
            this.valuePanelRangeLimitPositive.ValueText = "";
            // 
            // comboPanelRotatingAxisMode
            // 
            this.comboPanelRotatingAxisMode.ComboBoxFilter = null;
            this.comboPanelRotatingAxisMode.Command = null;
            this.comboPanelRotatingAxisMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelRotatingAxisMode.LabelText = "comboPanelRotatingAxisMode";
            this.comboPanelRotatingAxisMode.LabelWidth = 144;
            this.comboPanelRotatingAxisMode.LinkedVar = null;
            this.comboPanelRotatingAxisMode.Location = new System.Drawing.Point( 8, 24 );
            this.comboPanelRotatingAxisMode.Name = "comboPanelRotatingAxisMode";
            this.comboPanelRotatingAxisMode.SelectedIndex = -1;
            this.comboPanelRotatingAxisMode.SelectedItem = null;
            this.comboPanelRotatingAxisMode.SelectedValue = null;
            this.comboPanelRotatingAxisMode.Size = new System.Drawing.Size( 361, 24 );
            this.comboPanelRotatingAxisMode.TabIndex = 0;
            // 
            // OperatingModePanel
            // 
            this.Controls.Add( this.groupBoxModuloPositioning );
            this.Controls.Add( this.groupBoxFunctionGroup );
            this.Controls.Add( this.groupBoxModeGroup );
            this.Controls.Add( this.comboPanelControlInterface );
            this.Controls.Add( this.valuePanelAxisType );
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "OperatingModePanel";
            this.Size = new System.Drawing.Size( 934, 859 );
            this.groupBoxModeGroup.ResumeLayout( false );
            this.groupBoxFunctionGroup.ResumeLayout( false );
            this.groupBoxModuloPositioning.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion Designer Section
    }
}
