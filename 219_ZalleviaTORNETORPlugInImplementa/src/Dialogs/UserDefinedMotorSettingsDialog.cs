/*
 * Edits one user-defined motor in a modal dialog. Its controls are bound by variable name to a
 * temporary runtime parameter set, which InitSP fills from the CmmpAs configuration and which OK
 * writes back, together with a few values copied into the motor parameter list. Buttons save that
 * set as an XML motor file, load a file into it, reset it to defaults or open the motor list; the
 * Load button is enabled by whether the motor folder yields any entry. ValueChanged handlers on
 * the encoder type, temperature monitoring and nominal voltage variables reset dependent defaults
 * and re-run the Update methods that show, hide, enable and relabel controls. Converters translate
 * torque, speed, inertia and encoder supply between the displayed measuring system and the values
 * stored in the motor file.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.UserDefinedMotorManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using System;
using System.Collections;
using System.Windows.Forms;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using UserDefinedMotor = Zallevia.TORNETOR.PlugInBase.Drives.UserDefinedMotorManagement.UserDefinedMotor;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    /// <summary> Dialog to configure specifications and the measuring system of the motor.
    /// </summary>
    public class UserDefinedMotorSettingsDialog : BaseDialog
    {
        /// <summary>
        /// Cancel, OK and Help sit below the tab control; their Click handlers are wired in
        /// InitializeComponent, and OK and Cancel also carry a DialogResult set in the designer.
        /// </summary>
        private EditorSDK.Forms.Button buttonCancel;
        private EditorSDK.Forms.Button buttonOk;
        private EditorSDK.Forms.Button buttonHelp;

        /// <summary>
        /// The tab control holds three pages: specification, measuring system and temperature
        /// monitoring. The constructor replaces each designer title with a translated text and
        /// opens the specification page first.
        /// </summary>
        private EditorSDK.Forms.TabControl tabControlUserDefinedMotor;
        private Crownwood.DotNetMagic.Controls.TabPage tabPageSpecification;
        private Crownwood.DotNetMagic.Controls.TabPage tabPageMeasuringSystem;

        /// <summary>
        /// Value panels of the specification page. The constructor links each one by full variable
        /// name to the temporary parameter set, either to a DisplayValue sub-variable or to the
        /// plain variable, and gives it a unit type and a help bookmark.
        /// </summary>
        private EditorSDK.Forms.ValuePanel vPMaximumTorque;
        private EditorSDK.Forms.ValuePanel vPPolePairs;
        private EditorSDK.Forms.ValuePanel vPRotorMomentOfInertia;
        private EditorSDK.Forms.ValuePanel vPMotorInductance;
        private EditorSDK.Forms.ValuePanel vPMotorResistance;
        private EditorSDK.Forms.ValuePanel vPTorqueConstant;
        private EditorSDK.Forms.ValuePanel vPSpeedLimit;
        private EditorSDK.Forms.ValuePanel vPRatedCurrent;
        private EditorSDK.Forms.ValuePanel vPMaximumCurrent;
        /// <summary>
        /// Save, Load and New work on the temporary parameter set and the motor file folder; their
        /// Click handlers are further down.
        /// </summary>
        private EditorSDK.Forms.Button buttonSave;
        private EditorSDK.Forms.Button buttonLoad;
        private EditorSDK.Forms.Button buttonNew;

        /// <summary>
        /// Bound to MotorName; the same value, trimmed, becomes the file name when the motor is
        /// saved.
        /// </summary>
        private EditorSDK.Forms.ValuePanel vPMotorName;

        /// <summary>
        /// Reads the motor folder for UpdateUserDefinedMotorList; one instance serves for the
        /// dialog's whole lifetime.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.UserDefinedMotorManagement.UserDefinedMotorDocumentManager userDefinedMotorDocumentManager = new UserDefinedMotorDocumentManager();
        /// <summary>
        /// Result of the last folder read. It starts empty, so Count is 0 until
        /// UpdateUserDefinedMotorList replaces it, and only its Count is used, to enable the Load
        /// button.
        /// </summary>
        private Hashtable userDefinedMotorList = new Hashtable();

        /// <summary>
        /// Shortcut to the temporary runtime parameter set that the controls are bound to; the long
        /// Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters path written
        /// out elsewhere in this class names the same set.
        /// </summary>
        private Constants.Types.TypeUserDefinedMotorParameters UserDefinedMotorParameters { get { return Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters; } }
        /// <summary>
        /// Target of Save and result of Load; only the V10 document format is held here.
        /// </summary>
        private UserDefinedMotorDocumentV10 _userDefinedMotorDocument;
        private UserDefinedMotorDocumentV10 UserDefinedMotorDocument
        {
            get
            {
                // Created on first read with a motor whose name is empty, so callers never get
                // null from this property.
                if (_userDefinedMotorDocument == null)
                {
                    _userDefinedMotorDocument = new UserDefinedMotorDocumentV10();
                    // The field is assigned on the line above, so this nested read of the property
                    // returns the new document instead of entering the null branch again.
                    this.UserDefinedMotorDocument.UserDefinedMotor = new UserDefinedMotor(string.Empty);
                }
                return _userDefinedMotorDocument;
            }
            // Load replaces the document with the one chosen in the selection dialog; Save reuses
            // the existing one and overwrites its motor and path.
            set { _userDefinedMotorDocument = value; }
        }

        /// <summary>
        /// Encoder type combo. Its variable is hooked in InitSP to EncoderTypeChanged, which resets
        /// the measuring-system defaults and redraws the measuring-system tab.
        /// </summary>
        private EditorSDK.Forms.ComboPanel comboPanelEncoderType;
        /// <summary>
        /// Read-only panel (Editable is false in the designer) whose text UpdateInputPanel picks
        /// from the encoder type and also writes into the Input parameter.
        /// </summary>
        private EditorSDK.Forms.ValuePanel vPInput;
        /// <summary>
        /// Group of encoder options. It is hidden for Resolver and for types without a case, and
        /// its children are shown, hidden, enabled and relabelled per type by
        /// UpdateMeasuringSystemProperties.
        /// </summary>
        private EditorSDK.Forms.GroupBox groupBoxProperties;
        private EditorSDK.Forms.ValuePanel vPLineCount;
        private EditorSDK.Forms.Label labelPowerSupply;
        /// <summary>
        /// Both radio buttons share the EncoderPowerSupply variable, and each carries the enum
        /// value it stands for as its GroupIndex.
        /// </summary>
        private EditorSDK.Forms.RadioButton radioButton5V;
        private EditorSDK.Forms.RadioButton radioButton12V;
        /// <summary>
        /// These three check boxes change meaning with the encoder type: their translation keys and
        /// help bookmarks are switched between the AB/Index/Hall texts and the Z0/Reference/Z1
        /// texts.
        /// </summary>
        private EditorSDK.Forms.CheckBox checkBoxABTrackOrZ0Track;
        private EditorSDK.Forms.CheckBox checkBoxZeroTrackOrReferencePulse;
        private EditorSDK.Forms.CheckBox checkBoxHallSignalOrZ1Track;
        /// <summary>
        /// Visible only for the Digital encoder type. In that case it is moved up into the slot
        /// that the hidden Hall/Z1 box occupies in the designer layout.
        /// </summary>
        private EditorSDK.Forms.CheckBox checkBoxYaskawaInterface;

        /// <summary>
        /// Opens the motor management dialog; the motor list and the Load button state are read
        /// again when that dialog closes.
        /// </summary>
        private EditorSDK.Forms.Button buttonMotorList;

        /// <summary>
        /// Temperature monitoring page: a type combo sits above a group box whose contents depend
        /// on the selected type.
        /// </summary>
        private Crownwood.DotNetMagic.Controls.TabPage tabPageTemperatureMonitoring;
        /// <summary>
        /// The whole group is disabled when the monitoring type is Inactive.
        /// </summary>
        private EditorSDK.Forms.GroupBox gBTempMonitoring;
        private EditorSDK.Forms.ValuePanel vPMotorOverTemperature;
        private EditorSDK.Forms.CheckBox cBWireBreakMonitoring;
        private EditorSDK.Forms.CheckBox cBShortCircuitMonitoring;
        private EditorSDK.Forms.CheckBox cBWarningMotorTemperature;
        /// <summary>
        /// The short-circuit, wire-break and warning value panels have no label of their own. Each
        /// is enabled only while its check box variable is true and the analogue monitoring type is
        /// selected.
        /// </summary>
        private EditorSDK.Forms.ValuePanel vPWireBreakMonitoring;
        private EditorSDK.Forms.ValuePanel vPShortCircuitMonitoring;
        /// <summary>
        /// Combo limited by TemperatureMonitoringTypeFilter. A change forces the analogue sensor
        /// type back to KTY81822xx and resets the sensor values.
        /// </summary>
        private EditorSDK.Forms.ComboPanel cPTemperatureMonitoringType;
        /// <summary>
        /// Shown only for DigitalX6. The constructor moves it onto the position of the analogue
        /// sensor combo, which is shown only for AnalogueX2AX2B.
        /// </summary>
        private EditorSDK.Forms.ComboPanel cPDigitalSensorType;
        /// <summary>
        /// Resistance points of the analogue sensor curve, placed beside the two temperature
        /// labels; they can be edited only for the UserDefined2Values sensor type.
        /// </summary>
        private EditorSDK.Forms.ValuePanel vPResistancePoint1;
        private EditorSDK.Forms.ValuePanel vPResistancePoint2;
        private EditorSDK.Forms.Label lbCharacteristicCurve;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl warningControl;

        private EditorSDK.Forms.ComboPanel cPAnalogueSensorType;
        private EditorSDK.Forms.ValuePanel vPWarningMotorTemperature;
        /// <summary>
        /// A bordered label one pixel high that serves as a horizontal rule; it is shown and hidden
        /// together with the analogue controls.
        /// </summary>
        private System.Windows.Forms.Label lbSeparator;
        private EditorSDK.Forms.Label lbTemperature25;
        private EditorSDK.Forms.Label lbTemperature100;
        private EditorSDK.Forms.CheckBox checkBoxBrakeCheck;
        /// <summary>
        /// UpdateNominalVoltage compares this value with the controller load voltage to colour this
        /// panel and fill lbControllerVoltage.
        /// </summary>
        private EditorSDK.Forms.ValuePanel vPNominalVoltage;
        /// <summary>
        /// Translate is false in the designer, so its text is exactly what UpdateNominalVoltage
        /// builds or clears at run time.
        /// </summary>
        private EditorSDK.Forms.Label lbControllerVoltage;
        /// <summary>
        /// Bold blue hint labels at the bottom of the specification page, translated from the keys
        /// set in the constructor.
        /// </summary>
        private EditorSDK.Forms.Label lbNr2;
        private EditorSDK.Forms.Label lbAutodetect;
        private EditorSDK.Forms.Label lbNr1;
        private EditorSDK.Forms.Label lbHint;
        private EditorSDK.Forms.Label lbBrake;
        /// <summary>
        /// Designer container, disposed in Dispose. The group boxes and radio buttons receive it in
        /// their constructors.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first, because every later line touches the controls it
        /// creates. After that the constructor sets translation keys, binds the controls to the
        /// temporary parameter variables by full name, sets unit types and help bookmarks, and
        /// hands over the service provider last. No parameter values are read here; copying values
        /// and hooking events happen in InitSP.
        /// </summary>
        public UserDefinedMotorSettingsDialog(EditorSDK.IEditorServiceProvider provider)
        {
            // Checked up front because the title and tab texts below read provider.TransTable
            // directly.
            if (provider == null) throw new ArgumentNullException("provider");

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The form and tab titles are translated at once through the provider, while the
            // controls below only receive a TranslationKey.
            this.Text = provider.TransTable["UserDefinedMotorSettingsTitle"].TranslatedMsg;

            this.tabPageSpecification.Title = provider.TransTable["UserDefinedMotorSettingsTabPageSpecification"].TranslatedMsg;
            this.tabPageMeasuringSystem.Title = provider.TransTable["UserDefinedMotorSettingsTabPageMeasuringSystem"].TranslatedMsg;
            this.tabPageTemperatureMonitoring.Title = provider.TransTable["UserDefinedMotorSettingsTabPageTemperetaureMonitoring"].TranslatedMsg;

            // Translation keys also serve as help bookmarks further down, so renaming a key moves
            // its help topic as well.
            vPMotorName.LabelTranslationKey = "UserDefinedMotorSettingsMotorName";

            checkBoxBrakeCheck.TranslationKey = "ConfigurationBrakeInstalled";

            vPMaximumTorque.LabelTranslationKey = "UserDefinedMotorSettingsMaximumTorque";
            vPNominalVoltage.LabelTranslationKey = "UserDefinedMotorNominalVoltage";
            vPMaximumCurrent.LabelTranslationKey = "UserDefinedMotorSettingsMaximumCurrent";
            vPRatedCurrent.LabelTranslationKey = "UserDefinedMotorSettingsRatedCurrent";
            vPSpeedLimit.LabelTranslationKey = "UserDefinedMotorSettingsSpeedLimit";
            vPTorqueConstant.LabelTranslationKey = "UserDefinedMotorSettingsTorqueConstant";
            vPMotorResistance.LabelTranslationKey = "UserDefinedMotorSettingsMotorResistance";
            vPMotorInductance.LabelTranslationKey = "UserDefinedMotorSettingsMotorInduction";
            vPRotorMomentOfInertia.LabelTranslationKey = "UserDefinedMotorSettingsRotorMomentOfInertia";
            vPPolePairs.LabelTranslationKey = "UserDefinedMotorSettingsPolePairs";
            this.buttonCancel.TranslationKey = "UserDefinedMotorSettingsCancel";
            this.buttonOk.TranslationKey = "UserDefinedMotorSettingsOk";
            this.buttonHelp.TranslationKey = "UserDefinedMotorSettingsHelp";

            // Management buttons on the right of the form.
            this.buttonNew.TranslationKey = "UserDefinedMotorSettingsButtonNew";
            this.buttonMotorList.TranslationKey = "UserDefinedMotorSettingsButtonMotorList";
            this.buttonSave.TranslationKey = "UserDefinedMotorSettingsButtonSave";
            this.buttonLoad.TranslationKey = "UserDefinedMotorSettingsButtonLoad";
            // Translation tab page measuring system
            #region [TabPage MeasuringSystem]
            groupBoxProperties.TranslationKey = "UserDefinedMotorEncoderProperties";
            // Starting keys for the encoder check boxes; UpdateMeasuringSystemProperties
            // overwrites them for each encoder type.
            comboPanelEncoderType.LabelTranslationKey = "UserDefinedMotorEncoderType";
            vPLineCount.LabelTranslationKey = "UserDefinedMotorEncoderLineCount";
            vPInput.LabelTranslationKey = "UserDefinedMotorEncoderInput";
            labelPowerSupply.TranslationKey = "UserDefinedMotorEncoderPowerSupply";
            radioButton5V.TranslationKey = "UserDefinedMotorEncoderPowerSupply5V";
            radioButton12V.TranslationKey = "UserDefinedMotorEncoderPowerSupply12V";
            checkBoxABTrackOrZ0Track.TranslationKey = "UserDefinedMotorEncoderX2BOptionAB";
            checkBoxZeroTrackOrReferencePulse.TranslationKey = "UserDefinedMotorEncoderX2BOptionIndex";
            checkBoxHallSignalOrZ1Track.TranslationKey = "UserDefinedMotorEncoderX2BOptionHallEncoder";
            checkBoxYaskawaInterface.TranslationKey = "UserDefinedMotorEncoderX2BOptionYaskawa";
            #endregion

            // Translation tab page temperature monitoring
            #region [TabPage TemperatureMonitoring]
            cPTemperatureMonitoringType.LabelTranslationKey = "UserDefinedMotorTempMonitoringType";
            cPDigitalSensorType.LabelTranslationKey = "UserDefinedMotorTemperatureSwitchType";
            gBTempMonitoring.TranslationKey = "UserDefinedMotorTempMonitoring";
            cBWarningMotorTemperature.TranslationKey = "UserDefinedMotorWarningMotorTemperature";
            cBShortCircuitMonitoring.TranslationKey = "UserDefinedMotorShortCircuitMonitoring";
            cBWireBreakMonitoring.TranslationKey = "UserDefinedMotorWireBreakMonitoring";
            vPMotorOverTemperature.LabelTranslationKey = "UserDefinedMotorOverTemperature";
            cPAnalogueSensorType.LabelTranslationKey = "UserDefinedMotorSensorType";
            lbCharacteristicCurve.TranslationKey = "UserDefinedMotorAnalogueSensorCurve";
            this.vPMotorOverTemperature.LabelTranslationKey = "UserDefinedMotorOverTemperature";
            this.cBWarningMotorTemperature.TranslationKey = "UserDefinedMotorWarningMotorTemperature";
            this.cBShortCircuitMonitoring.TranslationKey = "UserDefinedMotorShortCircuitMonitoring";
            this.cBWireBreakMonitoring.TranslationKey = "UserDefinedMotorWireBreakMonitoring";

            #endregion

            // Hint labels at the bottom of the specification page, shown in bold blue in the
            // designer.
            this.lbAutodetect.TranslationKey = "UserDefinedMotorAutodetect";
            this.lbBrake.TranslationKey = "UserDefinedMotorBrakeHint";
            this.lbNr1.TranslationKey = "UserDefinedMotorNr1Hint";
            this.lbNr2.TranslationKey = "UserDefinedMotorNr2Hint";
            this.lbHint.TranslationKey = "UserDefinedMotorHint";

            this.lbTemperature25.TranslationKey = "UserDefinedMotorTemperature25";
            this.lbTemperature100.TranslationKey = "UserDefinedMotorTemperature100";

            //
            // Init. Variables
            //
            #region [Specifications]
            this.vPMotorName.ValueVar = UserDefinedMotorParameters.MotorName.Fullname;
            // ValueVar and CheckedVar link a control to the global variable with this full name.
            // Here that is the temporary runtime copy, not the CmmpAs configuration that OK
            // updates later.
            this.checkBoxBrakeCheck.CheckedVar = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.Brake.Fullname;
            // Panels bound to a DisplayValue work in the unit chosen by the UnitType set below;
            // MotorName, NominalVoltage and PolePairs are bound to the plain variable.
            this.vPMaximumTorque.ValueVar = UserDefinedMotorParameters.MaximumTorque.DisplayValue.Fullname;
            this.vPNominalVoltage.ValueVar = UserDefinedMotorParameters.NominalVoltage.Fullname;
            this.vPMaximumCurrent.ValueVar = UserDefinedMotorParameters.MaximumCurrent.DisplayValue.Fullname;
            this.vPRatedCurrent.ValueVar = UserDefinedMotorParameters.RatedCurrentTemp.DisplayValue.Fullname;
            this.vPSpeedLimit.ValueVar = UserDefinedMotorParameters.SpeedLimit.DisplayValue.Fullname;
            this.vPTorqueConstant.ValueVar = UserDefinedMotorParameters.TorqueConstant.DisplayValue.Fullname;
            this.vPMotorResistance.ValueVar = UserDefinedMotorParameters.MotorResistance.DisplayValue.Fullname;
            this.vPMotorInductance.ValueVar = UserDefinedMotorParameters.MotorInductance.DisplayValue.Fullname;
            this.vPRotorMomentOfInertia.ValueVar = UserDefinedMotorParameters.RotorMomentOfInertia.DisplayValue.Fullname;
            this.vPPolePairs.ValueVar = UserDefinedMotorParameters.PolePairs.Fullname;
            #endregion

            #region [Measuringsystem]

            // Measuring-system bindings. The encoder type variable bound here is the one InitSP
            // hooks to EncoderTypeChanged.
            this.comboPanelEncoderType.ValueVar = UserDefinedMotorParameters.EncoderType.Fullname;
            this.vPLineCount.ValueVar = UserDefinedMotorParameters.EncoderLineCount.Fullname;
            // One GroupVar with two GroupIndex values makes the buttons a single choice. Each
            // index is the EncoderPowerSupply enum value cast to int, which
            // ConvertEncoderPowerSupplyToStandardUnit later maps to 5 or 12.
            this.radioButton5V.GroupVar = UserDefinedMotorParameters.EncoderPowerSupply.Fullname;
            this.radioButton12V.GroupVar = UserDefinedMotorParameters.EncoderPowerSupply.Fullname;
            this.radioButton5V.GroupIndex = (int)Constants.Enums.EncoderPowerSupply.Entry5V;
            this.radioButton12V.GroupIndex = (int)Constants.Enums.EncoderPowerSupply.Entry12V;
            this.checkBoxABTrackOrZ0Track.CheckedVar = UserDefinedMotorParameters.EncoderOptionABTrackOrZ0Track.Fullname;
            this.checkBoxZeroTrackOrReferencePulse.CheckedVar = UserDefinedMotorParameters.EncoderOptionZeroTrackOrReferencePulse.Fullname;
            this.checkBoxHallSignalOrZ1Track.CheckedVar = UserDefinedMotorParameters.EncoderOptionHallSignalOrZ1Track.Fullname;
            this.checkBoxYaskawaInterface.CheckedVar = UserDefinedMotorParameters.EncoderOptionYaskawaInterface.Fullname;
            #endregion

            #region [TemperatureMonitoring]
            // Temperature bindings. The type, the analogue sensor type and the three Active flags
            // bound here are the variables InitSP listens to.
            this.cPTemperatureMonitoringType.ValueVar = UserDefinedMotorParameters.TemperatureMonitoringType.Fullname;
            this.cPDigitalSensorType.ValueVar = UserDefinedMotorParameters.TemperatureMonitoringDigitalSensorType.Fullname;
            this.cPAnalogueSensorType.ValueVar = UserDefinedMotorParameters.TemperatureMonitoringAnalogueSensorType.Fullname;
            this.cBWarningMotorTemperature.CheckedVar = UserDefinedMotorParameters.TemperatureMonitoringAnalogueWarningActive.Fullname;
            this.cBShortCircuitMonitoring.CheckedVar = UserDefinedMotorParameters.TemperatureMonitoringAnalogueShortCircuitMonitoringActive.Fullname;
            this.cBWireBreakMonitoring.CheckedVar = UserDefinedMotorParameters.TemperatureMonitoringAnalogueWireBreakageMonitoringActive.Fullname;

            // Threshold and curve values are bound through DisplayValue, the same sub-variables
            // that GetUserDefinedMotorData reads and UpdateUserDefinedMotor writes.
            this.vPWarningMotorTemperature.ValueVar = UserDefinedMotorParameters.TemperatureMonitoringAnalogueWarningValue.DisplayValue.Fullname;
            this.vPMotorOverTemperature.ValueVar = UserDefinedMotorParameters.TemperatureMonitoringAnalogueOverTemperatureValue.DisplayValue.Fullname;
            this.vPShortCircuitMonitoring.ValueVar = UserDefinedMotorParameters.TemperatureMonitoringAnalogueShortCircuitMonitoringValue.DisplayValue.Fullname;
            this.vPWireBreakMonitoring.ValueVar = UserDefinedMotorParameters.TemperatureMonitoringAnalogueWireBreakageMonitoringValue.DisplayValue.Fullname;
            this.vPResistancePoint1.ValueVar = UserDefinedMotorParameters.TemperatureMonitoringAnalogueResistance25.DisplayValue.Fullname;
            this.vPResistancePoint2.ValueVar = UserDefinedMotorParameters.TemperatureMonitoringAnalogueResistance100.DisplayValue.Fullname;
            #endregion

            #region [Unit Type Inits]
            // UnitType names the unit category of each panel; the motor name, pole pairs and line
            // count panels get none.
            this.vPMaximumTorque.UnitType = "UserDefinedMotorTorque";
            this.vPNominalVoltage.UnitType = "NominalVoltage";
            this.vPMaximumCurrent.UnitType = "Current";
            this.vPRatedCurrent.UnitType = "Current";
            this.vPSpeedLimit.UnitType = "UserDefinedMotorSpeed";
            this.vPTorqueConstant.UnitType = "UserDefinedMotorTorqueConstant";
            this.vPMotorResistance.UnitType = "UserDefinedMotorResistance";
            this.vPMotorInductance.UnitType = "UserDefinedMotorInductance";
            this.vPRotorMomentOfInertia.UnitType = "UserDefinedMotorRotorMomentOfInertia";
            this.vPWarningMotorTemperature.UnitType = "Temperature";
            this.vPMotorOverTemperature.UnitType = "Temperature";
            this.vPShortCircuitMonitoring.UnitType = "Resistance";
            this.vPWireBreakMonitoring.UnitType = "Resistance";
            this.vPResistancePoint1.UnitType = "Resistance";
            this.vPResistancePoint2.UnitType = "Resistance";
            #endregion
            //
            // Init. HelpInfo
            //
            #region [Init HelpInfo]
            this.vPMotorName.HelpInfo.Bookmark = this.vPMotorName.LabelTranslationKey;
            // Each bookmark reuses its control's translation key, so the help topic follows the
            // label text.
            this.checkBoxBrakeCheck.HelpInfo.Bookmark = this.checkBoxBrakeCheck.TranslationKey;

            this.vPMaximumTorque.HelpInfo.Bookmark = this.vPMaximumTorque.LabelTranslationKey;
            this.vPNominalVoltage.HelpInfo.Bookmark = this.vPNominalVoltage.LabelTranslationKey;
            this.vPMaximumCurrent.HelpInfo.Bookmark = this.vPMaximumCurrent.LabelTranslationKey;
            this.vPRatedCurrent.HelpInfo.Bookmark = this.vPRatedCurrent.LabelTranslationKey;
            this.vPSpeedLimit.HelpInfo.Bookmark = this.vPSpeedLimit.LabelTranslationKey;
            this.vPTorqueConstant.HelpInfo.Bookmark = this.vPTorqueConstant.LabelTranslationKey;
            this.vPMotorResistance.HelpInfo.Bookmark = this.vPMotorResistance.LabelTranslationKey;
            this.vPMotorInductance.HelpInfo.Bookmark = this.vPMotorInductance.LabelTranslationKey;
            this.vPRotorMomentOfInertia.HelpInfo.Bookmark = this.vPRotorMomentOfInertia.LabelTranslationKey;
            this.vPPolePairs.HelpInfo.Bookmark = this.vPPolePairs.LabelTranslationKey;

            this.comboPanelEncoderType.HelpInfo.Bookmark = this.comboPanelEncoderType.LabelTranslationKey;
            this.vPInput.HelpInfo.Bookmark = this.vPInput.LabelTranslationKey;
            this.vPLineCount.HelpInfo.Bookmark = this.vPLineCount.LabelTranslationKey;
            this.radioButton5V.HelpInfo.Bookmark = this.radioButton5V.TranslationKey;
            this.radioButton12V.HelpInfo.Bookmark = this.radioButton12V.TranslationKey;
            this.checkBoxABTrackOrZ0Track.HelpInfo.Bookmark = this.checkBoxABTrackOrZ0Track.TranslationKey;
            this.checkBoxZeroTrackOrReferencePulse.HelpInfo.Bookmark = this.checkBoxZeroTrackOrReferencePulse.TranslationKey;
            this.checkBoxHallSignalOrZ1Track.HelpInfo.Bookmark = this.checkBoxHallSignalOrZ1Track.TranslationKey;
            this.checkBoxYaskawaInterface.HelpInfo.Bookmark = this.checkBoxYaskawaInterface.TranslationKey;
            this.buttonNew.HelpInfo.Bookmark = this.buttonNew.TranslationKey;
            this.buttonSave.HelpInfo.Bookmark = this.buttonSave.TranslationKey;
            this.buttonLoad.HelpInfo.Bookmark = this.buttonLoad.TranslationKey;
            this.buttonMotorList.HelpInfo.Bookmark = this.buttonMotorList.TranslationKey;

            this.cPTemperatureMonitoringType.HelpInfo.Bookmark = this.cPTemperatureMonitoringType.LabelTranslationKey;
            this.cPDigitalSensorType.HelpInfo.Bookmark = this.cPDigitalSensorType.LabelTranslationKey;
            this.cPAnalogueSensorType.HelpInfo.Bookmark = this.cPAnalogueSensorType.LabelTranslationKey;
            this.cBWarningMotorTemperature.HelpInfo.Bookmark = this.cBWarningMotorTemperature.TranslationKey;
            this.cBShortCircuitMonitoring.HelpInfo.Bookmark = this.cBShortCircuitMonitoring.TranslationKey;
            this.cBWireBreakMonitoring.HelpInfo.Bookmark = this.cBWireBreakMonitoring.TranslationKey;
            // These label-less value panels borrow the bookmark of the check box that switches
            // them on.
            this.vPWarningMotorTemperature.HelpInfo.Bookmark = this.cBWarningMotorTemperature.TranslationKey;
            this.vPShortCircuitMonitoring.HelpInfo.Bookmark = this.cBShortCircuitMonitoring.TranslationKey;
            this.vPWireBreakMonitoring.HelpInfo.Bookmark = this.cBWireBreakMonitoring.TranslationKey;

            this.vPMotorOverTemperature.HelpInfo.Bookmark = this.vPMotorOverTemperature.LabelTranslationKey;
            // Both curve points share the bookmark of the characteristic curve label.
            this.vPResistancePoint1.HelpInfo.Bookmark = "UserDefinedMotorAnalogueSensorCurve";
            this.vPResistancePoint2.HelpInfo.Bookmark = "UserDefinedMotorAnalogueSensorCurve";
            #endregion

            // This runs after InitializeComponent, so the class name replaces the designer's
            // HelpFile value.
            this.HelpInfo.HelpFile = this.GetType().Name;
            // Assigned last, once every binding and key is in place.
            this.ServiceProvider = provider;

            // The dialog opens on the specification tab.
            tabPageSpecification.Selected = true;

            // Filters limit the entries the encoder type and monitoring type combos offer; the two
            // sensor type combos get none.
            this.comboPanelEncoderType.ComboBoxFilter = new EncoderTypeFilter();
            this.cPTemperatureMonitoringType.ComboBoxFilter = new TemperatureMonitoringTypeFilter();

            // Moved onto the spot of the analogue sensor combo. The two are never visible
            // together, because UpdateTemperatureMonitoringControls shows one only for DigitalX6
            // and the other only for AnalogueX2AX2B.
            this.cPDigitalSensorType.Location = new System.Drawing.Point(16, 16);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the global variable handlers are
            // removed in CleanupSP, not in Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.buttonOk = new Zallevia.EditorSDK.Forms.Button();
            this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
            this.tabControlUserDefinedMotor = new EditorSDK.Forms.TabControl();
            this.tabPageSpecification = new Crownwood.DotNetMagic.Controls.TabPage();
            this.lbNr2 = new EditorSDK.Forms.Label();
            this.lbAutodetect = new EditorSDK.Forms.Label();
            this.lbNr1 = new EditorSDK.Forms.Label();
            this.lbHint = new EditorSDK.Forms.Label();
            this.lbControllerVoltage = new EditorSDK.Forms.Label();
            this.vPNominalVoltage = new EditorSDK.Forms.ValuePanel();
            this.lbBrake = new EditorSDK.Forms.Label();
            this.vPMaximumCurrent = new EditorSDK.Forms.ValuePanel();
            this.vPRatedCurrent = new EditorSDK.Forms.ValuePanel();
            this.vPSpeedLimit = new EditorSDK.Forms.ValuePanel();
            this.vPTorqueConstant = new EditorSDK.Forms.ValuePanel();
            this.vPMotorResistance = new EditorSDK.Forms.ValuePanel();
            this.vPMotorInductance = new EditorSDK.Forms.ValuePanel();
            this.vPRotorMomentOfInertia = new EditorSDK.Forms.ValuePanel();
            this.vPPolePairs = new EditorSDK.Forms.ValuePanel();
            this.vPMaximumTorque = new EditorSDK.Forms.ValuePanel();
            this.tabPageMeasuringSystem = new Crownwood.DotNetMagic.Controls.TabPage();
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl();
            this.vPInput = new EditorSDK.Forms.ValuePanel();
            this.groupBoxProperties = new EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxYaskawaInterface = new EditorSDK.Forms.CheckBox();
            this.checkBoxHallSignalOrZ1Track = new EditorSDK.Forms.CheckBox();
            this.checkBoxZeroTrackOrReferencePulse = new EditorSDK.Forms.CheckBox();
            this.checkBoxABTrackOrZ0Track = new EditorSDK.Forms.CheckBox();
            this.radioButton12V = new EditorSDK.Forms.RadioButton(this.components);
            this.radioButton5V = new EditorSDK.Forms.RadioButton(this.components);
            this.labelPowerSupply = new EditorSDK.Forms.Label();
            this.vPLineCount = new EditorSDK.Forms.ValuePanel();
            this.comboPanelEncoderType = new EditorSDK.Forms.ComboPanel();
            this.tabPageTemperatureMonitoring = new Crownwood.DotNetMagic.Controls.TabPage();
            this.cPTemperatureMonitoringType = new EditorSDK.Forms.ComboPanel();
            this.gBTempMonitoring = new EditorSDK.Forms.GroupBox(this.components);
            this.vPWarningMotorTemperature = new EditorSDK.Forms.ValuePanel();
            this.cPAnalogueSensorType = new EditorSDK.Forms.ComboPanel();
            this.lbCharacteristicCurve = new EditorSDK.Forms.Label();
            this.vPResistancePoint2 = new EditorSDK.Forms.ValuePanel();
            this.vPResistancePoint1 = new EditorSDK.Forms.ValuePanel();
            this.cPDigitalSensorType = new EditorSDK.Forms.ComboPanel();
            this.vPWireBreakMonitoring = new EditorSDK.Forms.ValuePanel();
            this.vPShortCircuitMonitoring = new EditorSDK.Forms.ValuePanel();
            this.vPMotorOverTemperature = new EditorSDK.Forms.ValuePanel();
            this.cBWireBreakMonitoring = new EditorSDK.Forms.CheckBox();
            this.cBShortCircuitMonitoring = new EditorSDK.Forms.CheckBox();
            this.cBWarningMotorTemperature = new EditorSDK.Forms.CheckBox();
            this.buttonSave = new EditorSDK.Forms.Button();
            this.buttonMotorList = new EditorSDK.Forms.Button();
            this.vPMotorName = new EditorSDK.Forms.ValuePanel();
            this.buttonLoad = new EditorSDK.Forms.Button();
            this.buttonNew = new EditorSDK.Forms.Button();
            this.checkBoxBrakeCheck = new EditorSDK.Forms.CheckBox();
            this.lbSeparator = new System.Windows.Forms.Label();
            this.lbTemperature25 = new EditorSDK.Forms.Label();
            this.lbTemperature100 = new EditorSDK.Forms.Label();
            this.tabControlUserDefinedMotor.SuspendLayout();
            this.tabPageSpecification.SuspendLayout();
            this.tabPageMeasuringSystem.SuspendLayout();
            this.groupBoxProperties.SuspendLayout();
            this.tabPageTemperatureMonitoring.SuspendLayout();
            this.gBTempMonitoring.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.HelpInfo.Bookmark = "CancelButton";
            this.buttonCancel.Location = new System.Drawing.Point(489, 443);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 23);
            this.buttonCancel.TabIndex = 96;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Command = null;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.HelpInfo.Bookmark = "OkayButton";
            this.buttonOk.Location = new System.Drawing.Point(393, 443);
            this.buttonOk.MouseDownCommand = null;
            this.buttonOk.MouseUpCommand = null;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(85, 23);
            this.buttonOk.TabIndex = 95;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Command = null;
            this.buttonHelp.Location = new System.Drawing.Point(8, 443);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabIndex = 94;
            this.buttonHelp.Text = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // tabControlUserDefinedMotor
            // 
            this.tabControlUserDefinedMotor.AllowDragReorder = false;
            this.tabControlUserDefinedMotor.AllowDrop = false;
            this.tabControlUserDefinedMotor.Appearance = Crownwood.DotNetMagic.Controls.VisualAppearance.MultiDocument;
            this.tabControlUserDefinedMotor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabControlUserDefinedMotor.ButtonActiveColor = System.Drawing.Color.Silver;
            this.tabControlUserDefinedMotor.Command = null;
            this.tabControlUserDefinedMotor.ContinueCommand = null;
            this.tabControlUserDefinedMotor.DragOverSelect = false;
            this.tabControlUserDefinedMotor.HotTextColor = System.Drawing.SystemColors.ActiveBorder;
            this.tabControlUserDefinedMotor.IDEPixelArea = false;
            this.tabControlUserDefinedMotor.Location = new System.Drawing.Point(8, 48);
            this.tabControlUserDefinedMotor.Name = "tabControlUserDefinedMotor";
            this.tabControlUserDefinedMotor.OfficeDockSides = false;
            this.tabControlUserDefinedMotor.OfficePixelBorder = false;
            this.tabControlUserDefinedMotor.OfficeStyle = Crownwood.DotNetMagic.Controls.OfficeStyle.Light;
            this.tabControlUserDefinedMotor.SelectedIndex = 0;
            this.tabControlUserDefinedMotor.ShowArrows = false;
            this.tabControlUserDefinedMotor.ShowClose = false;
            this.tabControlUserDefinedMotor.Size = new System.Drawing.Size(416, 384);
            this.tabControlUserDefinedMotor.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE;
            this.tabControlUserDefinedMotor.TabIndex = 4;
            this.tabControlUserDefinedMotor.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabPageSpecification,
            this.tabPageMeasuringSystem,
            this.tabPageTemperatureMonitoring});
            this.tabControlUserDefinedMotor.TextTips = true;
            // 
            // tabPageSpecification
            // 
            this.tabPageSpecification.Controls.Add(this.lbNr2);
            this.tabPageSpecification.Controls.Add(this.lbAutodetect);
            this.tabPageSpecification.Controls.Add(this.lbNr1);
            this.tabPageSpecification.Controls.Add(this.lbHint);
            this.tabPageSpecification.Controls.Add(this.lbControllerVoltage);
            this.tabPageSpecification.Controls.Add(this.vPNominalVoltage);
            this.tabPageSpecification.Controls.Add(this.lbBrake);
            this.tabPageSpecification.Controls.Add(this.vPMaximumCurrent);
            this.tabPageSpecification.Controls.Add(this.vPRatedCurrent);
            this.tabPageSpecification.Controls.Add(this.vPSpeedLimit);
            this.tabPageSpecification.Controls.Add(this.vPTorqueConstant);
            this.tabPageSpecification.Controls.Add(this.vPMotorResistance);
            this.tabPageSpecification.Controls.Add(this.vPMotorInductance);
            this.tabPageSpecification.Controls.Add(this.vPRotorMomentOfInertia);
            this.tabPageSpecification.Controls.Add(this.vPPolePairs);
            this.tabPageSpecification.Controls.Add(this.vPMaximumTorque);
            this.tabPageSpecification.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPageSpecification.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPageSpecification.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPageSpecification.Location = new System.Drawing.Point(0, 25);
            this.tabPageSpecification.Name = "tabPageSpecification";
            this.tabPageSpecification.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPageSpecification.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPageSpecification.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPageSpecification.Size = new System.Drawing.Size(416, 359);
            this.tabPageSpecification.TabIndex = 3;
            this.tabPageSpecification.Title = "tabPageSpecification";
            this.tabPageSpecification.ToolTip = "tabPageSpecification";
            this.tabPageSpecification.Visible = false;
            // 
            // lbNr2
            // 
            this.lbNr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNr2.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbNr2.Location = new System.Drawing.Point(82, 305);
            this.lbNr2.Name = "lbNr2";
            this.lbNr2.Size = new System.Drawing.Size(28, 27);
            this.lbNr2.TabIndex = 29;
            this.lbNr2.Text = "lbNr2";
            this.lbNr2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbNr2.TextVarLink = null;
            this.lbNr2.TextWrap = true;
            // 
            // lbAutodetect
            // 
            this.lbAutodetect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAutodetect.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbAutodetect.Location = new System.Drawing.Point(117, 305);
            this.lbAutodetect.Name = "lbAutodetect";
            this.lbAutodetect.Size = new System.Drawing.Size(290, 27);
            this.lbAutodetect.TabIndex = 27;
            this.lbAutodetect.Text = "lbAutodetect";
            this.lbAutodetect.TextVarLink = null;
            this.lbAutodetect.TextWrap = true;
            // 
            // lbNr1
            // 
            this.lbNr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNr1.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbNr1.Location = new System.Drawing.Point(82, 276);
            this.lbNr1.Name = "lbNr1";
            this.lbNr1.Size = new System.Drawing.Size(28, 27);
            this.lbNr1.TabIndex = 26;
            this.lbNr1.Text = "lbNr1";
            this.lbNr1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbNr1.TextVarLink = null;
            this.lbNr1.TextWrap = true;
            // 
            // lbHint
            // 
            this.lbHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHint.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbHint.Location = new System.Drawing.Point(16, 276);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(54, 27);
            this.lbHint.TabIndex = 25;
            this.lbHint.Text = "lbHint";
            this.lbHint.TextVarLink = null;
            this.lbHint.TextWrap = true;
            // 
            // lbControllerVoltage
            // 
            this.lbControllerVoltage.Location = new System.Drawing.Point(268, 38);
            this.lbControllerVoltage.Name = "lbControllerVoltage";
            this.lbControllerVoltage.Size = new System.Drawing.Size(137, 27);
            this.lbControllerVoltage.TabIndex = 24;
            this.lbControllerVoltage.Text = "lbControllerVoltage";
            this.lbControllerVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbControllerVoltage.TextVarLink = null;
            this.lbControllerVoltage.TextWrap = true;
            this.lbControllerVoltage.Translate = false;
            // 
            // vPNominalVoltage
            // 
            this.vPNominalVoltage.Command = null;
            this.vPNominalVoltage.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.vPNominalVoltage.LabelText = "vPNominalVoltage";
            this.vPNominalVoltage.LabelWidth = 152;
            this.vPNominalVoltage.LinkedVar = null;
            this.vPNominalVoltage.Location = new System.Drawing.Point(16, 40);
            this.vPNominalVoltage.MaxValue = 0;
            this.vPNominalVoltage.MinValue = 0;
            this.vPNominalVoltage.Name = "vPNominalVoltage";
            this.vPNominalVoltage.Size = new System.Drawing.Size(248, 24);
            this.vPNominalVoltage.TabIndex = 11;
            this.vPNominalVoltage.UnitWidth = 16;
            this.vPNominalVoltage.ValueMaxLength = 6;
            this.vPNominalVoltage.ValueText = "";
            // 
            // lbBrake
            // 
            this.lbBrake.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBrake.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbBrake.Location = new System.Drawing.Point(117, 276);
            this.lbBrake.Name = "lbBrake";
            this.lbBrake.Size = new System.Drawing.Size(290, 27);
            this.lbBrake.TabIndex = 22;
            this.lbBrake.Text = "lbBrake";
            this.lbBrake.TextVarLink = null;
            this.lbBrake.TextWrap = true;
            // 
            // vPMaximumCurrent
            // 
            this.vPMaximumCurrent.Command = null;
            this.vPMaximumCurrent.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.vPMaximumCurrent.LabelText = "vPMaximumCurrent";
            this.vPMaximumCurrent.LabelWidth = 152;
            this.vPMaximumCurrent.LinkedVar = null;
            this.vPMaximumCurrent.Location = new System.Drawing.Point(16, 64);
            this.vPMaximumCurrent.MaxValue = 0;
            this.vPMaximumCurrent.MinValue = 0;
            this.vPMaximumCurrent.Name = "vPMaximumCurrent";
            this.vPMaximumCurrent.Size = new System.Drawing.Size(288, 24);
            this.vPMaximumCurrent.TabIndex = 12;
            this.vPMaximumCurrent.UnitWidth = 56;
            this.vPMaximumCurrent.ValueMaxLength = 7;
            this.vPMaximumCurrent.ValueText = "";
            // 
            // vPRatedCurrent
            // 
            this.vPRatedCurrent.Command = null;
            this.vPRatedCurrent.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.vPRatedCurrent.LabelText = "vPRatedCurrent";
            this.vPRatedCurrent.LabelWidth = 152;
            this.vPRatedCurrent.LinkedVar = null;
            this.vPRatedCurrent.Location = new System.Drawing.Point(16, 88);
            this.vPRatedCurrent.MaxValue = 0;
            this.vPRatedCurrent.MinValue = 0;
            this.vPRatedCurrent.Name = "vPRatedCurrent";
            this.vPRatedCurrent.Size = new System.Drawing.Size(288, 24);
            this.vPRatedCurrent.TabIndex = 13;
            this.vPRatedCurrent.UnitWidth = 56;
            this.vPRatedCurrent.ValueMaxLength = 8;
            this.vPRatedCurrent.ValueText = "";
            // 
            // vPSpeedLimit
            // 
            this.vPSpeedLimit.Command = null;
            this.vPSpeedLimit.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.vPSpeedLimit.LabelText = "vPSpeedLimit";
            this.vPSpeedLimit.LabelWidth = 152;
            this.vPSpeedLimit.LinkedVar = null;
            this.vPSpeedLimit.Location = new System.Drawing.Point(16, 112);
            this.vPSpeedLimit.MaxValue = 0;
            this.vPSpeedLimit.MinValue = 0;
            this.vPSpeedLimit.Name = "vPSpeedLimit";
            this.vPSpeedLimit.Size = new System.Drawing.Size(288, 24);
            this.vPSpeedLimit.TabIndex = 14;
            this.vPSpeedLimit.UnitWidth = 56;
            this.vPSpeedLimit.ValueMaxLength = 9;
            this.vPSpeedLimit.ValueText = "";
            // 
            // vPTorqueConstant
            // 
            this.vPTorqueConstant.Command = null;
            this.vPTorqueConstant.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.vPTorqueConstant.LabelText = "vPTorqueConstant";
            this.vPTorqueConstant.LabelWidth = 152;
            this.vPTorqueConstant.LinkedVar = null;
            this.vPTorqueConstant.Location = new System.Drawing.Point(16, 136);
            this.vPTorqueConstant.MaxValue = 0;
            this.vPTorqueConstant.MinValue = 0;
            this.vPTorqueConstant.Name = "vPTorqueConstant";
            this.vPTorqueConstant.Size = new System.Drawing.Size(308, 24);
            this.vPTorqueConstant.TabIndex = 15;
            this.vPTorqueConstant.UnitWidth = 76;
            this.vPTorqueConstant.ValueMaxLength = 9;
            this.vPTorqueConstant.ValueText = "";
            // 
            // vPMotorResistance
            // 
            this.vPMotorResistance.Command = null;
            this.vPMotorResistance.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.vPMotorResistance.LabelText = "vPMotorResistance";
            this.vPMotorResistance.LabelWidth = 152;
            this.vPMotorResistance.LinkedVar = null;
            this.vPMotorResistance.Location = new System.Drawing.Point(16, 160);
            this.vPMotorResistance.MaxValue = 0;
            this.vPMotorResistance.MinValue = 0;
            this.vPMotorResistance.Name = "vPMotorResistance";
            this.vPMotorResistance.Size = new System.Drawing.Size(288, 24);
            this.vPMotorResistance.TabIndex = 18;
            this.vPMotorResistance.UnitWidth = 56;
            this.vPMotorResistance.ValueMaxLength = 12;
            this.vPMotorResistance.ValueText = "";
            // 
            // vPMotorInductance
            // 
            this.vPMotorInductance.Command = null;
            this.vPMotorInductance.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.vPMotorInductance.LabelText = "vPMotorInductance";
            this.vPMotorInductance.LabelWidth = 152;
            this.vPMotorInductance.LinkedVar = null;
            this.vPMotorInductance.Location = new System.Drawing.Point(16, 184);
            this.vPMotorInductance.MaxValue = 0;
            this.vPMotorInductance.MinValue = 0;
            this.vPMotorInductance.Name = "vPMotorInductance";
            this.vPMotorInductance.Size = new System.Drawing.Size(288, 24);
            this.vPMotorInductance.TabIndex = 19;
            this.vPMotorInductance.UnitWidth = 56;
            this.vPMotorInductance.ValueMaxLength = 12;
            this.vPMotorInductance.ValueText = "";
            // 
            // vPRotorMomentOfInertia
            // 
            this.vPRotorMomentOfInertia.Command = null;
            this.vPRotorMomentOfInertia.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.vPRotorMomentOfInertia.LabelText = "vPRotorMomentOfInertia";
            this.vPRotorMomentOfInertia.LabelWidth = 152;
            this.vPRotorMomentOfInertia.LinkedVar = null;
            this.vPRotorMomentOfInertia.Location = new System.Drawing.Point(16, 208);
            this.vPRotorMomentOfInertia.MaxValue = 0;
            this.vPRotorMomentOfInertia.MinValue = 0;
            this.vPRotorMomentOfInertia.Name = "vPRotorMomentOfInertia";
            this.vPRotorMomentOfInertia.Size = new System.Drawing.Size(288, 24);
            this.vPRotorMomentOfInertia.TabIndex = 20;
            this.vPRotorMomentOfInertia.UnitWidth = 56;
            this.vPRotorMomentOfInertia.ValueMaxLength = 12;
            this.vPRotorMomentOfInertia.ValueText = "";
            // 
            // vPPolePairs
            // 
            this.vPPolePairs.Command = null;
            this.vPPolePairs.ExtendParentCmd = true;
            this.vPPolePairs.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.vPPolePairs.LabelText = "vPPolePairs";
            this.vPPolePairs.LabelWidth = 152;
            this.vPPolePairs.LinkedVar = null;
            this.vPPolePairs.Location = new System.Drawing.Point(16, 232);
            this.vPPolePairs.MaxValue = 0;
            this.vPPolePairs.MinValue = 0;
            this.vPPolePairs.Name = "vPPolePairs";
            this.vPPolePairs.Size = new System.Drawing.Size(246, 24);
            this.vPPolePairs.TabIndex = 21;
            this.vPPolePairs.UnitWidth = 14;
            this.vPPolePairs.ValueMaxLength = 5;
            this.vPPolePairs.ValueText = "";
            // 
            // vPMaximumTorque
            // 
            this.vPMaximumTorque.Command = null;
            this.vPMaximumTorque.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.vPMaximumTorque.LabelText = "vPMaximumTorque";
            this.vPMaximumTorque.LabelWidth = 152;
            this.vPMaximumTorque.LinkedVar = null;
            this.vPMaximumTorque.Location = new System.Drawing.Point(16, 16);
            this.vPMaximumTorque.MaxValue = 0;
            this.vPMaximumTorque.MinValue = 0;
            this.vPMaximumTorque.Name = "vPMaximumTorque";
            this.vPMaximumTorque.Size = new System.Drawing.Size(288, 24);
            this.vPMaximumTorque.TabIndex = 10;
            this.vPMaximumTorque.UnitWidth = 56;
            this.vPMaximumTorque.ValueMaxLength = 12;
            this.vPMaximumTorque.ValueText = "";
            // 
            // tabPageMeasuringSystem
            // 
            this.tabPageMeasuringSystem.Controls.Add(this.warningControl);
            this.tabPageMeasuringSystem.Controls.Add(this.vPInput);
            this.tabPageMeasuringSystem.Controls.Add(this.groupBoxProperties);
            this.tabPageMeasuringSystem.Controls.Add(this.comboPanelEncoderType);
            this.tabPageMeasuringSystem.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPageMeasuringSystem.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPageMeasuringSystem.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPageMeasuringSystem.Location = new System.Drawing.Point(0, 25);
            this.tabPageMeasuringSystem.Name = "tabPageMeasuringSystem";
            this.tabPageMeasuringSystem.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPageMeasuringSystem.Selected = false;
            this.tabPageMeasuringSystem.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPageMeasuringSystem.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPageMeasuringSystem.Size = new System.Drawing.Size(416, 359);
            this.tabPageMeasuringSystem.TabIndex = 4;
            this.tabPageMeasuringSystem.Title = "tabPageMeasuringSystem";
            this.tabPageMeasuringSystem.ToolTip = "tabPageMeasuringSystem";
            this.tabPageMeasuringSystem.Visible = false;
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.DangerousNameTranslationKey = null;
            this.warningControl.Location = new System.Drawing.Point(8, 256);
            this.warningControl.Name = "warningControl";
            this.warningControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.warningControl.Size = new System.Drawing.Size(398, 92);
            this.warningControl.TabIndex = 31;
            this.warningControl.WarningMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.DangerGroup;
            // 
            // vPInput
            // 
            this.vPInput.Command = null;
            this.vPInput.Editable = false;
            this.vPInput.LabelText = "vPInput";
            this.vPInput.LabelWidth = 144;
            this.vPInput.LinkedVar = null;
            this.vPInput.Location = new System.Drawing.Point(16, 40);
            this.vPInput.MaxValue = 0;
            this.vPInput.MinValue = 0;
            this.vPInput.Name = "vPInput";
            this.vPInput.Size = new System.Drawing.Size(248, 24);
            this.vPInput.TabIndex = 61;
            this.vPInput.TabStop = false;
            this.vPInput.UnitWidth = 40;
            this.vPInput.ValueText = "";
            // 
            // groupBoxProperties
            // 
            this.groupBoxProperties.ComponentsEnabled = true;
            this.groupBoxProperties.Controls.Add(this.checkBoxYaskawaInterface);
            this.groupBoxProperties.Controls.Add(this.checkBoxHallSignalOrZ1Track);
            this.groupBoxProperties.Controls.Add(this.checkBoxZeroTrackOrReferencePulse);
            this.groupBoxProperties.Controls.Add(this.checkBoxABTrackOrZ0Track);
            this.groupBoxProperties.Controls.Add(this.radioButton12V);
            this.groupBoxProperties.Controls.Add(this.radioButton5V);
            this.groupBoxProperties.Controls.Add(this.labelPowerSupply);
            this.groupBoxProperties.Controls.Add(this.vPLineCount);
            this.groupBoxProperties.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.groupBoxProperties.Location = new System.Drawing.Point(8, 72);
            this.groupBoxProperties.Name = "groupBoxProperties";
            this.groupBoxProperties.Size = new System.Drawing.Size(312, 176);
            this.groupBoxProperties.TabIndex = 29;
            this.groupBoxProperties.TabStop = false;
            this.groupBoxProperties.Text = "groupBoxProperties";
            this.groupBoxProperties.TranslationKey = null;
            // 
            // checkBoxYaskawaInterface
            // 
            this.checkBoxYaskawaInterface.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxYaskawaInterface.CheckedVarLink = null;
            this.checkBoxYaskawaInterface.Location = new System.Drawing.Point(152, 136);
            this.checkBoxYaskawaInterface.Name = "checkBoxYaskawaInterface";
            this.checkBoxYaskawaInterface.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxYaskawaInterface.Size = new System.Drawing.Size(150, 24);
            this.checkBoxYaskawaInterface.TabIndex = 68;
            this.checkBoxYaskawaInterface.Text = "checkBoxYaskawaInterface";
            this.checkBoxYaskawaInterface.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxHallSignalOrZ1Track
            // 
            this.checkBoxHallSignalOrZ1Track.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxHallSignalOrZ1Track.CheckedVarLink = null;
            this.checkBoxHallSignalOrZ1Track.Location = new System.Drawing.Point(152, 112);
            this.checkBoxHallSignalOrZ1Track.Name = "checkBoxHallSignalOrZ1Track";
            this.checkBoxHallSignalOrZ1Track.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxHallSignalOrZ1Track.Size = new System.Drawing.Size(150, 24);
            this.checkBoxHallSignalOrZ1Track.TabIndex = 67;
            this.checkBoxHallSignalOrZ1Track.Text = "checkBoxHallSignalOrZ1Track";
            this.checkBoxHallSignalOrZ1Track.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxZeroTrackOrReferencePulse
            // 
            this.checkBoxZeroTrackOrReferencePulse.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxZeroTrackOrReferencePulse.CheckedVarLink = null;
            this.checkBoxZeroTrackOrReferencePulse.Location = new System.Drawing.Point(152, 88);
            this.checkBoxZeroTrackOrReferencePulse.Name = "checkBoxZeroTrackOrReferencePulse";
            this.checkBoxZeroTrackOrReferencePulse.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxZeroTrackOrReferencePulse.Size = new System.Drawing.Size(150, 24);
            this.checkBoxZeroTrackOrReferencePulse.TabIndex = 66;
            this.checkBoxZeroTrackOrReferencePulse.Text = "checkBoxZeroTrackOrReferencePulse";
            this.checkBoxZeroTrackOrReferencePulse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxABTrackOrZ0Track
            // 
            this.checkBoxABTrackOrZ0Track.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxABTrackOrZ0Track.CheckedVarLink = null;
            this.checkBoxABTrackOrZ0Track.Location = new System.Drawing.Point(152, 64);
            this.checkBoxABTrackOrZ0Track.Name = "checkBoxABTrackOrZ0Track";
            this.checkBoxABTrackOrZ0Track.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxABTrackOrZ0Track.Size = new System.Drawing.Size(150, 24);
            this.checkBoxABTrackOrZ0Track.TabIndex = 65;
            this.checkBoxABTrackOrZ0Track.Text = "checkBoxABTrackOrZ0Track";
            this.checkBoxABTrackOrZ0Track.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButton12V
            // 
            this.radioButton12V.Location = new System.Drawing.Point(248, 40);
            this.radioButton12V.Name = "radioButton12V";
            this.radioButton12V.Size = new System.Drawing.Size(48, 24);
            this.radioButton12V.TabIndex = 64;
            this.radioButton12V.Text = "12 V";
            this.radioButton12V.TranslationKey = null;
            // 
            // radioButton5V
            // 
            this.radioButton5V.Location = new System.Drawing.Point(152, 40);
            this.radioButton5V.Name = "radioButton5V";
            this.radioButton5V.Size = new System.Drawing.Size(76, 24);
            this.radioButton5V.TabIndex = 63;
            this.radioButton5V.Text = "5 V";
            this.radioButton5V.TranslationKey = null;
            // 
            // labelPowerSupply
            // 
            this.labelPowerSupply.Location = new System.Drawing.Point(8, 40);
            this.labelPowerSupply.Name = "labelPowerSupply";
            this.labelPowerSupply.Size = new System.Drawing.Size(136, 23);
            this.labelPowerSupply.TabIndex = 13;
            this.labelPowerSupply.Text = "labelPowerSupply";
            this.labelPowerSupply.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPowerSupply.TextVarLink = null;
            // 
            // vPLineCount
            // 
            this.vPLineCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.vPLineCount.Command = null;
            this.vPLineCount.DisplayFormat.FormatString = "CD0";
            this.vPLineCount.EditFormat.FormatString = "CD0";
            this.vPLineCount.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.vPLineCount.LabelText = "vPLineCount";
            this.vPLineCount.LabelWidth = 144;
            this.vPLineCount.LinkedVar = null;
            this.vPLineCount.Location = new System.Drawing.Point(8, 16);
            this.vPLineCount.MaxValue = 0;
            this.vPLineCount.MinValue = 0;
            this.vPLineCount.Name = "vPLineCount";
            this.vPLineCount.Size = new System.Drawing.Size(248, 24);
            this.vPLineCount.TabIndex = 62;
            this.vPLineCount.UnitWidth = 40;
            this.vPLineCount.ValueMaxLength = 8;
            this.vPLineCount.ValueText = "";
            // 
            // comboPanelEncoderType
            // 
            this.comboPanelEncoderType.ComboBoxFilter = null;
            this.comboPanelEncoderType.Command = null;
            this.comboPanelEncoderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelEncoderType.LabelText = "comboPanelEncoderType";
            this.comboPanelEncoderType.LabelWidth = 144;
            this.comboPanelEncoderType.LinkedVar = null;
            this.comboPanelEncoderType.Location = new System.Drawing.Point(16, 16);
            this.comboPanelEncoderType.Name = "comboPanelEncoderType";
            this.comboPanelEncoderType.SelectedIndex = -1;
            this.comboPanelEncoderType.SelectedItem = null;
            this.comboPanelEncoderType.SelectedValue = null;
            this.comboPanelEncoderType.Size = new System.Drawing.Size(304, 24);
            this.comboPanelEncoderType.TabIndex = 60;
            // 
            // tabPageTemperatureMonitoring
            // 
            this.tabPageTemperatureMonitoring.Controls.Add(this.cPTemperatureMonitoringType);
            this.tabPageTemperatureMonitoring.Controls.Add(this.gBTempMonitoring);
            this.tabPageTemperatureMonitoring.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPageTemperatureMonitoring.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPageTemperatureMonitoring.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPageTemperatureMonitoring.Location = new System.Drawing.Point(0, 25);
            this.tabPageTemperatureMonitoring.Name = "tabPageTemperatureMonitoring";
            this.tabPageTemperatureMonitoring.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPageTemperatureMonitoring.Selected = false;
            this.tabPageTemperatureMonitoring.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPageTemperatureMonitoring.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPageTemperatureMonitoring.Size = new System.Drawing.Size(416, 359);
            this.tabPageTemperatureMonitoring.TabIndex = 5;
            this.tabPageTemperatureMonitoring.Title = "tabPageTemperatureMonitoring";
            this.tabPageTemperatureMonitoring.ToolTip = "tabPageTemperatureMonitoring";
            this.tabPageTemperatureMonitoring.Visible = false;
            // 
            // cPTemperatureMonitoringType
            // 
            this.cPTemperatureMonitoringType.ComboBoxFilter = null;
            this.cPTemperatureMonitoringType.Command = null;
            this.cPTemperatureMonitoringType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cPTemperatureMonitoringType.LabelText = "cPTemperatureMonitoringType";
            this.cPTemperatureMonitoringType.LabelWidth = 200;
            this.cPTemperatureMonitoringType.LinkedVar = null;
            this.cPTemperatureMonitoringType.Location = new System.Drawing.Point(16, 8);
            this.cPTemperatureMonitoringType.Name = "cPTemperatureMonitoringType";
            this.cPTemperatureMonitoringType.SelectedIndex = -1;
            this.cPTemperatureMonitoringType.SelectedItem = null;
            this.cPTemperatureMonitoringType.SelectedValue = null;
            this.cPTemperatureMonitoringType.Size = new System.Drawing.Size(376, 24);
            this.cPTemperatureMonitoringType.TabIndex = 70;
            // 
            // gBTempMonitoring
            // 
            this.gBTempMonitoring.ComponentsEnabled = true;
            this.gBTempMonitoring.Controls.Add(this.lbTemperature100);
            this.gBTempMonitoring.Controls.Add(this.lbTemperature25);
            this.gBTempMonitoring.Controls.Add(this.lbSeparator);
            this.gBTempMonitoring.Controls.Add(this.vPWarningMotorTemperature);
            this.gBTempMonitoring.Controls.Add(this.cPAnalogueSensorType);
            this.gBTempMonitoring.Controls.Add(this.lbCharacteristicCurve);
            this.gBTempMonitoring.Controls.Add(this.vPResistancePoint2);
            this.gBTempMonitoring.Controls.Add(this.vPResistancePoint1);
            this.gBTempMonitoring.Controls.Add(this.cPDigitalSensorType);
            this.gBTempMonitoring.Controls.Add(this.vPWireBreakMonitoring);
            this.gBTempMonitoring.Controls.Add(this.vPShortCircuitMonitoring);
            this.gBTempMonitoring.Controls.Add(this.vPMotorOverTemperature);
            this.gBTempMonitoring.Controls.Add(this.cBWireBreakMonitoring);
            this.gBTempMonitoring.Controls.Add(this.cBShortCircuitMonitoring);
            this.gBTempMonitoring.Controls.Add(this.cBWarningMotorTemperature);
            this.gBTempMonitoring.Location = new System.Drawing.Point(8, 40);
            this.gBTempMonitoring.Name = "gBTempMonitoring";
            this.gBTempMonitoring.Size = new System.Drawing.Size(400, 312);
            this.gBTempMonitoring.TabIndex = 1;
            this.gBTempMonitoring.TabStop = false;
            this.gBTempMonitoring.Text = "gBTempMonitoring";
            this.gBTempMonitoring.TranslationKey = null;
            // 
            // vPWarningMotorTemperature
            // 
            this.vPWarningMotorTemperature.Command = null;
            this.vPWarningMotorTemperature.LabelText = "";
            this.vPWarningMotorTemperature.LabelWidth = 0;
            this.vPWarningMotorTemperature.LinkedVar = null;
            this.vPWarningMotorTemperature.Location = new System.Drawing.Point(207, 64);
            this.vPWarningMotorTemperature.MaxValue = 0;
            this.vPWarningMotorTemperature.MinValue = 0;
            this.vPWarningMotorTemperature.Name = "vPWarningMotorTemperature";
            this.vPWarningMotorTemperature.Size = new System.Drawing.Size(105, 24);
            this.vPWarningMotorTemperature.TabIndex = 73;
            this.vPWarningMotorTemperature.UnitWidth = 25;
            this.vPWarningMotorTemperature.ValueMaxLength = 8;
            this.vPWarningMotorTemperature.ValueText = "";
            // 
            // cPAnalogueSensorType
            // 
            this.cPAnalogueSensorType.ComboBoxFilter = null;
            this.cPAnalogueSensorType.Command = null;
            this.cPAnalogueSensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cPAnalogueSensorType.LabelText = "cPAnalogueSensorType";
            this.cPAnalogueSensorType.LabelWidth = 191;
            this.cPAnalogueSensorType.LinkedVar = null;
            this.cPAnalogueSensorType.Location = new System.Drawing.Point(16, 16);
            this.cPAnalogueSensorType.Name = "cPAnalogueSensorType";
            this.cPAnalogueSensorType.SelectedIndex = -1;
            this.cPAnalogueSensorType.SelectedItem = null;
            this.cPAnalogueSensorType.SelectedValue = null;
            this.cPAnalogueSensorType.Size = new System.Drawing.Size(368, 24);
            this.cPAnalogueSensorType.TabIndex = 71;
            // 
            // lbCharacteristicCurve
            // 
            this.lbCharacteristicCurve.Location = new System.Drawing.Point(16, 152);
            this.lbCharacteristicCurve.Name = "lbCharacteristicCurve";
            this.lbCharacteristicCurve.Size = new System.Drawing.Size(160, 23);
            this.lbCharacteristicCurve.TabIndex = 34;
            this.lbCharacteristicCurve.Text = "lbCharacteristicCurve";
            this.lbCharacteristicCurve.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCharacteristicCurve.TextVarLink = null;
            // 
            // vPResistancePoint2
            // 
            this.vPResistancePoint2.Command = null;
            this.vPResistancePoint2.LabelText = "";
            this.vPResistancePoint2.LabelWidth = 0;
            this.vPResistancePoint2.LinkedVar = null;
            this.vPResistancePoint2.Location = new System.Drawing.Point(208, 196);
            this.vPResistancePoint2.MaxValue = 0;
            this.vPResistancePoint2.MinValue = 0;
            this.vPResistancePoint2.Name = "vPResistancePoint2";
            this.vPResistancePoint2.Size = new System.Drawing.Size(80, 24);
            this.vPResistancePoint2.TabIndex = 77;
            this.vPResistancePoint2.UnitWidth = 20;
            this.vPResistancePoint2.ValueMaxLength = 8;
            this.vPResistancePoint2.ValueText = "";
            // 
            // vPResistancePoint1
            // 
            this.vPResistancePoint1.Command = null;
            this.vPResistancePoint1.LabelText = "";
            this.vPResistancePoint1.LabelWidth = 0;
            this.vPResistancePoint1.LinkedVar = null;
            this.vPResistancePoint1.Location = new System.Drawing.Point(208, 172);
            this.vPResistancePoint1.MaxValue = 0;
            this.vPResistancePoint1.MinValue = 0;
            this.vPResistancePoint1.Name = "vPResistancePoint1";
            this.vPResistancePoint1.Size = new System.Drawing.Size(80, 24);
            this.vPResistancePoint1.TabIndex = 76;
            this.vPResistancePoint1.UnitWidth = 20;
            this.vPResistancePoint1.ValueMaxLength = 8;
            this.vPResistancePoint1.ValueText = "";
            // 
            // cPDigitalSensorType
            // 
            this.cPDigitalSensorType.ComboBoxFilter = null;
            this.cPDigitalSensorType.Command = null;
            this.cPDigitalSensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cPDigitalSensorType.LabelText = "cPDigitalSensorType";
            this.cPDigitalSensorType.LabelWidth = 191;
            this.cPDigitalSensorType.LinkedVar = null;
            this.cPDigitalSensorType.Location = new System.Drawing.Point(16, 248);
            this.cPDigitalSensorType.Name = "cPDigitalSensorType";
            this.cPDigitalSensorType.SelectedIndex = -1;
            this.cPDigitalSensorType.SelectedItem = null;
            this.cPDigitalSensorType.SelectedValue = null;
            this.cPDigitalSensorType.Size = new System.Drawing.Size(368, 24);
            this.cPDigitalSensorType.TabIndex = 78;
            // 
            // vPWireBreakMonitoring
            // 
            this.vPWireBreakMonitoring.Command = null;
            this.vPWireBreakMonitoring.LabelText = "";
            this.vPWireBreakMonitoring.LabelWidth = 0;
            this.vPWireBreakMonitoring.LinkedVar = null;
            this.vPWireBreakMonitoring.Location = new System.Drawing.Point(207, 112);
            this.vPWireBreakMonitoring.MaxValue = 0;
            this.vPWireBreakMonitoring.MinValue = 0;
            this.vPWireBreakMonitoring.Name = "vPWireBreakMonitoring";
            this.vPWireBreakMonitoring.Size = new System.Drawing.Size(105, 24);
            this.vPWireBreakMonitoring.TabIndex = 75;
            this.vPWireBreakMonitoring.UnitWidth = 25;
            this.vPWireBreakMonitoring.ValueMaxLength = 8;
            this.vPWireBreakMonitoring.ValueText = "";
            // 
            // vPShortCircuitMonitoring
            // 
            this.vPShortCircuitMonitoring.Command = null;
            this.vPShortCircuitMonitoring.LabelText = "";
            this.vPShortCircuitMonitoring.LabelWidth = 0;
            this.vPShortCircuitMonitoring.LinkedVar = null;
            this.vPShortCircuitMonitoring.Location = new System.Drawing.Point(207, 88);
            this.vPShortCircuitMonitoring.MaxValue = 0;
            this.vPShortCircuitMonitoring.MinValue = 0;
            this.vPShortCircuitMonitoring.Name = "vPShortCircuitMonitoring";
            this.vPShortCircuitMonitoring.Size = new System.Drawing.Size(105, 24);
            this.vPShortCircuitMonitoring.TabIndex = 74;
            this.vPShortCircuitMonitoring.UnitWidth = 25;
            this.vPShortCircuitMonitoring.ValueMaxLength = 8;
            this.vPShortCircuitMonitoring.ValueText = "";
            // 
            // vPMotorOverTemperature
            // 
            this.vPMotorOverTemperature.Command = null;
            this.vPMotorOverTemperature.LabelText = "vPMotorOverTemperature";
            this.vPMotorOverTemperature.LabelWidth = 191;
            this.vPMotorOverTemperature.LinkedVar = null;
            this.vPMotorOverTemperature.Location = new System.Drawing.Point(16, 40);
            this.vPMotorOverTemperature.MaxValue = 0;
            this.vPMotorOverTemperature.MinValue = 0;
            this.vPMotorOverTemperature.Name = "vPMotorOverTemperature";
            this.vPMotorOverTemperature.Size = new System.Drawing.Size(296, 24);
            this.vPMotorOverTemperature.TabIndex = 72;
            this.vPMotorOverTemperature.UnitWidth = 25;
            this.vPMotorOverTemperature.ValueMaxLength = 8;
            this.vPMotorOverTemperature.ValueText = "";
            // 
            // cBWireBreakMonitoring
            // 
            this.cBWireBreakMonitoring.CheckedVarLink = null;
            this.cBWireBreakMonitoring.Location = new System.Drawing.Point(16, 112);
            this.cBWireBreakMonitoring.Name = "cBWireBreakMonitoring";
            this.cBWireBreakMonitoring.Size = new System.Drawing.Size(186, 24);
            this.cBWireBreakMonitoring.TabIndex = 45;
            this.cBWireBreakMonitoring.Text = "cBWireBreakMonitoring";
            // 
            // cBShortCircuitMonitoring
            // 
            this.cBShortCircuitMonitoring.CheckedVarLink = null;
            this.cBShortCircuitMonitoring.Location = new System.Drawing.Point(16, 88);
            this.cBShortCircuitMonitoring.Name = "cBShortCircuitMonitoring";
            this.cBShortCircuitMonitoring.Size = new System.Drawing.Size(186, 24);
            this.cBShortCircuitMonitoring.TabIndex = 43;
            this.cBShortCircuitMonitoring.Text = "cBShortCircuitMonitoring";
            // 
            // cBWarningMotorTemperature
            // 
            this.cBWarningMotorTemperature.CheckedVarLink = null;
            this.cBWarningMotorTemperature.Location = new System.Drawing.Point(16, 62);
            this.cBWarningMotorTemperature.Name = "cBWarningMotorTemperature";
            this.cBWarningMotorTemperature.Size = new System.Drawing.Size(186, 28);
            this.cBWarningMotorTemperature.TabIndex = 40;
            this.cBWarningMotorTemperature.Text = "cBWarningMotorTemperature";
            // 
            // buttonSave
            // 
            this.buttonSave.Command = null;
            this.buttonSave.Location = new System.Drawing.Point(438, 47);
            this.buttonSave.MouseDownCommand = null;
            this.buttonSave.MouseUpCommand = null;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(136, 23);
            this.buttonSave.TabIndex = 91;
            this.buttonSave.Text = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonMotorList
            // 
            this.buttonMotorList.Command = null;
            this.buttonMotorList.Location = new System.Drawing.Point(438, 139);
            this.buttonMotorList.MouseDownCommand = null;
            this.buttonMotorList.MouseUpCommand = null;
            this.buttonMotorList.Name = "buttonMotorList";
            this.buttonMotorList.Size = new System.Drawing.Size(136, 23);
            this.buttonMotorList.TabIndex = 93;
            this.buttonMotorList.Text = "buttonMotorList";
            this.buttonMotorList.Click += new System.EventHandler(this.ButtonMotorList_Click);
            // 
            // vPMotorName
            // 
            this.vPMotorName.Command = null;
            this.vPMotorName.EnumBinding = true;
            this.vPMotorName.LabelText = "vPMotorName";
            this.vPMotorName.LabelWidth = 124;
            this.vPMotorName.LinkedVar = null;
            this.vPMotorName.Location = new System.Drawing.Point(16, 16);
            this.vPMotorName.MaxValue = 0;
            this.vPMotorName.MinValue = 0;
            this.vPMotorName.Name = "vPMotorName";
            this.vPMotorName.Size = new System.Drawing.Size(300, 24);
            this.vPMotorName.TabIndex = 1;
            this.vPMotorName.UnitWidth = 10;
            this.vPMotorName.ValueMaxLength = 32;
            this.vPMotorName.ValueText = "";
            this.vPMotorName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.vPMotorName.ValueTranslate = false;
            // 
            // buttonLoad
            // 
            this.buttonLoad.Command = null;
            this.buttonLoad.Location = new System.Drawing.Point(438, 16);
            this.buttonLoad.MouseDownCommand = null;
            this.buttonLoad.MouseUpCommand = null;
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(136, 23);
            this.buttonLoad.TabIndex = 90;
            this.buttonLoad.Text = "buttonLoad";
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Command = null;
            this.buttonNew.Location = new System.Drawing.Point(438, 98);
            this.buttonNew.MouseDownCommand = null;
            this.buttonNew.MouseUpCommand = null;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(136, 23);
            this.buttonNew.TabIndex = 92;
            this.buttonNew.Text = "buttonNew";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // checkBoxBrakeCheck
            // 
            this.checkBoxBrakeCheck.CheckedVarLink = null;
            this.checkBoxBrakeCheck.Location = new System.Drawing.Point(321, 16);
            this.checkBoxBrakeCheck.Name = "checkBoxBrakeCheck";
            this.checkBoxBrakeCheck.Size = new System.Drawing.Size(96, 24);
            this.checkBoxBrakeCheck.TabIndex = 2;
            this.checkBoxBrakeCheck.Text = "checkBoxBrakeCheck";
            // 
            // lbSeparator
            // 
            this.lbSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSeparator.Location = new System.Drawing.Point(16, 144);
            this.lbSeparator.Name = "lbSeparator";
            this.lbSeparator.Size = new System.Drawing.Size(368, 1);
            this.lbSeparator.TabIndex = 49;
            this.lbSeparator.Text = "label1";
            // 
            // lbTemperature25
            // 
            this.lbTemperature25.Location = new System.Drawing.Point(16, 172);
            this.lbTemperature25.Name = "lbTemperature25";
            this.lbTemperature25.Size = new System.Drawing.Size(180, 24);
            this.lbTemperature25.TabIndex = 50;
            this.lbTemperature25.Text = "lbTemperature25";
            this.lbTemperature25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTemperature25.TextVarLink = null;
            // 
            // lbTemperature100
            // 
            this.lbTemperature100.Location = new System.Drawing.Point(16, 196);
            this.lbTemperature100.Name = "lbTemperature100";
            this.lbTemperature100.Size = new System.Drawing.Size(180, 24);
            this.lbTemperature100.TabIndex = 51;
            this.lbTemperature100.Text = "lbTemperature100";
            this.lbTemperature100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTemperature100.TextVarLink = null;
            // 
            // UserDefinedMotorSettingsDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(583, 475);
            this.ControlBox = false;
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.vPMotorName);
            this.Controls.Add(this.buttonMotorList);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.tabControlUserDefinedMotor);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.checkBoxBrakeCheck);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpInfo.HelpFile = "MeasurementSettings";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserDefinedMotorSettingsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UserDefinedMotorSettingsDialog";
            this.tabControlUserDefinedMotor.ResumeLayout(false);
            this.tabPageSpecification.ResumeLayout(false);
            this.tabPageMeasuringSystem.ResumeLayout(false);
            this.groupBoxProperties.ResumeLayout(false);
            this.tabPageTemperatureMonitoring.ResumeLayout(false);
            this.gBTempMonitoring.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Hook that runs once the service provider is set up. After the base setup it makes eight
        /// ValueChanged subscriptions, two of them on the analogue sensor type. It then copies the
        /// CmmpAs configuration into the temporary set and brings the nominal voltage colour, the
        /// measuring-system tab, the temperature tab and the Load button into line with those
        /// values.
        /// </summary>
        protected override void InitSP()
        {
            // Base setup comes first; the subscriptions below use
            // this.ServiceProvider.GlobalVariables.
            base.InitSP();
            
            // EventHandler for reset-calls
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.EncoderType.Fullname].ValueChanged += new System.EventHandler(this.EncoderTypeChanged);
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.TemperatureMonitoringType.Fullname].ValueChanged += new System.EventHandler(this.TemperatureMonitoringType_ValueChanged);
            // The analogue sensor type gets two handlers: this one, which is shared with the
            // monitoring type, and TemperatureMonitoringAnalogueSensorType_ValueChanged below. One
            // change to the sensor type runs both.
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueSensorType.Fullname].ValueChanged += new System.EventHandler(this.TemperatureMonitoringType_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueWarningActive.Fullname].ValueChanged += new System.EventHandler(this.TemperatureMonitoringAnalogueWarningActive_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueShortCircuitMonitoringActive.Fullname].ValueChanged += new System.EventHandler(this.TemperatureMonitoringAnalogueShortCircuitMonitoringActive_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueWireBreakageMonitoringActive.Fullname].ValueChanged += new System.EventHandler(this.TemperatureMonitoringAnalogueWireBreakageMonitoringActive_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueSensorType.Fullname].ValueChanged += new System.EventHandler(this.TemperatureMonitoringAnalogueSensorType_ValueChanged);

            // Keeps the colour and hint on the nominal voltage panel current as the value is
            // edited.
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.NominalVoltage.Fullname].ValueChanged += new EventHandler(this.NominalVoltageValueChanged);

            //
            // Copy original temp. objekts.
            //
            this.CopyOriginalParametersToTempParameters();

            // The handlers are attached before the copy, so any events the copy raises are
            // handled. These explicit calls then set every control from the copied values, whether
            // or not an event fired.
            this.UpdateNominalVoltage();
            this.UpdateMeasuringSystem();
            this.UpdateTemperatureMonitoringControls();

            // Reads the motor folder so that the Load button shows whether any saved motor exists.
            this.UpdateUserDefinedMotorList();
        }

        /// <summary>
        /// Mirrors InitSP one subscription for one. Removing a freshly created delegate works
        /// because delegates to the same method on the same instance compare equal. A missing
        /// removal would leave the global variable holding this dialog and calling into it after it
        /// closes.
        /// </summary>
        protected override void CleanupSP()
        {
            // remove EventHandler for reset-calls
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.EncoderType.Fullname].ValueChanged -= new System.EventHandler(this.EncoderTypeChanged);
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.TemperatureMonitoringType.Fullname].ValueChanged -= new System.EventHandler(this.TemperatureMonitoringType_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueSensorType.Fullname].ValueChanged -= new System.EventHandler(this.TemperatureMonitoringType_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueWarningActive.Fullname].ValueChanged -= new System.EventHandler(this.TemperatureMonitoringAnalogueWarningActive_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueShortCircuitMonitoringActive.Fullname].ValueChanged -= new System.EventHandler(this.TemperatureMonitoringAnalogueShortCircuitMonitoringActive_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueWireBreakageMonitoringActive.Fullname].ValueChanged -= new System.EventHandler(this.TemperatureMonitoringAnalogueWireBreakageMonitoringActive_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueSensorType.Fullname].ValueChanged -= new System.EventHandler(this.TemperatureMonitoringAnalogueSensorType_ValueChanged);

            this.ServiceProvider.GlobalVariables[this.UserDefinedMotorParameters.NominalVoltage.Fullname].ValueChanged -= new EventHandler(this.NominalVoltageValueChanged);

            // Base cleanup runs last, after every handler that used this.ServiceProvider is gone.
            base.CleanupSP();
        }

        /// <summary>
        /// Only OK writes the temporary set back to the configuration. The DialogResult assignment
        /// then closes the modal dialog.
        /// </summary>
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            this.CopyTempParametersToOriginalParameters();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel writes nothing back. The configuration keeps the values InitSP copied from, and
        /// any edits stay only in the temporary set.
        /// </summary>
        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            this.ServiceProvider.Help.ShowHelp(this);
        }

        //
        // EventHandlers for managing document.
        //
        #region [EventHandlers]
        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            // Stores the temporary values as a motor file named after the motor. It validates the
            // set, builds a motor from it, points the document at the trimmed name plus .xml
            // inside UserDefinedMotorFilesPath, asks before overwriting, creates the folder if
            // needed, saves and refreshes the list. saving stays true unless a catch clears it,
            // and it controls the success message.
            bool saving = true;

            // If validation fails, nothing is built or written and only the invalid-parameter
            // message appears.
            if (IsValidUserDefinedMotor())
            {
                try
                {
                    // The motor object receives the name untrimmed; only the file name below uses
                    // Trim.
                    UserDefinedMotor userDefinedMotor = new UserDefinedMotor(Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.MotorName.GetValue(this.ServiceProvider));
                    // Converts torque, speed, inertia and supply into stored units. An unknown
                    // measuring-system index or supply value throws here and lands in the general
                    // catch below, which shows the exception message.
                    GetUserDefinedMotorData(userDefinedMotor);

                    // The shared document receives the new motor and replaces whatever Load put
                    // there.
                    this.UserDefinedMotorDocument.UserDefinedMotor = userDefinedMotor;
                    // For example, the name " Servo 1 " gives the file Servo 1.xml inside
                    // UserDefinedMotorFilesPath.
                    this.UserDefinedMotorDocument.UserDefinedMotorFilePath = System.IO.Path.Combine(((DrivesDataManager)this.ServiceProvider).UserDefinedMotorFilesPath, userDefinedMotor.Name.Trim() + ".xml");

                    if (System.IO.File.Exists(this.UserDefinedMotorDocument.UserDefinedMotorFilePath))
                    {
                        // Button2, No, is the default, so pressing Enter keeps the existing file.
                        if (DialogResult.No == MessageBox.Show(this, this.ServiceProvider, "UserDefinedMotorManagementSaveMotorAlreadyExistsText", "UserDefinedMotorManagementSaveMotorAlreadyExistsCaption", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        {
                            // Returning here skips the success message. The document already holds
                            // the new motor and path, although nothing has been written.
                            return;
                        }
                    }
                    ((CmmpAsDataManager)this.ServiceProvider).CreateDirectoryIfNecessary(System.IO.Path.GetDirectoryName(this.UserDefinedMotorDocument.UserDefinedMotorFilePath));
                    // The folder was created above if needed, before this write.
                    this.UserDefinedMotorDocument.Save(this.UserDefinedMotorDocument.UserDefinedMotorFilePath);

                    // After the first successful save into an empty folder, this refresh can
                    // enable the Load button.
                    this.UpdateUserDefinedMotorList();

                }
                catch (UnauthorizedAccessException)
                {
                    // Access errors get their own message keys, and saving is cleared so that no
                    // success message follows.
                    MessageBox.Show(this, this.ServiceProvider, "UserDefinedMotorManagementSaveMotorUnauthorizedAccessText", "UserDefinedMotorManagementSaveMotorErrorCaption", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    saving = false;
                }
                catch (Exception ex)
                {
                    // Other exceptions show the translated error text with the exception message
                    // on a new line.
                    string messageText = this.ServiceProvider.TransTable["UserDefinedMotorSaveErrorText"].TranslatedMsg + Environment.NewLine + ex.Message;
                    MessageBox.Show(this, this.ServiceProvider, messageText, "UserDefinedMotorSaveErrorCaption", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    saving = false;
                }
                // Success is shown only when no catch ran and the overwrite question did not end
                // the method.
                if (saving) MessageBox.Show(this, this.ServiceProvider, "UserDefinedMotorManagementSaveMotorSuccessful", "UserDefinedMotorManagementSaveMotorSuccessfulCaption", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Invalid parameters produce this message only; the file and the document are left
                // untouched.
                MessageBox.Show(this, this.ServiceProvider, "UserDefinedMotorParameterInvalidText", "UserDefinedMotorParameterInvalidCaption", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonMotorList_Click(object sender, System.EventArgs e)
        {
            // The management dialog is modal over this one and is disposed when the block ends.
            // Whatever it changed in the folder, the list is read again afterwards.
            using (UserDefinedMotorManagementDialog dialog = new UserDefinedMotorManagementDialog(this.ServiceProvider))
            {
                dialog.ShowDialog(this);
            }
            UpdateUserDefinedMotorList();
        }

        private void buttonLoad_Click(object sender, System.EventArgs e)
        {
            // The temporary values are replaced only after the user confirms with OK and the
            // selection dialog returns a V10 document. Cancel or a null document leaves everything
            // as it was.
            using (UserDefinedMotorSelectionDialog dialog = new UserDefinedMotorSelectionDialog(this.ServiceProvider))
            {
                DialogResult dialogResult = dialog.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    UserDefinedMotorDocument userDefinedMotorDocument = dialog.UserDefinedMotorDocument;
                    if (userDefinedMotorDocument != null)
                    {
                        // Documents of other versions are rejected with a message rather than
                        // converted.
                        if (userDefinedMotorDocument is UserDefinedMotorDocumentV10)
                        {
                            // The loaded document also becomes the Save target; a later Save
                            // overwrites its motor and path.
                            this.UserDefinedMotorDocument = (UserDefinedMotorDocumentV10)userDefinedMotorDocument;
                            // Writes the loaded motor into the temporary variables, converting
                            // values to display units on the way.
                            this.UpdateUserDefinedMotor();
                        }
                        else
                        {
                            MessageBox.Show(this, this.ServiceProvider, "UserDefinedMotorWrongFileVersion", "UserDefinedMotorWrongFileVersionTitle", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the temporary set to defaults that depend on the controller, through the defaults
        /// manager, then redraws the two dependent tabs. The document and the motor list stay as
        /// they are.
        /// </summary>
        private void buttonNew_Click(object sender, System.EventArgs e)
        {
            //
            // Reset to defaults that does depended on the specifications of the controller.
            //
            ((CmmpAsDefaultsManager)((CmmpAsDataManager)this.ServiceProvider).Plugin.DefaultsManager).ResetUserDefinedMotorData(this.UserDefinedMotorParameters);
            // The tabs are redrawn explicitly instead of relying on the ValueChanged handlers.
            this.UpdateMeasuringSystem();
            this.UpdateTemperatureMonitoringControls();
        }
        #endregion

        //
        // EventHandlers to update motor data.
        //
        #region [EventHandlers motor data reset]
        private void EncoderTypeChanged(object sender, System.EventArgs e)
        {
            ((CmmpAsDefaultsManager)((CmmpAsDataManager)this.ServiceProvider).Plugin.DefaultsManager).ResetUserDefinedMotorDataMeasuringSystem(Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters);
            // On every encoder type change the defaults manager first resets the measuring-system
            // values of the temporary set, and then the input panel and the option group are
            // redrawn for the new type.
            this.UpdateMeasuringSystem();
        }

        /// <summary>
        /// Runs when either the monitoring type or the analogue sensor type changes. It forces the
        /// sensor type to KTY81822xx, redraws the tab and then resets the sensor values. For
        /// example, switching from DigitalX6 to AnalogueX2AX2B shows the analogue controls with
        /// KTY81822xx selected and both resistance points disabled.
        /// </summary>
        private void TemperatureMonitoringType_ValueChanged(object sender, System.EventArgs e)
        {
            this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueSensorType.SetValue(this.ServiceProvider, Constants.Enums.TemperatureMonitoringAnalogueSensorType.KTY81822xx);
            // The redraw reads the sensor type forced on the line above.
            this.UpdateTemperatureMonitoringControls();
            ((CmmpAsDefaultsManager)((CmmpAsDataManager)this.ServiceProvider).Plugin.DefaultsManager).ResetUserDefinedMotorDataTemperatureSensorValues(Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters);
        }

        /// <summary>
        /// The three Active-flag handlers only redraw the tab, which enables or disables the value
        /// panel next to each check box.
        /// </summary>
        private void TemperatureMonitoringAnalogueWarningActive_ValueChanged(object sender, System.EventArgs e)
        {
            this.UpdateTemperatureMonitoringControls();
        }

        private void TemperatureMonitoringAnalogueShortCircuitMonitoringActive_ValueChanged(object sender, System.EventArgs e)
        {
            this.UpdateTemperatureMonitoringControls();
        }

        private void TemperatureMonitoringAnalogueWireBreakageMonitoringActive_ValueChanged(object sender, System.EventArgs e)
        {
            this.UpdateTemperatureMonitoringControls();
        }

        /// <summary>
        /// Redraws first, so the resistance points are enabled or disabled for the new type, and
        /// then has the defaults manager reset the resistance values.
        /// </summary>
        private void TemperatureMonitoringAnalogueSensorType_ValueChanged(object sender, System.EventArgs e)
        {
            this.UpdateTemperatureMonitoringControls();
            ((CmmpAsDefaultsManager)((CmmpAsDataManager)this.ServiceProvider).Plugin.DefaultsManager).ResetAnalogSensorResistanceValues(Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters);
        }

        private void NominalVoltageValueChanged(object sender, EventArgs e)
        {
            this.UpdateNominalVoltage();
        }

        /// <summary>
        /// Flags a nominal voltage below the controller's LoadVoltage. For example, 230 against 325
        /// turns the panel orange and shows the translated UserDefinedMotorControllerVoltage text
        /// with 325 inserted. 325 against 325 is not below, so the panel gets the window colour and
        /// the label is cleared.
        /// </summary>
        private void UpdateNominalVoltage()
        {
            double nominalVoltage = UserDefinedMotorParameters.NominalVoltage.GetValue(this.ServiceProvider);
            // The controller voltage is taken from CurrentControllerData of the defaults manager
            // at each call.
            double controllerVoltage = ((CmmpAsDefaultsManager)((CmmpAsDataManager)this.ServiceProvider).Plugin.DefaultsManager).CurrentControllerData.LoadVoltage;

            if (nominalVoltage < controllerVoltage)
            {
                CmmpAsGuiManager.ChangeColorForValuePanel(this.vPNominalVoltage, System.Drawing.Color.Orange);

                string StringControllerVoltage = this.ServiceProvider.TransTable.Translate("UserDefinedMotorControllerVoltage");
                // The translated text is used as a format string, and controllerVoltage fills its
                // placeholder.
                StringControllerVoltage = string.Format(StringControllerVoltage, controllerVoltage);
                this.lbControllerVoltage.Text = StringControllerVoltage;
            }
            else
            {
                // The window system colour restores the normal look, and the empty text hides the
                // hint.
                CmmpAsGuiManager.ChangeColorForValuePanel(this.vPNominalVoltage, System.Drawing.SystemColors.Window);
                this.lbControllerVoltage.Text = "";
            }

        }

        #endregion

        //
        // Update ui "components"
        //
        #region [UpdateGUI]

        private void UpdateMeasuringSystem()
        {
            // Reads the encoder type once and passes it to both updates, so the input panel and
            // the option group reflect the same value.
            Constants.Enums.UserDefinedMotorEncoder encoderType = UserDefinedMotorParameters.EncoderType.GetValue(this.ServiceProvider);
            this.UpdateInputPanel(encoderType);
            this.UpdateMeasuringSystemProperties(encoderType);
        }

        private void UpdateUserDefinedMotorList()
        {
            // Replaces the list with a fresh read of UserDefinedMotorFilesPath, then updates the
            // Load button from its Count.
            this.userDefinedMotorList = this.userDefinedMotorDocumentManager.GetUserDefinedMotors(((DrivesDataManager)this.ServiceProvider).UserDefinedMotorFilesPath);
            this.UpdateControls();
        }

        private void UpdateControls()
        {
            // A count of 0 disables Load; any entry enables it.
            this.buttonLoad.Enabled = (this.userDefinedMotorList.Count > 0);
        }

        private void UpdateMeasuringSystemProperties(Constants.Enums.UserDefinedMotorEncoder type)
        {
            // The controls keep whatever the previous encoder type left, so each branch sets
            // visibility, enabled state and, where they differ, keys and bookmarks again. Anything
            // a branch skips keeps its previous value. Resolver and every type without a case,
            // including Undefined, hide the whole group.
            switch (type)
            {
                case Constants.Enums.UserDefinedMotorEncoder.Resolver:
                    this.groupBoxProperties.Visible = false;
                    break;
                // Digital shows line count, supply, AB and Index plus the Yaskawa option, and
                // hides Hall.
                case Constants.Enums.UserDefinedMotorEncoder.Digital:
                    this.groupBoxProperties.Visible = true;
                    this.vPLineCount.Visible = true;
                    this.labelPowerSupply.Visible = true;
                    this.radioButton5V.Visible = true;
                    this.radioButton12V.Visible = true;
                    this.checkBoxABTrackOrZ0Track.Visible = true;
                    this.checkBoxZeroTrackOrReferencePulse.Visible = true;
                    this.checkBoxABTrackOrZ0Track.Enabled = true;
                    this.checkBoxZeroTrackOrReferencePulse.Enabled = true;
                    this.checkBoxHallSignalOrZ1Track.Visible = false;
                    // Yaskawa takes the Hall box's designer slot while Hall is hidden. No branch
                    // moves it back, because every other branch hides it.
                    this.checkBoxYaskawaInterface.Location = new System.Drawing.Point(152, 112);
                    this.checkBoxYaskawaInterface.Visible = true;

                    // Digital uses the AB/Index/Hall texts. Analog and the serial types switch to
                    // Z0/Reference/Z1, so the keys must be set back here.
                    this.checkBoxABTrackOrZ0Track.TranslationKey = "UserDefinedMotorEncoderX2BOptionAB";
                    this.checkBoxZeroTrackOrReferencePulse.TranslationKey = "UserDefinedMotorEncoderX2BOptionIndex";
                    this.checkBoxHallSignalOrZ1Track.TranslationKey = "UserDefinedMotorEncoderX2BOptionHallEncoder";

                    this.checkBoxABTrackOrZ0Track.HelpInfo.Bookmark = "UserDefinedMotorEncoderX2BOptionAB";
                    this.checkBoxZeroTrackOrReferencePulse.HelpInfo.Bookmark = "UserDefinedMotorEncoderX2BOptionIndex";
                    this.checkBoxHallSignalOrZ1Track.HelpInfo.Bookmark = "UserDefinedMotorEncoderX2BOptionHallEncoder";
                    break;
                // Analog shows Hall/Z1 as a third option and hides Yaskawa.
                case Constants.Enums.UserDefinedMotorEncoder.Analog:
                    this.groupBoxProperties.Visible = true;
                    this.vPLineCount.Visible = true;
                    this.labelPowerSupply.Visible = true;
                    this.radioButton5V.Visible = true;
                    this.radioButton12V.Visible = true;
                    this.checkBoxABTrackOrZ0Track.Visible = true;
                    this.checkBoxZeroTrackOrReferencePulse.Visible = true;
                    // Enabled again because a serial type shown earlier may have disabled these
                    // boxes.
                    this.checkBoxABTrackOrZ0Track.Enabled = true;
                    this.checkBoxZeroTrackOrReferencePulse.Enabled = true;
                    this.checkBoxHallSignalOrZ1Track.Visible = true;
                    this.checkBoxYaskawaInterface.Visible = false;

                    this.checkBoxABTrackOrZ0Track.TranslationKey = "UserDefinedMotorEncoderX2BOptionZ0";
                    this.checkBoxZeroTrackOrReferencePulse.TranslationKey = "UserDefinedMotorEncoderX2BOptionReference";
                    this.checkBoxHallSignalOrZ1Track.TranslationKey = "UserDefinedMotorEncoderX2BOptionZ1";

                    this.checkBoxABTrackOrZ0Track.HelpInfo.Bookmark = "UserDefinedMotorEncoderX2BOptionZ0";
                    this.checkBoxZeroTrackOrReferencePulse.HelpInfo.Bookmark = "UserDefinedMotorEncoderX2BOptionReference";
                    this.checkBoxHallSignalOrZ1Track.HelpInfo.Bookmark = "UserDefinedMotorEncoderX2BOptionZ1";
                    break;
                case Constants.Enums.UserDefinedMotorEncoder.SerialInterfaceEndat21:
                case Constants.Enums.UserDefinedMotorEncoder.SerialInterfaceEndat22:
                case Constants.Enums.UserDefinedMotorEncoder.SerialInterfaceHiperface:
                    this.groupBoxProperties.Visible = true;
                    // Serial interfaces hide the line count but keep the supply choice and the
                    // first two options.
                    this.vPLineCount.Visible = false;
                    this.labelPowerSupply.Visible = true;
                    this.radioButton5V.Visible = true;
                    this.radioButton12V.Visible = true;
                    this.checkBoxABTrackOrZ0Track.Visible = true;
                    this.checkBoxZeroTrackOrReferencePulse.Visible = true;
                    this.checkBoxHallSignalOrZ1Track.Visible = false;
                    this.checkBoxYaskawaInterface.Visible = false;

                    this.checkBoxABTrackOrZ0Track.TranslationKey = "UserDefinedMotorEncoderX2BOptionZ0";
                    this.checkBoxZeroTrackOrReferencePulse.TranslationKey = "UserDefinedMotorEncoderX2BOptionReference";

                    this.checkBoxABTrackOrZ0Track.HelpInfo.Bookmark = "UserDefinedMotorEncoderX2BOptionZ0";
                    this.checkBoxZeroTrackOrReferencePulse.HelpInfo.Bookmark = "UserDefinedMotorEncoderX2BOptionReference";
                    // For EnDat21 AB/Z0 stays editable and Reference is cleared and locked. For
                    // EnDat22 both are cleared and locked. For Hiperface AB/Z0 is locked checked
                    // and Reference is locked cleared.
                    if (type == Constants.Enums.UserDefinedMotorEncoder.SerialInterfaceEndat21)
                    {
                        this.checkBoxABTrackOrZ0Track.Enabled = true;
                        this.checkBoxZeroTrackOrReferencePulse.Enabled = false;
                        this.checkBoxZeroTrackOrReferencePulse.Checked = false;
                    }
                    if (type == Constants.Enums.UserDefinedMotorEncoder.SerialInterfaceEndat22)
                    {
                        this.checkBoxABTrackOrZ0Track.Enabled = false;
                        this.checkBoxABTrackOrZ0Track.Checked = false;
                        this.checkBoxZeroTrackOrReferencePulse.Enabled = false;
                        this.checkBoxZeroTrackOrReferencePulse.Checked = false;
                    }
                    if (type == Constants.Enums.UserDefinedMotorEncoder.SerialInterfaceHiperface)
                    {
                        this.checkBoxABTrackOrZ0Track.Enabled = false;
                        this.checkBoxABTrackOrZ0Track.Checked = true;
                        this.checkBoxZeroTrackOrReferencePulse.Enabled = false;
                        this.checkBoxZeroTrackOrReferencePulse.Checked = false;
                    }
                    break;
                default:
                    // Types without a case hide the whole option group.
                    this.groupBoxProperties.Visible = false;
                    break;
            }
        }

        private void UpdateInputPanel(Constants.Enums.UserDefinedMotorEncoder type)
        {
            // Undefined and Resolver report the X2A input, and every other type reports X2B.
            switch (type)
            {
                case Constants.Enums.UserDefinedMotorEncoder.Undefined:
                case Constants.Enums.UserDefinedMotorEncoder.Resolver:
                    this.vPInput.ValueText = this.ServiceProvider.TransTable.Translate("SecondEncoderInputX2A");
                    break;
                default:
                    this.vPInput.ValueText = this.ServiceProvider.TransTable.Translate("SecondEncoderInputX2B");
                    break;
            }
            // The translated text itself is stored in the Input parameter, so that parameter holds
            // text in the current UI language.
            this.UserDefinedMotorParameters.Input.SetValue(this.ServiceProvider, this.vPInput.ValueText);
        }

        #endregion

        //
        // Copy range variables
        //
        #region [CopyRangeVars UI<->IOData]
        private void CopyOriginalParametersToTempParameters()
        {
            // The receiver takes its values from the argument, so the temporary runtime set the
            // controls are bound to is filled from the CmmpAs configuration. This is called only
            // from InitSP.
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.GetValueFrom
                                        (this.ServiceProvider, Constants.Params.CmmpAs.Configuration.UserDefinedMotor);
        }

        private void CopyTempParametersToOriginalParameters()
        {
            // Here the direction is reversed: the CmmpAs configuration takes the temporary values.
            // This copy must come first, because the lines below read the CmmpAs set.
            Constants.Params.CmmpAs.Configuration.UserDefinedMotor.GetValueFrom
                                        (this.ServiceProvider, Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor);

            // Update Motor Temperature Range
            ((CmmpAsDefaultsManager)((CmmpAsDataManager)this.ServiceProvider).Plugin.DefaultsManager).UpdateUserDefinedMotorData();

            // Update motor values that are stored in specific motor parameter list
            Constants.Params.CmmpAs.Motor.Current.MaximumCurrent.DisplayValue.SetValue(this.ServiceProvider, Constants.Params.CmmpAs.Configuration.UserDefinedMotor.Parameters.MaximumCurrent.DisplayValue.GetValue(this.ServiceProvider));
            // Maximum current, rated current, torque constant and pole pairs are also copied into
            // the motor parameter lists. The rated current comes from the RatedCurrentTemp
            // variable.
            Constants.Params.CmmpAs.Motor.Current.RatedCurrent.DisplayValue.SetValue(this.ServiceProvider, Constants.Params.CmmpAs.Configuration.UserDefinedMotor.Parameters.RatedCurrentTemp.DisplayValue.GetValue(this.ServiceProvider));
            Constants.Params.CmmpAs.Motor.Data.TorqueConstant.DisplayValue.SetValue(this.ServiceProvider, Constants.Params.CmmpAs.Configuration.UserDefinedMotor.Parameters.TorqueConstant.DisplayValue.GetValue(this.ServiceProvider));
            Constants.Params.CmmpAs.Motor.Data.PolePairs.SetValue(this.ServiceProvider, Constants.Params.CmmpAs.Configuration.UserDefinedMotor.Parameters.PolePairs.GetValue(this.ServiceProvider));

            // The brake flag is read from the temporary set, which after the copy above holds the
            // same value, and mirrored into BrakeInstalled.
            bool brakeInstalled = UserDefinedMotorParameters.Brake.GetValue(this.ServiceProvider);
            Constants.Params.CmmpAs.Configuration.BrakeInstalled.SetValue(this.ServiceProvider, brakeInstalled);
        }



        #endregion

        //
        // Helper method.
        //

        private void UpdateTemperatureMonitoringControls()
        {
            // Reads five values and derives visibility and enabled state from them. For example,
            // AnalogueX2AX2B with sensor KTY81822xx and only the warning flag set shows the
            // analogue controls, enables the warning panel, and disables the short-circuit and
            // wire-break panels and both resistance points; the digital combo stays hidden.
            Constants.Enums.TemperatureMonitoringType typeMonitoring = this.UserDefinedMotorParameters.TemperatureMonitoringType.GetValue(this.ServiceProvider);
            Constants.Enums.TemperatureMonitoringAnalogueSensorType typeAnalogSensor = this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueSensorType.GetValue(this.ServiceProvider);
            bool warningActive = this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueWarningActive.GetValue(this.ServiceProvider);
            bool shortCircuitActive = this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueShortCircuitMonitoringActive.GetValue(this.ServiceProvider);
            bool wireBreakActive = this.UserDefinedMotorParameters.TemperatureMonitoringAnalogueWireBreakageMonitoringActive.GetValue(this.ServiceProvider);

            // enable controls for TabPage temperature monitoring:
            bool tempSensorMonitoringType = typeMonitoring == Constants.Enums.TemperatureMonitoringType.AnalogueX2AX2B;

            // The digital sensor combo is shown only for DigitalX6.
            this.cPDigitalSensorType.Visible = (typeMonitoring == Constants.Enums.TemperatureMonitoringType.DigitalX6);

            // Every analogue-only control follows this one flag.
            this.cBWarningMotorTemperature.Visible = tempSensorMonitoringType;
            this.cBShortCircuitMonitoring.Visible = tempSensorMonitoringType;
            this.cBWireBreakMonitoring.Visible = tempSensorMonitoringType;
            this.vPMotorOverTemperature.Visible = tempSensorMonitoringType;
            this.vPWarningMotorTemperature.Visible = tempSensorMonitoringType;
            this.vPShortCircuitMonitoring.Visible = tempSensorMonitoringType;
            this.vPWireBreakMonitoring.Visible = tempSensorMonitoringType;
            this.cPAnalogueSensorType.Visible = tempSensorMonitoringType;
            this.vPMotorOverTemperature.Visible = tempSensorMonitoringType;
            this.lbSeparator.Visible = tempSensorMonitoringType;
            this.lbCharacteristicCurve.Visible = tempSensorMonitoringType;
            this.lbTemperature25.Visible = tempSensorMonitoringType;
            this.lbTemperature100.Visible = tempSensorMonitoringType;
            this.vPResistancePoint1.Visible = tempSensorMonitoringType;
            this.vPResistancePoint2.Visible = tempSensorMonitoringType;
            
            // Curve points are shown for the analogue type but editable only for
            // UserDefined2Values.
            this.vPResistancePoint1.Enabled = tempSensorMonitoringType && typeAnalogSensor == Constants.Enums.TemperatureMonitoringAnalogueSensorType.UserDefined2Values;
            this.vPResistancePoint2.Enabled = tempSensorMonitoringType && typeAnalogSensor == Constants.Enums.TemperatureMonitoringAnalogueSensorType.UserDefined2Values;

            // Inactive disables the whole group, and in WinForms a disabled container also
            // disables its children whatever their own Enabled value.
            this.gBTempMonitoring.Enabled = !(typeMonitoring == Constants.Enums.TemperatureMonitoringType.Inactive);
            // Outside the analogue type these panels are disabled as well as hidden.
            this.vPWarningMotorTemperature.Enabled = tempSensorMonitoringType ? warningActive : false;
            this.vPShortCircuitMonitoring.Enabled = tempSensorMonitoringType ? shortCircuitActive : false;
            this.vPWireBreakMonitoring.Enabled = tempSensorMonitoringType ? wireBreakActive : false;
        }

        private bool IsValidUserDefinedMotor()
        {
            // The parameter set does the validation; Save writes a file only when it passes.
            return Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.IsValid(this.ServiceProvider);
        }

        private void GetUserDefinedMotorData(UserDefinedMotor motor)
        {
            // Fills the motor from the temporary set. Torque constant, maximum torque, speed limit
            // and inertia go through the ToStandardUnit converters, and the supply goes through
            // the 5/12 mapping. The remaining values are stored as displayed, and enums are stored
            // as ints.
            motor.Brake = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.Brake.GetValue(this.ServiceProvider);
            motor.NominalVoltage = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.NominalVoltage.GetValue(this.ServiceProvider);
            // Conversion uses the measuring-system index read now, so the stored value does not
            // depend on the unit shown when saving.
            motor.RotorMomentOfInertia = this.ConvertRotorMomentOfInertiaToStandardUnit(Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.RotorMomentOfInertia.DisplayValue.GetValue(this.ServiceProvider));
            motor.MotorInductance = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.MotorInductance.DisplayValue.GetValue(this.ServiceProvider);
            motor.MotorResistance = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.MotorResistance.DisplayValue.GetValue(this.ServiceProvider);
            // Every saved motor gets 0 here; no control edits this value.
            motor.EmfConstant = 0;
            motor.TorqueConstant = this.ConvertTorqueToStandardUnit(Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TorqueConstant.DisplayValue.GetValue(this.ServiceProvider));
            motor.SpeedLimit = this.ConvertSpeedLimitToStandardUnit(Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.SpeedLimit.DisplayValue.GetValue(this.ServiceProvider));
            // RatedCurrentTemp is the variable the rated current panel is bound to, and it is
            // saved as RatedCurrent.
            motor.RatedCurrent = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.RatedCurrentTemp.DisplayValue.GetValue(this.ServiceProvider);
            motor.MaximumCurrent = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.MaximumCurrent.DisplayValue.GetValue(this.ServiceProvider);
            motor.MaximumTorque = this.ConvertTorqueToStandardUnit(Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.MaximumTorque.DisplayValue.GetValue(this.ServiceProvider));
            motor.PolePairs = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.PolePairs.GetValue(this.ServiceProvider);
            // Enums are stored as ints; UpdateUserDefinedMotor casts them back.
            motor.EncoderType = (int)Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderType.GetValue(this.ServiceProvider);
            motor.EncoderLineCount = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderLineCount.GetValue(this.ServiceProvider);
            motor.EncoderPowerSupply = this.ConvertEncoderPowerSupplyToStandardUnit(Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderPowerSupply.GetValue(this.ServiceProvider));
            motor.EncoderOptionABTrackOrZ0Track = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderOptionABTrackOrZ0Track.GetValue(this.ServiceProvider);
            motor.EncoderOptionZeroTrackOrReferencePulse = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderOptionZeroTrackOrReferencePulse.GetValue(this.ServiceProvider);
            motor.EncoderOptionHallSignalOrZ1Track = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderOptionHallSignalOrZ1Track.GetValue(this.ServiceProvider);
            motor.EncoderOptionYaskawaInterface = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderOptionYaskawaInterface.GetValue(this.ServiceProvider);
            motor.TemperatureMonitoringType = (int)Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringType.GetValue(this.ServiceProvider);
            motor.TemperatureMonitoringDigitalSensorType = (int)Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringDigitalSensorType.GetValue(this.ServiceProvider);
            motor.TemperatureMonitoringAnalogueSensorType = (int)Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueSensorType.GetValue(this.ServiceProvider);
            motor.TemperatureMonitoringAnalogueWarningActive = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueWarningActive.GetValue(this.ServiceProvider);
            motor.TemperatureMonitoringAnalogueWarningValue = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueWarningValue.DisplayValue.GetValue(this.ServiceProvider);
            motor.TemperatureMonitoringAnalogueOverTemperatureValue = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueOverTemperatureValue.DisplayValue.GetValue(this.ServiceProvider);
            motor.TemperatureMonitoringAnalogueShortCircuitMonitoringActive = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueShortCircuitMonitoringActive.GetValue(this.ServiceProvider);
            motor.TemperatureMonitoringAnalogueShortCircuitMonitoringValue = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueShortCircuitMonitoringValue.DisplayValue.GetValue(this.ServiceProvider);
            motor.TemperatureMonitoringAnalogueWireBreakageMonitoringActive = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueWireBreakageMonitoringActive.GetValue(this.ServiceProvider);
            motor.TemperatureMonitoringAnalogueWireBreakageMonitoringValue = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueWireBreakageMonitoringValue.DisplayValue.GetValue(this.ServiceProvider);
            motor.TemperatureMonitoringAnalogueResistance25 = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueResistance25.DisplayValue.GetValue(this.ServiceProvider);
            motor.TemperatureMonitoringAnalogueResistance100 = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueResistance100.DisplayValue.GetValue(this.ServiceProvider);
        }

        private void UpdateUserDefinedMotor()
        {
            // The inverse of GetUserDefinedMotorData. It writes the document's motor into the
            // temporary set, applies the ToDisplayUnit converters to the same four values and maps
            // 5 or 12 back to the supply enum. A stored supply with any other value throws
            // ArgumentOutOfRangeException.
            UserDefinedMotor userDefinedMotor = this.UserDefinedMotorDocument.UserDefinedMotor;

            // The name is written as stored, so surrounding spaces saved with it are kept.
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.MotorName.SetValue(this.ServiceProvider, userDefinedMotor.Name);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.Brake.SetValue(this.ServiceProvider, userDefinedMotor.Brake);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.NominalVoltage.SetValue(this.ServiceProvider, userDefinedMotor.NominalVoltage);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.RotorMomentOfInertia.DisplayValue.SetValue(this.ServiceProvider, this.ConvertRotorMomentOfInertiaToDisplayUnit(userDefinedMotor.RotorMomentOfInertia));
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.MotorInductance.DisplayValue.SetValue(this.ServiceProvider, userDefinedMotor.MotorInductance);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.MotorResistance.DisplayValue.SetValue(this.ServiceProvider, userDefinedMotor.MotorResistance);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TorqueConstant.DisplayValue.SetValue(this.ServiceProvider, this.ConvertTorqueToDisplayUnit(userDefinedMotor.TorqueConstant));
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.SpeedLimit.DisplayValue.SetValue(this.ServiceProvider, this.ConvertSpeedLimitToDisplayUnit(userDefinedMotor.SpeedLimit));
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.RatedCurrentTemp.DisplayValue.SetValue(this.ServiceProvider, userDefinedMotor.RatedCurrent);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.MaximumCurrent.DisplayValue.SetValue(this.ServiceProvider, userDefinedMotor.MaximumCurrent);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.MaximumTorque.DisplayValue.SetValue(this.ServiceProvider, this.ConvertTorqueToDisplayUnit(userDefinedMotor.MaximumTorque));
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.PolePairs.SetValue(this.ServiceProvider, userDefinedMotor.PolePairs);
            // The encoder type is written before the encoder fields. When its ValueChanged fires,
            // EncoderTypeChanged resets the measuring-system values, and the following lines
            // overwrite those defaults with the loaded ones. If this line came after them, that
            // reset could replace the loaded values.
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderType.SetValue(this.ServiceProvider, (Constants.Enums.UserDefinedMotorEncoder)userDefinedMotor.EncoderType);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderLineCount.SetValue(this.ServiceProvider, userDefinedMotor.EncoderLineCount);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderPowerSupply.SetValue(this.ServiceProvider, this.ConvertEncoderPowerSupplyToDisplayUnit(userDefinedMotor.EncoderPowerSupply));
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderOptionABTrackOrZ0Track.SetValue(this.ServiceProvider, userDefinedMotor.EncoderOptionABTrackOrZ0Track);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderOptionZeroTrackOrReferencePulse.SetValue(this.ServiceProvider, userDefinedMotor.EncoderOptionZeroTrackOrReferencePulse);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderOptionHallSignalOrZ1Track.SetValue(this.ServiceProvider, userDefinedMotor.EncoderOptionHallSignalOrZ1Track);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.EncoderOptionYaskawaInterface.SetValue(this.ServiceProvider, userDefinedMotor.EncoderOptionYaskawaInterface);
            // The temperature fields follow the same order. A type change runs
            // TemperatureMonitoringType_ValueChanged, which forces KTY81822xx and resets the
            // sensor values, so the sensor type, flags and values must come after this line.
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringType.SetValue(this.ServiceProvider, (Constants.Enums.TemperatureMonitoringType)userDefinedMotor.TemperatureMonitoringType);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringDigitalSensorType.SetValue(this.ServiceProvider, (Constants.Enums.TemperatureMonitoringDigitalSensorType)userDefinedMotor.TemperatureMonitoringDigitalSensorType);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueSensorType.SetValue(this.ServiceProvider, (Constants.Enums.TemperatureMonitoringAnalogueSensorType)userDefinedMotor.TemperatureMonitoringAnalogueSensorType);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueWarningActive.SetValue(this.ServiceProvider, userDefinedMotor.TemperatureMonitoringAnalogueWarningActive);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueWarningValue.DisplayValue.SetValue(this.ServiceProvider, userDefinedMotor.TemperatureMonitoringAnalogueWarningValue);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueOverTemperatureValue.DisplayValue.SetValue(this.ServiceProvider, userDefinedMotor.TemperatureMonitoringAnalogueOverTemperatureValue);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueShortCircuitMonitoringActive.SetValue(this.ServiceProvider, userDefinedMotor.TemperatureMonitoringAnalogueShortCircuitMonitoringActive);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueShortCircuitMonitoringValue.DisplayValue.SetValue(this.ServiceProvider, userDefinedMotor.TemperatureMonitoringAnalogueShortCircuitMonitoringValue);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueWireBreakageMonitoringActive.SetValue(this.ServiceProvider, userDefinedMotor.TemperatureMonitoringAnalogueWireBreakageMonitoringActive);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueWireBreakageMonitoringValue.DisplayValue.SetValue(this.ServiceProvider, userDefinedMotor.TemperatureMonitoringAnalogueWireBreakageMonitoringValue);
            // The resistance points come last, after the sensor type whose handler resets them.
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueResistance25.DisplayValue.SetValue(this.ServiceProvider, userDefinedMotor.TemperatureMonitoringAnalogueResistance25);
            Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringAnalogueResistance100.DisplayValue.SetValue(this.ServiceProvider, userDefinedMotor.TemperatureMonitoringAnalogueResistance100);
        }

        private double ConvertTorqueToStandardUnit(double displayValue)
        {
            // Maps displayed torque to stored torque. Index 0 passes the value through, index 1
            // multiplies it by 1.355817, and any other index throws. For example, 10 at index 1
            // becomes 13.55817.
            double result;
            switch (Constants.Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorTorqueIndex.GetValue(this.ServiceProvider))
            {
                case 0:
                    result = displayValue;
                    break;
                case 1:
                    result = displayValue * 1.355817;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ConvertTorqueToStandardUnit(): unknown measurementsystem " + Constants.Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorTorqueIndex.GetValue(this.ServiceProvider).ToString());
            }
            return result;
        }

        private double ConvertTorqueToDisplayUnit(double displayValue)
        {
            // Despite the parameter name, this receives the stored value from the motor file.
            // 0.737562 is the reciprocal of 1.355817 to six places, so 13.55817 returns to about
            // 10.0000.
            double result;
            switch (Constants.Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorTorqueIndex.GetValue(this.ServiceProvider))
            {
                case 0:
                    result = displayValue;
                    break;
                case 1:
                    result = displayValue * 0.737562;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ConvertTorqueToDisplayUnit(): unknown measurementsystem " + Constants.Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorTorqueIndex.GetValue(this.ServiceProvider).ToString());
            }
            return result;
        }

        private double ConvertSpeedLimitToStandardUnit(double displayValue)
        {
            // Speed at index 1 is divided by 6 on the way in, so 600 displayed is stored as 100.
            // Any index other than 0 or 1 throws.
            double result;
            switch (Constants.Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorSpeedIndex.GetValue(this.ServiceProvider))
            {
                case 0:
                    result = displayValue;
                    break;
                case 1:
                    result = displayValue / 6d;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ConvertSpeedLimitToStandardUnit(): unknown measurementsystem " + Constants.Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorSpeedIndex.GetValue(this.ServiceProvider).ToString());
            }
            return result;
        }

        private double ConvertSpeedLimitToDisplayUnit(double standardValue)
        {
            // Multiplies by 6 at index 1, so a stored 100 is shown as 600; this is the exact
            // inverse apart from floating-point rounding.
            double result;
            switch (Constants.Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorSpeedIndex.GetValue(this.ServiceProvider))
            {
                case 0:
                    result = standardValue;
                    break;
                case 1:
                    result = standardValue * 6d;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ConvertSpeedLimitToDisplayUnit(): unknown measurementsystem " + Constants.Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorSpeedIndex.GetValue(this.ServiceProvider).ToString());
            }
            return result;
        }

        private int ConvertEncoderPowerSupplyToStandardUnit(Constants.Enums.EncoderPowerSupply powerSupplyValue)
        {
            // Maps the radio-button enum to the number stored in the file: Entry5V gives 5 and
            // Entry12V gives 12. Any other value throws, and on Save that exception reaches the
            // general catch.
            int result;
            switch (powerSupplyValue)
            {
                case Constants.Enums.EncoderPowerSupply.Entry5V:
                    result = 5;
                    break;
                case Constants.Enums.EncoderPowerSupply.Entry12V:
                    result = 12;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ConvertEncoderPowerSupplyToStandardUnit(): unknown power supply type " + powerSupplyValue.ToString());
            }
            return result;
        }

        private Constants.Enums.EncoderPowerSupply ConvertEncoderPowerSupplyToDisplayUnit(int powerSupplyValue)
        {
            // Inverse mapping used by Load; only 5 and 12 are accepted.
            Constants.Enums.EncoderPowerSupply result;
            switch (powerSupplyValue)
            {
                case 5:
                    result = Constants.Enums.EncoderPowerSupply.Entry5V;
                    break;
                case 12:
                    result = Constants.Enums.EncoderPowerSupply.Entry12V;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ConvertEncoderPowerSupplyToDisplayUnit(): unknown power supply type " + powerSupplyValue.ToString());
            }
            return result;
        }

        private double ConvertRotorMomentOfInertiaToStandardUnit(double displayValue)
        {
            // Inertia at index 1 is multiplied by 2.926407, so 1 displayed is stored as 2.926407.
            // Index 0 passes the value through, and any other index throws.
            double result;
            switch (Constants.Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorRotorMomentOfInertiaIndex.GetValue(this.ServiceProvider))
            {
                case 0:
                    result = displayValue;
                    break;
                case 1:
                    result = displayValue * 2.926407;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ConvertRotorMomentOfInertiaToStandardUnit(): unknown UserDefinedMotorRotorMomentOfInertiaIndex " + Constants.Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorRotorMomentOfInertiaIndex.GetValue(this.ServiceProvider).ToString());
            }
            return result;
        }

        private double ConvertRotorMomentOfInertiaToDisplayUnit(double standardValue)
        {
            // 0.341716 is the reciprocal of 2.926407 to six places, so a stored 2.926407 is shown
            // as about 1.0000 at index 1.
            double result;
            switch (Constants.Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorRotorMomentOfInertiaIndex.GetValue(this.ServiceProvider))
            {
                case 0:
                    result = standardValue;
                    break;
                case 1:
                    result = standardValue * 0.341716;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ConvertRotorMomentOfInertiaToDisplayUnit(): unknown UserDefinedMotorRotorMomentOfInertiaIndex " + Constants.Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorRotorMomentOfInertiaIndex.GetValue(this.ServiceProvider).ToString());
            }
            return result;
        }
    }
}
