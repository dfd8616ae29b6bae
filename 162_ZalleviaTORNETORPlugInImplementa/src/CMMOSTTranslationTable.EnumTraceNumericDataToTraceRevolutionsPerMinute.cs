/*
 * Exposes a fixed set of translation entries for a drive plug-in as read-only properties, each of
 * which returns one private field of the same name in lower camel case, with no computation,
 * caching or fallback. The entries are grouped into trace numeric data sources, trigger edges,
 * motor operation modes, bus protocols, flying measure modes, error sorting options and device
 * errors, followed by the trace view's command labels, signal names and unit names. Callers read a
 * property to get a TranslationItem. They receive whatever the backing field holds at that moment,
 * so reading a property before its field is set yields the field's default value.
 */
using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public partial class CMMOSTTranslationTable : Zallevia.TORNETOR.PlugInBase.Drives.DrivesTranslationTable
    {

        #region CMMOSubnodeBase

        /// <summary>
        /// Each getter in this class is a single field read with no side effect. Reading one
        /// repeatedly or from several places costs nothing and gives the field's present value.
        /// This first EnumTraceNumericData batch is named after deviation, setpoint and actual
        /// quantities, plus circuit voltage and power stage temperature.
        /// </summary>
        public TranslationItem EnumTraceNumericDataDeviationVelocity { get { return enumTraceNumericDataDeviationVelocity; } }
        public TranslationItem EnumTraceNumericDataVelocitySetpointTrajectoryGenerator { get { return enumTraceNumericDataVelocitySetpointTrajectoryGenerator; } }
        public TranslationItem EnumTraceNumericDataAccelerationSetpoint { get { return enumTraceNumericDataAccelerationSetpoint; } }
        public TranslationItem EnumTraceNumericDataMotorCurrentActual { get { return enumTraceNumericDataMotorCurrentActual; } }
        public TranslationItem EnumTraceNumericDataMotorCurrentSetpoint { get { return enumTraceNumericDataMotorCurrentSetpoint; } }
        public TranslationItem EnumTraceNumericDataDeviationMotorCurrent { get { return enumTraceNumericDataDeviationMotorCurrent; } }
        public TranslationItem EnumTraceNumericDataForceActual { get { return enumTraceNumericDataForceActual; } }
        public TranslationItem EnumTraceNumericDataForceSetpoint { get { return enumTraceNumericDataForceSetpoint; } }
        public TranslationItem EnumTraceNumericDataDeviationForce { get { return enumTraceNumericDataDeviationForce; } }
        public TranslationItem EnumTraceNumericDataIntermediateCircuitVoltage { get { return enumTraceNumericDataIntermediateCircuitVoltage; } }
        public TranslationItem EnumTraceNumericDataPowerStageTemperature { get { return enumTraceNumericDataPowerStageTemperature; } }

        /// <summary>
        /// This second EnumTraceNumericData batch, covering record numbers, error, warning,
        /// I2TLevel, the Node entries and operation mode, is set apart from the first only by a
        /// blank line. Both batches are plain members of the same class, so the split and the order
        /// have no effect on behaviour.
        /// </summary>
        public TranslationItem EnumTraceNumericDataRecordNumberActual { get { return enumTraceNumericDataRecordNumberActual; } }
        public TranslationItem EnumTraceNumericDataRecordNumberSetpoint { get { return enumTraceNumericDataRecordNumberSetpoint; } }
        public TranslationItem EnumTraceNumericDataErrorActual { get { return enumTraceNumericDataErrorActual; } }
        public TranslationItem EnumTraceNumericDataWarningActual { get { return enumTraceNumericDataWarningActual; } }
        public TranslationItem EnumTraceNumericDataI2TLevel { get { return enumTraceNumericDataI2TLevel; } }
        public TranslationItem EnumTraceNumericDataPositionNode { get { return enumTraceNumericDataPositionNode; } }
        public TranslationItem EnumTraceNumericDataVelocityNode { get { return enumTraceNumericDataVelocityNode; } }
        public TranslationItem EnumTraceNumericDataMotorCurrentNode { get { return enumTraceNumericDataMotorCurrentNode; } }
        public TranslationItem EnumTraceNumericDataForceTorqueNode { get { return enumTraceNumericDataForceTorqueNode; } }
        public TranslationItem EnumTraceNumericDataRecordNumberNode { get { return enumTraceNumericDataRecordNumberNode; } }
        public TranslationItem EnumTraceNumericDataOperationMode { get { return enumTraceNumericDataOperationMode; } }

        /// <summary>
        /// The three trigger-edge getters carry no index or enum value. A caller that needs the
        /// label for a chosen edge has to pick the matching property itself.
        /// </summary>
        public TranslationItem EnumTraceTriggerEdgesTrailing { get { return enumTraceTriggerEdgesTrailing; } }
        public TranslationItem EnumTraceTriggerEdgesRising { get { return enumTraceTriggerEdgesRising; } }
        public TranslationItem EnumTraceTriggerEdgesBoth { get { return enumTraceTriggerEdgesBoth; } }


        /// <summary>
        /// There are two motor operation mode labels, Controlled and Operated. Each returns its own
        /// field, so changing the text of one leaves the other as it was.
        /// </summary>
        public TranslationItem EnumMotorOperationModesControlled { get { return enumMotorOperationModesControlled; } }
        public TranslationItem EnumMotorOperationModesOperated { get { return enumMotorOperationModesOperated; } }


        /// <summary>
        /// This bus-protocol group includes an Invalid entry next to the named protocols, so there
        /// is a label for that case too. Each getter returns its same-named field directly.
        /// </summary>
        public TranslationItem EnumBusProtocolsInvalid { get { return enumBusProtocolsInvalid; } }
        public TranslationItem EnumBusProtocolsDIO { get { return enumBusProtocolsDIO; } }
        public TranslationItem EnumBusProtocolsTORNETOR { get { return enumBusProtocolsTORNETOR; } }
        public TranslationItem EnumBusProtocolsSVE { get { return enumBusProtocolsSVE; } }
        public TranslationItem EnumBusProtocolsWeb { get { return enumBusProtocolsWeb; } }

        /// <summary>
        /// The bus-protocol getters with two-letter names are used as they stand. Each returns only
        /// its own field, for example EnumBusProtocolsCO returns enumBusProtocolsCO.
        /// </summary>
        public TranslationItem EnumBusProtocolsCO { get { return enumBusProtocolsCO; } }
        public TranslationItem EnumBusProtocolsPB { get { return enumBusProtocolsPB; } }
        public TranslationItem EnumBusProtocolsPN { get { return enumBusProtocolsPN; } }
        public TranslationItem EnumBusProtocolsEC { get { return enumBusProtocolsEC; } }
        public TranslationItem EnumBusProtocolsEP { get { return enumBusProtocolsEP; } }
        public TranslationItem EnumBusProtocolsLK { get { return enumBusProtocolsLK; } }
        public TranslationItem EnumBusProtocolsMT { get { return enumBusProtocolsMT; } }

        #endregion

        #region Trace class

        /// <summary>
        /// There are three flying measure mode labels, Deactivated, AfterReadOut and Immediately.
        /// As with the other groups, their order in the class sets no numeric value or display
        /// order.
        /// </summary>
        public TranslationItem EnumFlyingMeasureModeDeactivated { get { return enumFlyingMeasureModeDeactivated; } }
        public TranslationItem EnumFlyingMeasureModeAfterReadOut { get { return enumFlyingMeasureModeAfterReadOut; } }
        public TranslationItem EnumFlyingMeasureModeImmediately { get { return enumFlyingMeasureModeImmediately; } }

        #endregion

        #region Trace ViewModel

        /// <summary>
        /// The region label does not limit where these two entries can be used. #region only groups
        /// lines for editors, and these error-management sorting labels are ordinary public members
        /// of the class like all the rest.
        /// </summary>
        public TranslationItem  EnumErrorManagementSortingOptionsIndex { get { return enumErrorManagementSortingOptionsIndex; } }
        public TranslationItem  EnumErrorManagementSortingOptionsAffiliation { get { return enumErrorManagementSortingOptionsAffiliation; } }

        #endregion

        #region Cmmo Drive

        /// <summary>
        /// There are three device error labels, for an unknown error, setting enable operation in
        /// the device, and a set fault flag. Each is a separate field, so a message can be changed
        /// without touching the others.
        /// </summary>
        public TranslationItem DeviceErrorUnknownError { get { return deviceErrorUnknownError; } }
        public TranslationItem DeviceErrorSetEnableOperationInDevice { get { return deviceErrorSetEnableOperationInDevice; } }
        public TranslationItem DeviceErrorFaultFlagSet { get { return deviceErrorFaultFlagSet; } }

        #endregion

        #region Trace

        /// <summary>
        /// The Trace region opens with labels named after view commands: close, unzoom, show or
        /// hide a signal, insert or delete a cam, curve smoothing, and line width and style.
        /// </summary>
        public TranslationItem TraceClose { get { return traceClose; } }
        /// <summary>
        /// TraceUnZoom is a different property from TraceUnzoomDiagrams further down. The names
        /// differ in case and in suffix, and each reads its own field, so editing one label does
        /// not change the other.
        /// </summary>
        public TranslationItem TraceUnZoom { get { return traceUnZoom; } }
        public TranslationItem TraceShowSignal { get { return traceShowSignal; } }
        public TranslationItem TraceHideSignal { get { return traceHideSignal; } }
        public TranslationItem TraceInsertCam { get { return traceInsertCam; } }
        public TranslationItem TraceDeleteCam { get { return traceDeleteCam; } }
        public TranslationItem TraceCurveSmooth { get { return traceCurveSmooth; } }
        public TranslationItem TraceLineWidth { get { return traceLineWidth; } }
        public TranslationItem TraceLineStyle { get { return traceLineStyle; } }
        /// <summary>
        /// There are four export labels: the general Export entry, CSV to the clipboard, one
        /// diagram as an image, and all diagrams as images.
        /// </summary>
        public TranslationItem TraceExport { get { return traceExport; } }
        public TranslationItem TraceExportCSVToClipboard { get { return traceExportCSVToClipboard; } }
        public TranslationItem TraceExportDiagramAsImage { get { return traceExportDiagramAsImage; } }
        public TranslationItem TraceExportAllDiagramsAsImage { get { return traceExportAllDiagramsAsImage; } }
        /// <summary>
        /// TraceOriginalSize and the three height entries are four independent labels. The digits
        /// belong to the identifiers only, and each getter returns the field that carries the same
        /// digits.
        /// </summary>
        public TranslationItem TraceOriginalSize { get { return traceOriginalSize; } }
        public TranslationItem Trace640Height { get { return trace640Height; } }
        public TranslationItem Trace800Height { get { return trace800Height; } }
        public TranslationItem Trace1024Height { get { return trace1024Height; } }
        /// <summary>
        /// These labels are named after the left and right axes, the digital and analog diagram
        /// kinds, markers, colour, and the two delta readouts for time and X.
        /// </summary>
        public TranslationItem TraceLeftAxis { get { return traceLeftAxis; } }
        public TranslationItem TraceRightAxis { get { return traceRightAxis; } }
        public TranslationItem TraceDigitalDiagram { get { return traceDigitalDiagram; } }
        public TranslationItem TraceAnalogDiagram { get { return traceAnalogDiagram; } }
        public TranslationItem TraceMarkers { get { return traceMarkers; } }
        public TranslationItem TraceColor { get { return traceColor; } }
        public TranslationItem TraceDeltaTime { get { return traceDeltaTime; } }
        public TranslationItem TraceDeltaX { get { return traceDeltaX; } }
        /// <summary>
        /// From here the signal-name entries come in Nominal and Actual pairs, always in that
        /// order. Every member of a pair is its own field, so changing one label leaves its partner
        /// unchanged.
        /// </summary>
        public TranslationItem TraceNominalPosition { get { return traceNominalPosition; } }
        public TranslationItem TraceActualPosition { get { return traceActualPosition; } }
        public TranslationItem TraceNominalVelocity { get { return traceNominalVelocity; } }
        public TranslationItem TraceActualVelocity { get { return traceActualVelocity; } }
        public TranslationItem TraceNominalAcceleration { get { return traceNominalAcceleration; } }
        public TranslationItem TraceActualAcceleration { get { return traceActualAcceleration; } }
        public TranslationItem TraceNominalDeceleration { get { return traceNominalDeceleration; } }
        public TranslationItem TraceActualDeceleration { get { return traceActualDeceleration; } }
        public TranslationItem TraceNominalJerk { get { return traceNominalJerk; } }
        public TranslationItem TraceActualJerk { get { return traceActualJerk; } }
        /// <summary>
        /// The Rotative variants repeat the position, velocity, acceleration and deceleration pairs
        /// as separate properties. They do not reuse the linear entries, so each needs its own
        /// text.
        /// </summary>
        public TranslationItem TraceNominalPositionRotative { get { return traceNominalPositionRotative; } }
        public TranslationItem TraceActualPositionRotative { get { return traceActualPositionRotative; } }
        public TranslationItem TraceNominalVelocityRotative { get { return traceNominalVelocityRotative; } }
        public TranslationItem TraceActualVelocityRotative { get { return traceActualVelocityRotative; } }
        public TranslationItem TraceNominalAccelerationRotative { get { return traceNominalAccelerationRotative; } }
        public TranslationItem TraceActualAccelerationRotative { get { return traceActualAccelerationRotative; } }
        public TranslationItem TraceNominalDecelerationRotative { get { return traceNominalDecelerationRotative; } }
        public TranslationItem TraceActualDecelerationRotative { get { return traceActualDecelerationRotative; } }
        /// <summary>
        /// These Nominal and Actual pairs cover current, voltage, angle, and angular velocity,
        /// acceleration and deceleration, each read from its own field.
        /// </summary>
        public TranslationItem TraceNominalCurrent { get { return traceNominalCurrent; } }
        public TranslationItem TraceActualCurrent { get { return traceActualCurrent; } }
        public TranslationItem TraceNominalVoltage { get { return traceNominalVoltage; } }
        public TranslationItem TraceActualVoltage { get { return traceActualVoltage; } }
        public TranslationItem TraceNominalAngle { get { return traceNominalAngle; } }
        public TranslationItem TraceActualAngle { get { return traceActualAngle; } }
        public TranslationItem TraceNominalAngularVelocity { get { return traceNominalAngularVelocity; } }
        public TranslationItem TraceActualAngularVelocity { get { return traceActualAngularVelocity; } }
        public TranslationItem TraceNominalAngularAcceleration { get { return traceNominalAngularAcceleration; } }
        public TranslationItem TraceActualAngularAcceleration { get { return traceActualAngularAcceleration; } }
        public TranslationItem TraceNominalAngularDeceleration { get { return traceNominalAngularDeceleration; } }
        public TranslationItem TraceActualAngularDeceleration { get { return traceActualAngularDeceleration; } }
        /// <summary>
        /// These pairs cover pressure, relative and absolute force, absolute rotative force,
        /// relative and absolute torque, and power. Relative, Absolute and Rotative are separate
        /// fields, not derived from one another.
        /// </summary>
        public TranslationItem TraceNominalPressure { get { return traceNominalPressure; } }
        public TranslationItem TraceActualPressure { get { return traceActualPressure; } }
        public TranslationItem TraceNominalForceRelative { get { return traceNominalForceRelative; } }
        public TranslationItem TraceActualForceRelative { get { return traceActualForceRelative; } }
        public TranslationItem TraceNominalForceAbsolute { get { return traceNominalForceAbsolute; } }
        public TranslationItem TraceActualForceAbsolute { get { return traceActualForceAbsolute; } }
        public TranslationItem TraceNominalForceAbsoluteRotative { get { return traceNominalForceAbsoluteRotative; } }
        public TranslationItem TraceActualForceAbsoluteRotative { get { return traceActualForceAbsoluteRotative; } }
        public TranslationItem TraceNominalTorqueRelative { get { return traceNominalTorqueRelative; } }
        public TranslationItem TraceActualTorqueRelative { get { return traceActualTorqueRelative; } }
        public TranslationItem TraceNominalTorqueAbsolute { get { return traceNominalTorqueAbsolute; } }
        public TranslationItem TraceActualTorqueAbsolute { get { return traceActualTorqueAbsolute; } }
        public TranslationItem TraceNominalPower { get { return traceNominalPower; } }
        public TranslationItem TraceActualPower { get { return traceActualPower; } }
        /// <summary>
        /// There are five single labels here, for motion complete, stop, enable, warning and error.
        /// None of them has a Nominal or Actual counterpart.
        /// </summary>
        public TranslationItem TraceMotionComplete { get { return traceMotionComplete; } }
        public TranslationItem TraceStop { get { return traceStop; } }
        public TranslationItem TraceEnable { get { return traceEnable; } }
        public TranslationItem TraceWarning { get { return traceWarning; } }
        public TranslationItem TraceError { get { return traceError; } }
        /// <summary>
        /// TraceShowSymbols is followed by three tab-deletion labels: one tab, all tabs, and all
        /// tabs but the current one.
        /// </summary>
        public TranslationItem TraceShowSymbols { get { return traceShowSymbols; } }
        public TranslationItem TraceDeleteTab { get { return traceDeleteTab; } }
        public TranslationItem TraceDeleteAllTabs { get { return traceDeleteAllTabs; } }
        public TranslationItem TraceDeleteAllTabsButThis { get { return traceDeleteAllTabsButThis; } }
        /// <summary>
        /// Each TraceQuestion entry has a matching ...Title entry, and the two are separate fields.
        /// A prompt's body text and its title can therefore be changed independently, and reading
        /// both takes two property reads.
        /// </summary>
        public TranslationItem TraceQuestionDeleteTraceView { get { return traceQuestionDeleteTraceView; } }
        public TranslationItem TraceQuestionDeleteTraceViewTitle { get { return traceQuestionDeleteTraceViewTitle; } }
        public TranslationItem TraceQuestionDeleteAllTraceView { get { return traceQuestionDeleteAllTraceView; } }
        public TranslationItem TraceQuestionDeleteAllTraceViewTitle { get { return traceQuestionDeleteAllTraceViewTitle; } }
        public TranslationItem TraceQuestionDeleteAllButOneTraceView { get { return traceQuestionDeleteAllButOneTraceView; } }
        public TranslationItem TraceQuestionDeleteAllButOneTraceViewTitle { get { return traceQuestionDeleteAllButOneTraceViewTitle; } }
        /// <summary>
        /// The repeated word in TraceTraceViewTabTitle is part of the identifier, and its field is
        /// named the same way.
        /// </summary>
        public TranslationItem TraceTraceViewTabTitle { get { return traceTraceViewTabTitle; } }

        /// <summary>
        /// These are quantity names without a Nominal or Actual prefix, from length through power.
        /// TraceTemperature appears only here, with no Nominal or Actual pair anywhere in the
        /// class.
        /// </summary>
        public TranslationItem TraceLength { get { return traceLength; } }
        public TranslationItem TracePosition { get { return tracePosition; } }
        public TranslationItem TraceDistance { get { return traceDistance; } }
        public TranslationItem TraceVelocity { get { return traceVelocity; } }
        public TranslationItem TraceAcceleration { get { return traceAcceleration; } }
        public TranslationItem TraceDeceleration { get { return traceDeceleration; } }
        public TranslationItem TraceJerk { get { return traceJerk; } }
        public TranslationItem TracePositionRotative { get { return tracePositionRotative; } }
        public TranslationItem TraceVelocityRotative { get { return traceVelocityRotative; } }
        public TranslationItem TraceAccelerationRotative { get { return traceAccelerationRotative; } }
        public TranslationItem TraceDecelerationRotative { get { return traceDecelerationRotative; } }
        public TranslationItem TraceCurrent { get { return traceCurrent; } }
        public TranslationItem TraceVoltage { get { return traceVoltage; } }
        public TranslationItem TraceAngle { get { return traceAngle; } }
        public TranslationItem TraceAngularVelocity { get { return traceAngularVelocity; } }
        public TranslationItem TraceAngularAcceleration { get { return traceAngularAcceleration; } }
        public TranslationItem TraceAngularDeceleration { get { return traceAngularDeceleration; } }
        public TranslationItem TracePressure { get { return tracePressure; } }
        public TranslationItem TraceTemperature { get { return traceTemperature; } }
        public TranslationItem TraceForceRelative { get { return traceForceRelative; } }
        public TranslationItem TraceForceAbsolute { get { return traceForceAbsolute; } }
        public TranslationItem TraceForceAbsoluteRotative { get { return traceForceAbsoluteRotative; } }
        public TranslationItem TraceTorqueRelative { get { return traceTorqueRelative; } }
        public TranslationItem TraceTorqueAbsolute { get { return traceTorqueAbsolute; } }
        public TranslationItem TracePower { get { return tracePower; } }
        /// <summary>
        /// These labels are named after the time axis and after signal kinds: digital, numeric,
        /// stepped numeric, percentage numeric, and undefined.
        /// </summary>
        public TranslationItem TraceTime { get { return traceTime; } }
        public TranslationItem TraceDigital { get { return traceDigital; } }
        public TranslationItem TraceNumeric { get { return traceNumeric; } }
        public TranslationItem TraceNumericStepped { get { return traceNumericStepped; } }
        public TranslationItem TraceNumericPercentage { get { return traceNumericPercentage; } }
        public TranslationItem TraceUndefined { get { return traceUndefined; } }
        /// <summary>
        /// These labels are named after toolbar-style actions: loading a trace from the device,
        /// view configuration, unzooming, and removing measuring markers.
        /// </summary>
        public TranslationItem TraceLoadTraceFromDevice { get { return traceLoadTraceFromDevice; } }
        public TranslationItem TraceViewConfiguration { get { return traceViewConfiguration; } }
        public TranslationItem TraceUnzoomDiagrams { get { return traceUnzoomDiagrams; } }
        public TranslationItem TraceRemoveMeasuringMarkers { get { return traceRemoveMeasuringMarkers; } }
        /// <summary>
        /// The two measuring-marker labels are separated by TraceMoveDiagramContentWithMouse.
        /// Member order in a class has no effect, so the numbering in the names is the only thing
        /// linking marker 1 to marker 2.
        /// </summary>
        public TranslationItem TraceSetMeasuringMarker1 { get { return traceSetMeasuringMarker1; } }
        public TranslationItem TraceMoveDiagramContentWithMouse { get { return traceMoveDiagramContentWithMouse; } }
        public TranslationItem TraceSetMeasuringMarker2 { get { return traceSetMeasuringMarker2; } }
        /// <summary>
        /// TraceSnapMouseCursorToSignal and TraceSnapMouseShort are two distinct fields, and
        /// neither is derived from the other.
        /// </summary>
        public TranslationItem TraceSnapMouseCursorToSignal { get { return traceSnapMouseCursorToSignal; } }
        public TranslationItem TraceSnapMouseShort { get { return traceSnapMouseShort; } }
        /// <summary>
        /// These labels cover loading and saving a view to a file, showing the memo, and the expand
        /// and reduce buttons.
        /// </summary>
        public TranslationItem TraceLoadViewFromFile { get { return traceLoadViewFromFile; } }
        public TranslationItem TraceSaveViewToFile { get { return traceSaveViewToFile; } }
        public TranslationItem TraceShowMemo { get { return traceShowMemo; } }
        public TranslationItem TraceExpandButton { get { return traceExpandButton; } }
        public TranslationItem TraceReduceButton { get { return traceReduceButton; } }
        /// <summary>
        /// There are five file-error labels: a general file error, then open, deserialize,
        /// decompress and save failures. Each is a separate field.
        /// </summary>
        public TranslationItem TraceFileError { get { return traceFileError; } }
        public TranslationItem TraceErrorFileOpen { get { return traceErrorFileOpen; } }
        public TranslationItem TraceErrorDeserialize { get { return traceErrorDeserialize; } }
        public TranslationItem TraceErrorDecompress { get { return traceErrorDecompress; } }
        public TranslationItem TraceErrorFileSave { get { return traceErrorFileSave; } }
        /// <summary>
        /// The unit names start with length: micrometer, millimeter, meter and inch. Each is
        /// returned from its own field, just like the signal names.
        /// </summary>
        public TranslationItem TraceMicrometer { get { return traceMicrometer; } }
        public TranslationItem TraceMillimeter { get { return traceMillimeter; } }
        public TranslationItem TraceMeter { get { return traceMeter; } }
        public TranslationItem TraceInch { get { return traceInch; } }
        /// <summary>
        /// There are six velocity unit labels, from millimeters per second to miles per hour, in a
        /// mix of metric and imperial units.
        /// </summary>
        public TranslationItem TraceMillimetersPerSecond { get { return traceMillimetersPerSecond; } }
        public TranslationItem TraceMetersPerSecond { get { return traceMetersPerSecond; } }
        public TranslationItem TraceKilometersPerHour { get { return traceKilometersPerHour; } }
        public TranslationItem TraceInchPerSecond { get { return traceInchPerSecond; } }
        public TranslationItem TraceFeetPerSecond { get { return traceFeetPerSecond; } }
        public TranslationItem TraceMilesPerHour { get { return traceMilesPerHour; } }
        /// <summary>
        /// The squared entries are acceleration units, and the cubed entries after them name units
        /// per second cubed. Each entry is a separate field.
        /// </summary>
        public TranslationItem TraceMillimetersPerSecondSquared { get { return traceMillimetersPerSecondSquared; } }
        public TranslationItem TraceMetersPerSecondSquared { get { return traceMetersPerSecondSquared; } }
        public TranslationItem TraceInchPerSecondSquared { get { return traceInchPerSecondSquared; } }
        public TranslationItem TraceFeetPerSecondSquared { get { return traceFeetPerSecondSquared; } }
        public TranslationItem TraceMillimetersPerSecondCubed { get { return traceMillimetersPerSecondCubed; } }
        public TranslationItem TraceMetersPerSecondCubed { get { return traceMetersPerSecondCubed; } }
        public TranslationItem TraceInchPerSecondCubed { get { return traceInchPerSecondCubed; } }
        /// <summary>
        /// These are the current and voltage unit labels, each in a milli form and a base form.
        /// </summary>
        public TranslationItem TraceMilliampere { get { return traceMilliampere; } }
        public TranslationItem TraceAmpere { get { return traceAmpere; } }
        public TranslationItem TraceMillivolt { get { return traceMillivolt; } }
        public TranslationItem TraceVolt { get { return traceVolt; } }
        /// <summary>
        /// The angle unit labels are degree, minute and second of arc, radian, and revolution.
        /// </summary>
        public TranslationItem TraceDegree { get { return traceDegree; } }
        public TranslationItem TraceMinuteOfArc { get { return traceMinuteOfArc; } }
        public TranslationItem TraceSecondOfArc { get { return traceSecondOfArc; } }
        public TranslationItem TraceRadian { get { return traceRadian; } }
        public TranslationItem TraceRevolution { get { return traceRevolution; } }
        /// <summary>
        /// The angular velocity unit labels run from degree per second to radian per second.
        /// TraceKiloDegreePerSecond is kept as named, with a field of the same name.
        /// </summary>
        public TranslationItem TraceDegreePerSecond { get { return traceDegreePerSecond; } }
        public TranslationItem TraceKiloDegreePerSecond { get { return traceKiloDegreePerSecond; } }
        public TranslationItem TraceMinuteOfArcPerSecond { get { return traceMinuteOfArcPerSecond; } }
        public TranslationItem TraceSecondOfArcPerSecond { get { return traceSecondOfArcPerSecond; } }
        public TranslationItem TraceRadianPerSecond { get { return traceRadianPerSecond; } }
        /// <summary>
        /// TraceRevolutionsPerMinute is the last unit label. Like every other getter here, it
        /// returns its field, traceRevolutionsPerMinute, unchanged.
        /// </summary>
        public TranslationItem TraceRevolutionsPerMinute { get { return traceRevolutionsPerMinute; } }


        #endregion

    }
}
