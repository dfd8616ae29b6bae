/*
 * Exposes translation items as read-only properties of the CMAX translation table. They cover
 * parameter-object labels (measurement units and resolutions, start configuration, diagnostic
 * objects, error texts E00 to E87), command and status captions, the parameter export and import
 * dialogs, device actions, page names, optimisation controls, and the dynamic-data and manual-move
 * panels. Each getter returns the like-named private field of this partial class as it stands at
 * the time of the call, with no lookup, caching, fallback or null check. A caller therefore sees
 * whatever item the class has stored in that field, and gets the same reference on every read
 * until the field changes.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.MessageHandling;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.PNU;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// The mounting angle has three separate items: this unit label, a resolution label below
        /// and a start-configuration label further down. Each reads its own field, so changing one
        /// text leaves the other two as they are.
        /// </summary>
        public TranslationItem PNUObjectsSystemOfMeasurementUnitsMountingAngle { get { return this.pNUObjectsSystemOfMeasurementUnitsMountingAngle; } }
        /// <summary>
        /// The resolution items, from position through mounting angle, parallel quantities that
        /// also appear among the unit labels. Each property is bound to exactly one field, so a new
        /// quantity needs its own field and getter here. Nothing derives one from another by name.
        /// </summary>
        public TranslationItem PNUObjectsSystemOfMeasurementResolutionsPosition { get { return this.pNUObjectsSystemOfMeasurementResolutionsPosition; } }
        public TranslationItem PNUObjectsSystemOfMeasurementResolutionsLength { get { return this.pNUObjectsSystemOfMeasurementResolutionsLength; } }
        public TranslationItem PNUObjectsSystemOfMeasurementResolutionsForce { get { return this.pNUObjectsSystemOfMeasurementResolutionsForce; } }
        public TranslationItem PNUObjectsSystemOfMeasurementResolutionsPressure { get { return this.pNUObjectsSystemOfMeasurementResolutionsPressure; } }
        public TranslationItem PNUObjectsSystemOfMeasurementResolutionsMass { get { return this.pNUObjectsSystemOfMeasurementResolutionsMass; } }
        public TranslationItem PNUObjectsSystemOfMeasurementResolutionsVelocity { get { return this.pNUObjectsSystemOfMeasurementResolutionsVelocity; } }
        public TranslationItem PNUObjectsSystemOfMeasurementResolutionsAcceleration { get { return this.pNUObjectsSystemOfMeasurementResolutionsAcceleration; } }
        public TranslationItem PNUObjectsSystemOfMeasurementResolutionsForceRamp { get { return this.pNUObjectsSystemOfMeasurementResolutionsForceRamp; } }
        /// <summary>
        /// Time, amplification and diameter resolutions follow the same one-field-per-getter rule
        /// as the rest of this group. No getter has a setter, so code outside the class cannot swap
        /// the item a property returns.
        /// </summary>
        public TranslationItem PNUObjectsSystemOfMeasurementResolutionsTime { get { return this.pNUObjectsSystemOfMeasurementResolutionsTime; } }
        public TranslationItem PNUObjectsSystemOfMeasurementResolutionsAmplification { get { return this.pNUObjectsSystemOfMeasurementResolutionsAmplification; } }
        public TranslationItem PNUObjectsSystemOfMeasurementResolutionsDiameter { get { return this.pNUObjectsSystemOfMeasurementResolutionsDiameter; } }
        public TranslationItem PNUObjectsSystemOfMeasurementResolutionsMountingAngle { get { return this.pNUObjectsSystemOfMeasurementResolutionsMountingAngle; } }
        /// <summary>
        /// The start-configuration items cover cylinder length, measuring-system length and sample
        /// time, mounting angle, supply pressure and three serial-number labels. Valve and Valve2
        /// serial numbers read two distinct fields, so the two texts can differ.
        /// </summary>
        public TranslationItem PNUObjectsStartConfigurationCylinderLength { get { return this.pNUObjectsStartConfigurationCylinderLength; } }
        public TranslationItem PNUObjectsStartConfigurationMeasuringSystemLength { get { return this.pNUObjectsStartConfigurationMeasuringSystemLength; } }
        public TranslationItem PNUObjectsStartConfigurationMeasuringSystemSampleTime { get { return this.pNUObjectsStartConfigurationMeasuringSystemSampleTime; } }
        public TranslationItem PNUObjectsStartConfigurationMountingAngle { get { return this.pNUObjectsStartConfigurationMountingAngle; } }
        public TranslationItem PNUObjectsStartConfigurationSupplyPressure { get { return this.pNUObjectsStartConfigurationSupplyPressure; } }
        public TranslationItem PNUObjectsStartConfigurationSensorSerialnumber { get { return this.pNUObjectsStartConfigurationSensorSerialnumber; } }
        public TranslationItem PNUObjectsStartConfigurationValveSerialnumber { get { return this.pNUObjectsStartConfigurationValveSerialnumber; } }
        public TranslationItem PNUObjectsStartConfigurationValve2Serialnumber { get { return this.pNUObjectsStartConfigurationValve2Serialnumber; } }
        /// <summary>
        /// Test data, maximum stack usage, the maximum supported trace version and manufacturing
        /// data each read their own field. They share only the PNUObjects prefix with the items
        /// around them.
        /// </summary>
        public TranslationItem PNUObjectsTestData { get { return this.pNUObjectsTestData; } }
        public TranslationItem PNUObjectsMaximumStackUsage { get { return this.pNUObjectsMaximumStackUsage; } }
        public TranslationItem PNUObjectsTraceConfigurationMaxSupportedTraceVersion { get { return this.pNUObjectsTraceConfigurationMaxSupportedTraceVersion; } }
        public TranslationItem PNUObjectsManufacturingData { get { return this.pNUObjectsManufacturingData; } }
        /// <summary>
        /// The error-text items run from E00 to E87 without a gap, 88 separate properties, each
        /// reading its own field. The number in every name is padded to two digits, so a name built
        /// from an error number such as 7 has to be E07, not E7. The names carry no index, so
        /// choosing one by number needs an explicit mapping by the caller.
        /// </summary>
        public TranslationItem PNUObjectsErrortextE00 { get { return this.pNUObjectsErrortextE00; } }
        public TranslationItem PNUObjectsErrortextE01 { get { return this.pNUObjectsErrortextE01; } }
        public TranslationItem PNUObjectsErrortextE02 { get { return this.pNUObjectsErrortextE02; } }
        public TranslationItem PNUObjectsErrortextE03 { get { return this.pNUObjectsErrortextE03; } }
        public TranslationItem PNUObjectsErrortextE04 { get { return this.pNUObjectsErrortextE04; } }
        public TranslationItem PNUObjectsErrortextE05 { get { return this.pNUObjectsErrortextE05; } }
        public TranslationItem PNUObjectsErrortextE06 { get { return this.pNUObjectsErrortextE06; } }
        public TranslationItem PNUObjectsErrortextE07 { get { return this.pNUObjectsErrortextE07; } }
        public TranslationItem PNUObjectsErrortextE08 { get { return this.pNUObjectsErrortextE08; } }
        public TranslationItem PNUObjectsErrortextE09 { get { return this.pNUObjectsErrortextE09; } }
        public TranslationItem PNUObjectsErrortextE10 { get { return this.pNUObjectsErrortextE10; } }
        public TranslationItem PNUObjectsErrortextE11 { get { return this.pNUObjectsErrortextE11; } }
        public TranslationItem PNUObjectsErrortextE12 { get { return this.pNUObjectsErrortextE12; } }
        public TranslationItem PNUObjectsErrortextE13 { get { return this.pNUObjectsErrortextE13; } }
        public TranslationItem PNUObjectsErrortextE14 { get { return this.pNUObjectsErrortextE14; } }
        public TranslationItem PNUObjectsErrortextE15 { get { return this.pNUObjectsErrortextE15; } }
        public TranslationItem PNUObjectsErrortextE16 { get { return this.pNUObjectsErrortextE16; } }
        public TranslationItem PNUObjectsErrortextE17 { get { return this.pNUObjectsErrortextE17; } }
        public TranslationItem PNUObjectsErrortextE18 { get { return this.pNUObjectsErrortextE18; } }
        public TranslationItem PNUObjectsErrortextE19 { get { return this.pNUObjectsErrortextE19; } }
        public TranslationItem PNUObjectsErrortextE20 { get { return this.pNUObjectsErrortextE20; } }
        public TranslationItem PNUObjectsErrortextE21 { get { return this.pNUObjectsErrortextE21; } }
        public TranslationItem PNUObjectsErrortextE22 { get { return this.pNUObjectsErrortextE22; } }
        public TranslationItem PNUObjectsErrortextE23 { get { return this.pNUObjectsErrortextE23; } }
        /// <summary>
        /// E24 onward keeps the same pattern: each getter is a plain field read, so a missing item
        /// shows up only when the field is used, not when this property is read.
        /// </summary>
        public TranslationItem PNUObjectsErrortextE24 { get { return this.pNUObjectsErrortextE24; } }
        public TranslationItem PNUObjectsErrortextE25 { get { return this.pNUObjectsErrortextE25; } }
        public TranslationItem PNUObjectsErrortextE26 { get { return this.pNUObjectsErrortextE26; } }
        public TranslationItem PNUObjectsErrortextE27 { get { return this.pNUObjectsErrortextE27; } }
        public TranslationItem PNUObjectsErrortextE28 { get { return this.pNUObjectsErrortextE28; } }
        public TranslationItem PNUObjectsErrortextE29 { get { return this.pNUObjectsErrortextE29; } }
        public TranslationItem PNUObjectsErrortextE30 { get { return this.pNUObjectsErrortextE30; } }
        public TranslationItem PNUObjectsErrortextE31 { get { return this.pNUObjectsErrortextE31; } }
        public TranslationItem PNUObjectsErrortextE32 { get { return this.pNUObjectsErrortextE32; } }
        public TranslationItem PNUObjectsErrortextE33 { get { return this.pNUObjectsErrortextE33; } }
        public TranslationItem PNUObjectsErrortextE34 { get { return this.pNUObjectsErrortextE34; } }
        public TranslationItem PNUObjectsErrortextE35 { get { return this.pNUObjectsErrortextE35; } }
        public TranslationItem PNUObjectsErrortextE36 { get { return this.pNUObjectsErrortextE36; } }
        public TranslationItem PNUObjectsErrortextE37 { get { return this.pNUObjectsErrortextE37; } }
        public TranslationItem PNUObjectsErrortextE38 { get { return this.pNUObjectsErrortextE38; } }
        public TranslationItem PNUObjectsErrortextE39 { get { return this.pNUObjectsErrortextE39; } }
        public TranslationItem PNUObjectsErrortextE40 { get { return this.pNUObjectsErrortextE40; } }
        public TranslationItem PNUObjectsErrortextE41 { get { return this.pNUObjectsErrortextE41; } }
        public TranslationItem PNUObjectsErrortextE42 { get { return this.pNUObjectsErrortextE42; } }
        public TranslationItem PNUObjectsErrortextE43 { get { return this.pNUObjectsErrortextE43; } }
        public TranslationItem PNUObjectsErrortextE44 { get { return this.pNUObjectsErrortextE44; } }
        public TranslationItem PNUObjectsErrortextE45 { get { return this.pNUObjectsErrortextE45; } }
        public TranslationItem PNUObjectsErrortextE46 { get { return this.pNUObjectsErrortextE46; } }
        public TranslationItem PNUObjectsErrortextE47 { get { return this.pNUObjectsErrortextE47; } }
        public TranslationItem PNUObjectsErrortextE48 { get { return this.pNUObjectsErrortextE48; } }
        public TranslationItem PNUObjectsErrortextE49 { get { return this.pNUObjectsErrortextE49; } }
        public TranslationItem PNUObjectsErrortextE50 { get { return this.pNUObjectsErrortextE50; } }
        /// <summary>
        /// E51 through E87 close the error-text range. A number above 87 has no property in this
        /// class.
        /// </summary>
        public TranslationItem PNUObjectsErrortextE51 { get { return this.pNUObjectsErrortextE51; } }
        public TranslationItem PNUObjectsErrortextE52 { get { return this.pNUObjectsErrortextE52; } }
        public TranslationItem PNUObjectsErrortextE53 { get { return this.pNUObjectsErrortextE53; } }
        public TranslationItem PNUObjectsErrortextE54 { get { return this.pNUObjectsErrortextE54; } }
        public TranslationItem PNUObjectsErrortextE55 { get { return this.pNUObjectsErrortextE55; } }
        public TranslationItem PNUObjectsErrortextE56 { get { return this.pNUObjectsErrortextE56; } }
        public TranslationItem PNUObjectsErrortextE57 { get { return this.pNUObjectsErrortextE57; } }
        public TranslationItem PNUObjectsErrortextE58 { get { return this.pNUObjectsErrortextE58; } }
        public TranslationItem PNUObjectsErrortextE59 { get { return this.pNUObjectsErrortextE59; } }
        public TranslationItem PNUObjectsErrortextE60 { get { return this.pNUObjectsErrortextE60; } }
        public TranslationItem PNUObjectsErrortextE61 { get { return this.pNUObjectsErrortextE61; } }
        public TranslationItem PNUObjectsErrortextE62 { get { return this.pNUObjectsErrortextE62; } }
        public TranslationItem PNUObjectsErrortextE63 { get { return this.pNUObjectsErrortextE63; } }
        public TranslationItem PNUObjectsErrortextE64 { get { return this.pNUObjectsErrortextE64; } }
        public TranslationItem PNUObjectsErrortextE65 { get { return this.pNUObjectsErrortextE65; } }
        public TranslationItem PNUObjectsErrortextE66 { get { return this.pNUObjectsErrortextE66; } }
        public TranslationItem PNUObjectsErrortextE67 { get { return this.pNUObjectsErrortextE67; } }
        public TranslationItem PNUObjectsErrortextE68 { get { return this.pNUObjectsErrortextE68; } }
        public TranslationItem PNUObjectsErrortextE69 { get { return this.pNUObjectsErrortextE69; } }
        public TranslationItem PNUObjectsErrortextE70 { get { return this.pNUObjectsErrortextE70; } }
        public TranslationItem PNUObjectsErrortextE71 { get { return this.pNUObjectsErrortextE71; } }
        public TranslationItem PNUObjectsErrortextE72 { get { return this.pNUObjectsErrortextE72; } }
        public TranslationItem PNUObjectsErrortextE73 { get { return this.pNUObjectsErrortextE73; } }
        public TranslationItem PNUObjectsErrortextE74 { get { return this.pNUObjectsErrortextE74; } }
        public TranslationItem PNUObjectsErrortextE75 { get { return this.pNUObjectsErrortextE75; } }
        public TranslationItem PNUObjectsErrortextE76 { get { return this.pNUObjectsErrortextE76; } }
        public TranslationItem PNUObjectsErrortextE77 { get { return this.pNUObjectsErrortextE77; } }
        public TranslationItem PNUObjectsErrortextE78 { get { return this.pNUObjectsErrortextE78; } }
        public TranslationItem PNUObjectsErrortextE79 { get { return this.pNUObjectsErrortextE79; } }
        public TranslationItem PNUObjectsErrortextE80 { get { return this.pNUObjectsErrortextE80; } }
        public TranslationItem PNUObjectsErrortextE81 { get { return this.pNUObjectsErrortextE81; } }
        public TranslationItem PNUObjectsErrortextE82 { get { return this.pNUObjectsErrortextE82; } }
        public TranslationItem PNUObjectsErrortextE83 { get { return this.pNUObjectsErrortextE83; } }
        public TranslationItem PNUObjectsErrortextE84 { get { return this.pNUObjectsErrortextE84; } }
        public TranslationItem PNUObjectsErrortextE85 { get { return this.pNUObjectsErrortextE85; } }
        public TranslationItem PNUObjectsErrortextE86 { get { return this.pNUObjectsErrortextE86; } }
        public TranslationItem PNUObjectsErrortextE87 { get { return this.pNUObjectsErrortextE87; } }

        /// <summary>
        /// The stop, trace-start and trace-stop command captions each return their own field.
        /// Starting and stopping a trace are two independent items rather than one toggled text.
        /// </summary>
        public TranslationItem CommandControlStop { get { return this.commandControlStop; } }
        public TranslationItem CommandControlTraceStart { get { return this.commandControlTraceStart; } }
        public TranslationItem CommandControlTraceStop { get { return this.commandControlTraceStop; } }

        /// <summary>
        /// The offline and online status texts are two separate items. Code showing the connection
        /// state chooses between these two getters.
        /// </summary>
        public TranslationItem MainPageOfflineStatus { get { return this.mainPageOfflineStatus; } }
        public TranslationItem MainPageOnlineStatus { get { return this.mainPageOnlineStatus; } }

        /// <summary>
        /// The export dialog items cover the title, the action name, success and error captions
        /// with their messages, the file-selection prompt, and the cancel and export buttons. Like
        /// every property here, each one only reads its field.
        /// </summary>
        public TranslationItem PNUExportDialogTitle { get { return this.pNUExportDialogTitle; } }
        public TranslationItem PNUExport { get { return this.pNUExport; } }
        public TranslationItem PNUExportSuccessCaption { get { return this.pNUExportSuccessCaption; } }
        public TranslationItem PNUExportErrorCaption { get { return this.pNUExportErrorCaption; } }
        public TranslationItem PNUExportError { get { return this.pNUExportError; } }
        public TranslationItem PNUExportSuccess { get { return this.pNUExportSuccess; } }
        public TranslationItem PNUExportSelectFile { get { return this.pNUExportSelectFile; } }
        public TranslationItem PNUExportButtonCancel { get { return this.pNUExportButtonCancel; } }
        public TranslationItem PNUExportButtonExport { get { return this.pNUExportButtonExport; } }
        /// <summary>
        /// The four checkbox labels (comments, defaults, read-only values, strings) each map to a
        /// single field. A new export option needs a matching field and getter added here.
        /// </summary>
        public TranslationItem PNUExportCheckboxExportComments { get { return this.pNUExportCheckboxExportComments; } }
        public TranslationItem PNUExportCheckboxExportDefaults { get { return this.pNUExportCheckboxExportDefaults; } }
        public TranslationItem PNUExportCheckboxExportReadonly { get { return this.pNUExportCheckboxExportReadonly; } }
        public TranslationItem PNUExportCheckboxExportStrings { get { return this.pNUExportCheckboxExportStrings; } }
        /// <summary>
        /// The group captions for advanced settings and page selection, plus the invalid-data,
        /// separator and measurements texts, finish the export items. The separator is a
        /// translation item like the others, read from its field.
        /// </summary>
        public TranslationItem PNUExportGroupAdvancedSettings { get { return this.pNUExportGroupAdvancedSettings; } }
        public TranslationItem PNUExportGroupPageSelection { get { return this.pNUExportGroupPageSelection; } }
        public TranslationItem PNUExportInvalidData { get { return this.pNUExportInvalidData; } }
        public TranslationItem PNUExportSeparator { get { return this.pNUExportSeparator; } }
        public TranslationItem PNUExportMeasurements { get { return this.pNUExportMeasurements; } }

        /// <summary>
        /// The import dialog items mirror part of the export set: title, action name, import,
        /// browse and cancel buttons, and the file-group caption. The export and import cancel
        /// buttons read different fields, so their texts are kept apart.
        /// </summary>
        public TranslationItem PNUImportDialogTitle { get { return this.pNUImportDialogTitle; } }
        public TranslationItem PNUImport { get { return this.pNUImport; } }
        public TranslationItem PNUImportButtonImport { get { return this.pNUImportButtonImport; } }
        public TranslationItem PNUImportGroupImportFile { get { return this.pNUImportGroupImportFile; } }
        /// <summary>
        /// Two status messages, one for selecting a file and one for parsing it, are separate
        /// items. The sequence in which they appear during an import is up to the caller.
        /// </summary>
        public TranslationItem PNUImportMessageSelectFile { get { return this.pNUImportMessageSelectFile; } }
        public TranslationItem PNUImportMessageParsingFile { get { return this.pNUImportMessageParsingFile; } }
        public TranslationItem PNUImportButtonBrowse { get { return this.pNUImportButtonBrowse; } }
        public TranslationItem PNUImportButtonCancel { get { return this.pNUImportButtonCancel; } }
        /// <summary>
        /// The import result items pair a success caption and message with an error caption.
        /// Besides the general error they include three specific errors: a missing system of units,
        /// a differing system of units, and an empty file. Each reads its own field.
        /// </summary>
        public TranslationItem PNUImportSuccessCaption { get { return this.pNUImportSuccessCaption; } }
        public TranslationItem PNUImportSuccess { get { return this.pNUImportSuccess; } }
        public TranslationItem PNUImportErrorCaption { get { return this.pNUImportErrorCaption; } }
        public TranslationItem PNUImportErrorSystemOfUnitsMissing { get { return this.pNUImportErrorSystemOfUnitsMissing; } }
        public TranslationItem PNUImportErrorSystemOfUnitsDiffers { get { return this.pNUImportErrorSystemOfUnitsDiffers; } }
        public TranslationItem PNUImportErrorEmptyFile { get { return this.pNUImportErrorEmptyFile; } }
        public TranslationItem PNUImportError { get { return this.pNUImportError; } }

        /// <summary>
        /// The firmware download caption is a single item read from its field.
        /// </summary>
        public TranslationItem FirmwareDownload { get { return this.firmwareDownload; } }

        /// <summary>
        /// Resetting the device and resetting the CPX terminal are two separate items, so their
        /// captions can differ.
        /// </summary>
        public TranslationItem ResetDevice { get { return this.resetDevice; } }
        public TranslationItem ResetCpxTerminal { get { return this.resetCpxTerminal; } }

        /// <summary>
        /// The plugin name is read from its field like every other item, so a display name taken
        /// from here follows that field's content.
        /// </summary>
        public TranslationItem PluginName { get { return this.pluginName; } }

        /// <summary>
        /// The page and section names cover operating, movement test, identification, manual move,
        /// force mode, homing, optimisation, limits and debug. Each is a single field read,
        /// independent of the detailed items for the same page further down.
        /// </summary>
        public TranslationItem Operate { get { return this.operate; } }
        public TranslationItem MovementTest { get { return this.movementTest; } }
        public TranslationItem Identification { get { return this.identification; } }
        public TranslationItem ManualMove { get { return this.manualMove; } }
        public TranslationItem ForceMode { get { return this.forceMode; } }
        public TranslationItem Homing { get { return this.homing; } }
        public TranslationItem Optimize { get { return this.optimize; } }
        public TranslationItem Limits { get { return this.limits; } }
        public TranslationItem Debug { get { return this.debug; } }

        /// <summary>
        /// The optimisation items hold the group caption, reset and accept buttons with their
        /// tooltips, and labels for auxiliary mass, acceleration and deceleration. Each button text
        /// and its tooltip read different fields.
        /// </summary>
        public TranslationItem OptimizeGroupBox { get { return this.optimizeGroupBox; } }
        public TranslationItem OptimizeButtonReset { get { return this.optimizeButtonReset; } }
        public TranslationItem OptimizeButtonAccept { get { return this.optimizeButtonAccept; } }
        public TranslationItem OptimizeButtonResetTooltip { get { return this.optimizeButtonResetTooltip; } }
        public TranslationItem OptimizeButtonAcceptTooltip { get { return this.optimizeButtonAcceptTooltip; } }
        public TranslationItem OptimizeLabelAuxiliaryMass { get { return this.optimizeLabelAuxiliaryMass; } }
        public TranslationItem OptimizeLabelAcceleration { get { return this.optimizeLabelAcceleration; } }
        public TranslationItem OptimizeLabelDeceleration { get { return this.optimizeLabelDeceleration; } }
        /// <summary>
        /// The gain, damping, filter and dynamic-amplification labels, plus the set-data caption,
        /// are separate items, each read from its own field.
        /// </summary>
        public TranslationItem OptimizeGainFactorLabel { get { return this.optimizeGainFactorLabel; } }
        public TranslationItem OptimizeDampingFactorLabel { get { return this.optimizeDampingFactorLabel; } }
        public TranslationItem OptimizeFilterFactorLabel { get { return this.optimizeFilterFactorLabel; } }
        public TranslationItem OptimizeDynamicAmplificationLabel { get { return this.optimizeDynamicAmplificationLabel; } }
        public TranslationItem OptimizeSetData { get { return this.optimizeSetData; } }
        /// <summary>
        /// The position-controller and force-controller captions are distinct items. The caption
        /// and message for accepting optimised data also read two separate fields, so the title and
        /// body of that prompt can be translated independently.
        /// </summary>
        public TranslationItem OptimizePositionController { get { return this.optimizePositionController; } }
        public TranslationItem OptimizeForceController { get { return this.optimizeForceController; } }
        public TranslationItem OptimizeAcceptOptimizedDataCaption { get { return this.optimizeAcceptOptimizedDataCaption; } }
        public TranslationItem OptimizeAcceptOptimizedDataMessage { get { return this.optimizeAcceptOptimizedDataMessage; } }

        /// <summary>
        /// The error buffer, I/O data and variable table captions start the diagnostic items. The
        /// record-number label and the actual and target force and position panels, plus actual
        /// velocity, make up the dynamic-data set.
        /// </summary>
        public TranslationItem ErrorBuffer { get { return this.errorBuffer; } }
        public TranslationItem IOData { get { return this.iOData; } }
        public TranslationItem VariableTable { get { return this.variableTable; } }
        public TranslationItem DynamicDataRecordnumber { get { return this.dynamicDataRecordnumber; } }
        public TranslationItem DynamicDataActualForceValuePanel { get { return this.dynamicDataActualForceValuePanel; } }
        public TranslationItem DynamicDataTargetForceValuePanel { get { return this.dynamicDataTargetForceValuePanel; } }
        public TranslationItem DynamicDataActualPositionValuePanel { get { return this.dynamicDataActualPositionValuePanel; } }
        public TranslationItem DynamicDataTargetPositionValuePanel { get { return this.dynamicDataTargetPositionValuePanel; } }
        public TranslationItem DynamicDataActualVelocityValuePanel { get { return this.dynamicDataActualVelocityValuePanel; } }
        /// <summary>
        /// The manual-move items cover the movement-data group, target position, actual velocity,
        /// velocity, workpiece mass and moment, and the single-step panel. The actual-velocity
        /// panel here reads a different field from the dynamic-data one above.
        /// </summary>
        public TranslationItem ManualMoveMovementDataGroupBox { get { return this.manualMoveMovementDataGroupBox; } }
        public TranslationItem ManualMoveTargetPositionValuePanel { get { return this.manualMoveTargetPositionValuePanel; } }
        public TranslationItem ManualMoveActualVelocityValuePanel { get { return this.manualMoveActualVelocityValuePanel; } }
        public TranslationItem ManualMoveVelocityValuePanel { get { return this.manualMoveVelocityValuePanel; } }
        public TranslationItem ManualMoveWorkpieceMassValuePanel { get { return this.manualMoveWorkpieceMassValuePanel; } }
        public TranslationItem ManualMoveWorkpieceMomentValuePanel { get { return this.manualMoveWorkpieceMomentValuePanel; } }
        public TranslationItem ManualMoveSingleStepValuePanel { get { return this.manualMoveSingleStepValuePanel; } }
        /// <summary>
        /// The single-step right and left buttons are two items, each read from its own field, so
        /// the two directions can carry different texts.
        /// </summary>
        public TranslationItem ManualMoveSingleStepRightButton { get { return this.manualMoveSingleStepRightButton; } }
        public TranslationItem ManualMoveSingleStepLeftButton { get { return this.manualMoveSingleStepLeftButton; } }
    }

}
