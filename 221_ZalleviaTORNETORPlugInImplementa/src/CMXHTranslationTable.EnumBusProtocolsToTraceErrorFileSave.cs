/*
 * Exposes a fixed catalogue of TranslationItem entries as read-only properties on a table that
 * extends DrivesTranslationTable, grouped by the user interface area they label: the bus protocol
 * entry, flying measure modes, error management, the trace view with its signal names, quantity
 * headings and unit names, the memo and configuration dialogs, and file actions with their error
 * texts. Every getter returns its backing field directly, with no lookup, caching or fallback. No
 * getter depends on another, so they can be read in any order and any number of times. Callers
 * pick a text by property name rather than by a key string, so the compiler catches a misspelled
 * entry.
 */
using System;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    /// <summary>
    /// Anwendungsspeziefischer Übersetzungstext-Container
    /// </summary>
    public partial class CMXHTranslationTable : DrivesTranslationTable
    { 
        #region DataSet

        #region General

        /// <summary>
        /// The General region holds this single entry. Like every getter here it returns the field
        /// as it stands, so a field that was never assigned reaches the caller as null rather than
        /// raising an error.
        /// </summary>
        public TranslationItem EnumBusProtocolsLK { get { return enumBusProtocolsLK; } }
        #endregion General

        #region Flying Measure

        /// <summary>
        /// The three flying measure mode texts are separate properties, not an indexed list. Code
        /// that turns a mode value into display text has to choose the matching property itself. A
        /// new mode needs both a new field and a new getter here, or the caller has nothing to bind
        /// to.
        /// </summary>
        public TranslationItem EnumFlyingMeasureModeDeactivated { get { return enumFlyingMeasureModeDeactivated; } }
        public TranslationItem EnumFlyingMeasureModeAfterReadOut { get { return enumFlyingMeasureModeAfterReadOut; } }
        public TranslationItem EnumFlyingMeasureModeImmediately { get { return enumFlyingMeasureModeImmediately; } }
        #endregion

        #region Error Management
        /// <summary>
        /// Two sorting option labels for error management, Index and Affiliation, follow the same
        /// one-property-per-option pattern as the flying measure modes.
        /// </summary>
        public TranslationItem EnumErrorManagementSortingOptionsIndex { get { return enumErrorManagementSortingOptionsIndex; } }
        public TranslationItem EnumErrorManagementSortingOptionsAffiliation { get { return enumErrorManagementSortingOptionsAffiliation; } }
        /// <summary>
        /// Error management text for a device error named as unknown. The getter applies no
        /// fallback of its own, so any substitution for an unrecognised error has to happen in the
        /// calling code.
        /// </summary>
        public TranslationItem DeviceErrorUnknownError { get { return deviceErrorUnknownError; } }
        #endregion Error Management

        #region Diagnostics

        #region Trace

        #region Trace Context

        /// <summary>
        /// Context menu texts for the trace view begin here: closing, unzooming, showing or hiding
        /// a signal, cam insert and delete, curve and line styling, and the export entries.
        /// </summary>
        public TranslationItem TraceClose { get { return traceClose; } }
        public TranslationItem TraceUnZoom { get { return traceUnZoom; } }
        public TranslationItem TraceShowSignal { get { return traceShowSignal; } }
        public TranslationItem TraceHideSignal { get { return traceHideSignal; } }
        public TranslationItem TraceInsertCam { get { return traceInsertCam; } }
        public TranslationItem TraceDeleteCam { get { return traceDeleteCam; } }
        public TranslationItem TraceCurveSmooth { get { return traceCurveSmooth; } }
        public TranslationItem TraceLineWidth { get { return traceLineWidth; } }
        public TranslationItem TraceLineStyle { get { return traceLineStyle; } }
        /// <summary>
        /// TraceExport is listed ahead of the three more specific export texts (CSV to clipboard,
        /// one diagram as image, all diagrams as image). Each of the four is an independent item,
        /// so none of the texts is built from another.
        /// </summary>
        public TranslationItem TraceExport { get { return traceExport; } }
        public TranslationItem TraceExportCSVToClipboard { get { return traceExportCSVToClipboard; } }
        public TranslationItem TraceExportDiagramAsImage { get { return traceExportDiagramAsImage; } }
        public TranslationItem TraceExportAllDiagramsAsImage { get { return traceExportAllDiagramsAsImage; } }
        /// <summary>
        /// The original size entry and the three height entries that follow return separate items.
        /// The numbers in the property names are part of the names only; nothing in these getters
        /// computes or checks a size.
        /// </summary>
        public TranslationItem TraceOriginalSize { get { return traceOriginalSize; } }
        public TranslationItem Trace640Height { get { return trace640Height; } }
        public TranslationItem Trace800Height { get { return trace800Height; } }
        public TranslationItem Trace1024Height { get { return trace1024Height; } }
        /// <summary>
        /// Axis, diagram kind, marker, colour and delta entries finish the context menu group. Left
        /// and right axis are distinct items, as are the digital and analog diagram labels.
        /// </summary>
        public TranslationItem TraceLeftAxis { get { return traceLeftAxis; } }
        public TranslationItem TraceRightAxis { get { return traceRightAxis; } }
        public TranslationItem TraceDigitalDiagram { get { return traceDigitalDiagram; } }
        public TranslationItem TraceAnalogDiagram { get { return traceAnalogDiagram; } }
        public TranslationItem TraceMarkers { get { return traceMarkers; } }
        public TranslationItem TraceColor { get { return traceColor; } }
        public TranslationItem TraceDeltaTime { get { return traceDeltaTime; } }
        public TranslationItem TraceDeltaX { get { return traceDeltaX; } }

        #endregion Trace Context

        #region Trace Signames

        /// <summary>
        /// Signal name texts for trace channels are listed in Nominal then Actual pairs of the same
        /// quantity, for example TraceNominalPosition followed by TraceActualPosition. A caller
        /// that labels both curves of one quantity reads two separate properties; no member pairs
        /// them up.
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
        /// as distinct items. A rotative axis therefore needs its own property, not the linear one
        /// with a suffix added at run time.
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
        /// Current and voltage pairs, followed by the angle pairs, keep the same Nominal then
        /// Actual order as the motion quantities above.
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
        /// Pressure, force, torque and power pairs complete the paired signal names. Force and
        /// torque come in Relative and Absolute forms, and force also has an AbsoluteRotative form,
        /// each as its own pair.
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
        /// These status texts (motion complete, stop, enable, warning, error) are single entries,
        /// not Nominal and Actual pairs, unlike the signal names before them.
        /// </summary>
        public TranslationItem TraceMotionComplete { get { return traceMotionComplete; } }
        public TranslationItem TraceStop { get { return traceStop; } }
        public TranslationItem TraceEnable { get { return traceEnable; } }
        public TranslationItem TraceWarning { get { return traceWarning; } }
        public TranslationItem TraceError { get { return traceError; } }
        /// <summary>
        /// The show symbols text sits at the end of the signal name region and, like the rest, only
        /// returns its field.
        /// </summary>
        public TranslationItem TraceShowSymbols { get { return traceShowSymbols; } }

        #endregion Trace Signames

        /// <summary>
        /// Three tab deletion commands: one tab, all tabs, and all tabs except the current one.
        /// They sit in the Trace region but outside any nested subregion.
        /// </summary>
        public TranslationItem TraceDeleteTab { get { return traceDeleteTab; } }
        public TranslationItem TraceDeleteAllTabs { get { return traceDeleteAllTabs; } }
        public TranslationItem TraceDeleteAllTabsButThis { get { return traceDeleteAllTabsButThis; } }

        #region Trace MessageBoxes

        /// <summary>
        /// Message box texts come as body and title pairs, each title property sharing its body's
        /// name plus Title. Showing one confirmation means reading both properties of the pair.
        /// </summary>
        public TranslationItem TraceQuestionDeleteTraceView { get { return traceQuestionDeleteTraceView; } }
        public TranslationItem TraceQuestionDeleteTraceViewTitle { get { return traceQuestionDeleteTraceViewTitle; } }
        /// <summary>
        /// Confirmation texts for deleting all trace views, matching the delete-all-tabs command
        /// above. This pair and the all-but-one pair below are separate items, so one can be
        /// changed without touching the other.
        /// </summary>
        public TranslationItem TraceQuestionDeleteAllTraceView { get { return traceQuestionDeleteAllTraceView; } }
        public TranslationItem TraceQuestionDeleteAllTraceViewTitle { get { return traceQuestionDeleteAllTraceViewTitle; } }
        public TranslationItem TraceQuestionDeleteAllButOneTraceView { get { return traceQuestionDeleteAllButOneTraceView; } }
        public TranslationItem TraceQuestionDeleteAllButOneTraceViewTitle { get { return traceQuestionDeleteAllButOneTraceViewTitle; } }
        /// <summary>
        /// The trace view tab title is kept with the message box texts but has no paired Title
        /// property.
        /// </summary>
        public TranslationItem TraceTraceViewTabTitle { get { return traceTraceViewTabTitle; } }

        #endregion Trace MessageBoxes

        #region Trace Unitnames
        //Trace Unitnames

        #region Format trace_Unitnames_typPF_heading-base_
        public TranslationItem TraceLength { get { return traceLength; } }
        /// <summary>
        /// Quantity headings for trace axes start here. Each following subregion's name repeats a
        /// format key followed by base or a derivative order, and wraps the heading text used for
        /// that key. TracePosition and TraceDistance share the base region with TraceLength just
        /// above.
        /// </summary>
        public TranslationItem TracePosition { get { return tracePosition; } }
        public TranslationItem TraceDistance { get { return traceDistance; } }
        #endregion

        #region Format trace_Unitnames_typPF_heading-firstDerivative_
        /// <summary>
        /// The first derivative heading for the same format key as the length headings. The second,
        /// third and fourth derivative regions below each wrap exactly one property.
        /// </summary>
        public TranslationItem TraceVelocity { get { return traceVelocity; } }
        #endregion

        #region Format trace_Unitnames_typPF_heading-secondDerivative_
        public TranslationItem TraceAcceleration { get { return traceAcceleration; } }
        #endregion

        #region Format trace_Unitnames_typPF_heading-thirdDerivative_
        public TranslationItem TraceDeceleration { get { return traceDeceleration; } }
        #endregion

        #region Format trace_Unitnames_typPF_heading-fourthDerivative_
        public TranslationItem TraceJerk { get { return traceJerk; } }
        #endregion Format trace_Unitnames_typPF_heading-fourthDerivative_

        #region Format trace_Unitnames_typPFRotative_heading-base_

        /// <summary>
        /// The Rotative format key repeats the base and first to third derivative headings as
        /// separate items. No fourth derivative region is declared for it, unlike the linear key
        /// above.
        /// </summary>
        public TranslationItem TracePositionRotative { get { return tracePositionRotative; } }

        #endregion

        #region Format trace_Unitnames_typPFRotative_heading-firstDerivative_
        public TranslationItem TraceVelocityRotative { get { return traceVelocityRotative; } }
        #endregion

        #region Format trace_Unitnames_typPFRotative_heading-secondDerivative_
        public TranslationItem TraceAccelerationRotative { get { return traceAccelerationRotative; } }
        #endregion

        #region Format trace_Unitnames_typPFRotative_heading-thirdDerivative_
        public TranslationItem TraceDecelerationRotative { get { return traceDecelerationRotative; } }
        #endregion Format trace_Unitnames_typPFRotative_heading-thirdDerivative_

        #region Format trace_Unitnames_typCurrent_heading-base_
        /// <summary>
        /// Current and voltage each have only a base heading, with no derivative regions.
        /// </summary>
        public TranslationItem TraceCurrent { get { return traceCurrent; } }
        #endregion Format trace_Unitnames_typCurrent_heading-base_

        #region Format trace_Unitnames_typVoltage_heading-base_
        public TranslationItem TraceVoltage { get { return traceVoltage; } }
        #endregion Format trace_Unitnames_typVoltage_heading-base_

        #region Format trace_Unitnames_typAngle_heading-base_
        /// <summary>
        /// The angle format key has base, first, second and third derivative headings, in the same
        /// shape as the rotative key.
        /// </summary>
        public TranslationItem TraceAngle { get { return traceAngle; } }
        #endregion

        #region Format trace_Unitnames_typAngle_heading-firstDerivative_
        public TranslationItem TraceAngularVelocity { get { return traceAngularVelocity; } }
        #endregion

        #region Format trace_Unitnames_typAngle_heading-secondDerivative_
        public TranslationItem TraceAngularAcceleration { get { return traceAngularAcceleration; } }
        #endregion

        #region Format trace_Unitnames_typAngle_heading-thirdDerivative_
        public TranslationItem TraceAngularDeceleration { get { return traceAngularDeceleration; } }
        #endregion Format trace_Unitnames_typAngle_heading-thirdDerivative_

        #region Format trace_Unitnames_typPressure_heading-base_
        /// <summary>
        /// Pressure, temperature, force, torque and power each have one base heading region. Force
        /// and torque keep the Relative and Absolute split used for the signal names, plus an
        /// AbsoluteRotative force heading.
        /// </summary>
        public TranslationItem TracePressure { get { return tracePressure; } }
        #endregion

        #region Format trace_Unitnames_typTemperature_heading-base_

        public TranslationItem TraceTemperature { get { return traceTemperature; } }

        #endregion

        #region Format trace_Unitnames_typForceRelative_heading-base_
        public TranslationItem TraceForceRelative { get { return traceForceRelative; } }
        #endregion

        #region Format trace_Unitnames_typForceAbsolute_heading-base_
        public TranslationItem TraceForceAbsolute { get { return traceForceAbsolute; } }
        #endregion

        #region Format trace_Unitnames_typForceAbsoluteRotative_heading-base_
        public TranslationItem TraceForceAbsoluteRotative { get { return traceForceAbsoluteRotative; } }

        #endregion

        #region Format trace_Unitnames_typTorqueRelative_heading-base_
        public TranslationItem TraceTorqueRelative { get { return traceTorqueRelative; } }
        #endregion

        #region Format trace_Unitnames_typTorqueAbsolute_heading-base_
        public TranslationItem TraceTorqueAbsolute { get { return traceTorqueAbsolute; } }
        #endregion Format trace_Unitnames_typTorqueAbsolute_heading-base_

        #region Format trace_Unitnames_typPower_heading-base_
        public TranslationItem TracePower { get { return tracePower; } }
        #endregion Format trace_Unitnames_typPower_heading-base_

        /// <summary>
        /// Headings not wrapped in a format region: time, digital, the three numeric variants and
        /// undefined. Any caller choosing among them must do so itself, since these getters hold no
        /// selection logic.
        /// </summary>
        public TranslationItem TraceTime { get { return traceTime; } }
        public TranslationItem TraceDigital { get { return traceDigital; } }
        public TranslationItem TraceNumeric { get { return traceNumeric; } }
        public TranslationItem TraceNumericStepped { get { return traceNumericStepped; } }
        public TranslationItem TraceNumericPercentage { get { return traceNumericPercentage; } }
        public TranslationItem TraceUndefined { get { return traceUndefined; } }

        #region Trace Length Units
        //Trace Long Unitnames
        public TranslationItem TraceMicrometer { get { return traceMicrometer; } }
        /// <summary>
        /// Length unit names begin here and continue with TraceMillimeter, TraceMeter and
        /// TraceInch. Each unit is one item, so adding a unit means adding a field and a getter in
        /// its region.
        /// </summary>
        public TranslationItem TraceMillimeter { get { return traceMillimeter; } }
        public TranslationItem TraceMeter { get { return traceMeter; } }
        public TranslationItem TraceInch { get { return traceInch; } }
        #endregion

        #region Trace Velocity Units
        //Trace Velocity Unitnames
        public TranslationItem TraceMillimetersPerSecond { get { return traceMillimetersPerSecond; } }
        /// <summary>
        /// Velocity unit names mixing metric and imperial units. Like the other unit groups, the
        /// property order carries no conversion factor or ranking.
        /// </summary>
        public TranslationItem TraceMetersPerSecond { get { return traceMetersPerSecond; } }
        public TranslationItem TraceKilometersPerHour { get { return traceKilometersPerHour; } }
        public TranslationItem TraceInchPerSecond { get { return traceInchPerSecond; } }
        public TranslationItem TraceFeetPerSecond { get { return traceFeetPerSecond; } }
        public TranslationItem TraceMilesPerHour { get { return traceMilesPerHour; } }
        #endregion

        #region Trace Acceleration Units
        //Trace Acceleration Unitnames
        public TranslationItem TraceMillimetersPerSecondSquared { get { return traceMillimetersPerSecondSquared; } }
        /// <summary>
        /// Acceleration unit names, with TraceMillimetersPerSecondSquared opening the group just
        /// above this line.
        /// </summary>
        public TranslationItem TraceMetersPerSecondSquared { get { return traceMetersPerSecondSquared; } }
        public TranslationItem TraceInchPerSecondSquared { get { return traceInchPerSecondSquared; } }
        public TranslationItem TraceFeetPerSecondSquared { get { return traceFeetPerSecondSquared; } }
        #endregion

        #region Trace Jerk Units
        //Trace Jerk Unitnames
        public TranslationItem TraceMillimetersPerSecondCubed { get { return traceMillimetersPerSecondCubed; } }
        /// <summary>
        /// Jerk unit names. This group has three entries, all per second cubed.
        /// </summary>
        public TranslationItem TraceMetersPerSecondCubed { get { return traceMetersPerSecondCubed; } }
        public TranslationItem TraceInchPerSecondCubed { get { return traceInchPerSecondCubed; } }
        #endregion

        #region Trace Current Unitnames
        /// <summary>
        /// Current and voltage unit names are the only unit groups without a leading plain-comment
        /// line inside their region.
        /// </summary>
        public TranslationItem TraceMilliampere { get { return traceMilliampere; } }
        public TranslationItem TraceAmpere { get { return traceAmpere; } }
        #endregion

        #region Trace Voltage Unitnames
        public TranslationItem TraceMillivolt { get { return traceMillivolt; } }
        public TranslationItem TraceVolt { get { return traceVolt; } }
        #endregion

        #region Trace Angle Units
        //Trace Angle Unitnames
        public TranslationItem TraceDegree { get { return traceDegree; } }
        /// <summary>
        /// Angle unit names follow TraceDegree: minute and second of arc, radian and revolution.
        /// </summary>
        public TranslationItem TraceMinuteOfArc { get { return traceMinuteOfArc; } }
        public TranslationItem TraceSecondOfArc { get { return traceSecondOfArc; } }
        public TranslationItem TraceRadian { get { return traceRadian; } }
        public TranslationItem TraceRevolution { get { return traceRevolution; } }
        #endregion

        #region Trace Angular Velocity Units
        //Trace Angular Velocity Unitnames
        public TranslationItem TraceDegreePerSecond { get { return traceDegreePerSecond; } }
        /// <summary>
        /// Angular velocity unit names follow TraceDegreePerSecond and include a kilo-degree form
        /// and revolutions per minute.
        /// </summary>
        public TranslationItem TraceKiloDegreePerSecond { get { return traceKiloDegreePerSecond; } }
        public TranslationItem TraceMinuteOfArcPerSecond { get { return traceMinuteOfArcPerSecond; } }
        public TranslationItem TraceSecondOfArcPerSecond { get { return traceSecondOfArcPerSecond; } }
        public TranslationItem TraceRadianPerSecond { get { return traceRadianPerSecond; } }
        public TranslationItem TraceRevolutionsPerMinute { get { return traceRevolutionsPerMinute; } }
        #endregion

        #region Trace Angular Acceleration Units
        //Trace Angular Acceleration Unitnames
        public TranslationItem TraceDegreePerSecondSquared { get { return traceDegreePerSecondSquared; } }
        /// <summary>
        /// Angular acceleration unit names follow TraceDegreePerSecondSquared and mirror the
        /// angular velocity list, each one per second.
        /// </summary>
        public TranslationItem TraceKiloDegreePerSecondSquared { get { return traceKiloDegreePerSecondSquared; } }
        public TranslationItem TraceMinuteOfArcPerSecondSquared { get { return traceMinuteOfArcPerSecondSquared; } }
        public TranslationItem TraceSecondOfArcPerSecondSquared { get { return traceSecondOfArcPerSecondSquared; } }
        public TranslationItem TraceRadianPerSecondSquared { get { return traceRadianPerSecondSquared; } }
        public TranslationItem TraceRevolutionsPerMinutePerSecond { get { return traceRevolutionsPerMinutePerSecond; } }
        #endregion

        #region Trace Pressure Units
        //Trace Pressure Unitnames
        public TranslationItem TraceMegapascal { get { return traceMegapascal; } }
        /// <summary>
        /// Pressure unit names follow TraceMegapascal.
        /// </summary>
        public TranslationItem TraceMillibar { get { return traceMillibar; } }
        public TranslationItem TraceBar { get { return traceBar; } }
        public TranslationItem TracePoundPerSquareInch { get { return tracePoundPerSquareInch; } }
        #endregion

        #region Trace Temperature Units
        //Trace Temperature Unitnames
        public TranslationItem TraceDegreeCelsius { get { return traceDegreeCelsius; } }
        /// <summary>
        /// Temperature unit names follow TraceDegreeCelsius.
        /// </summary>
        public TranslationItem TraceDegreeFahrenheit { get { return traceDegreeFahrenheit; } }
        public TranslationItem TraceKelvin { get { return traceKelvin; } }
        #endregion

        #region Trace Force Units
        //Trace Force Unitnames
        public TranslationItem TracePoundForce { get { return tracePoundForce; } }
        /// <summary>
        /// Force unit names follow TracePoundForce.
        /// </summary>
        public TranslationItem TraceNewton { get { return traceNewton; } }
        public TranslationItem TraceKilonewton { get { return traceKilonewton; } }
        #endregion

        #region Trace Time Units
        //Trace Time Unitnames
        public TranslationItem TraceMicrosecond { get { return traceMicrosecond; } }
        /// <summary>
        /// Time unit names run from microsecond up to week, following TraceMicrosecond.
        /// </summary>
        public TranslationItem TraceMillisecond { get { return traceMillisecond; } }
        public TranslationItem TraceSecond { get { return traceSecond; } }
        public TranslationItem TraceMinute { get { return traceMinute; } }
        public TranslationItem TraceHour { get { return traceHour; } }
        public TranslationItem TraceDay { get { return traceDay; } }
        public TranslationItem TraceWeek { get { return traceWeek; } }
        #endregion

        #region Trace Torque Units
        //Trace Torque Unitnames
        public TranslationItem TraceNewtonMillimeter { get { return traceNewtonMillimeter; } }
        /// <summary>
        /// Torque unit names follow TraceNewtonMillimeter and mix metric and pound-force forms.
        /// </summary>
        public TranslationItem TraceNewtonMeter { get { return traceNewtonMeter; } }
        public TranslationItem TraceMilliNewtonMeter { get { return traceMilliNewtonMeter; } }
        public TranslationItem TracePoundForceInch { get { return tracePoundForceInch; } }
        public TranslationItem TracePoundForceFoot { get { return tracePoundForceFoot; } }
        #endregion

        #region Trace Unitless
        /// <summary>
        /// Percent and permill are grouped as unitless.
        /// </summary>
        public TranslationItem TracePercent { get { return tracePercent; } }
        public TranslationItem TracePermill { get { return tracePermill; } }
        #endregion

        #region Trace Power Unitnames

        /// <summary>
        /// Power unit names, watt then milliwatt.
        /// </summary>
        public TranslationItem TraceWatt { get { return traceWatt; } }
        public TranslationItem TraceMilliwatt { get { return traceMilliwatt; } }

        #endregion Trace Power Unitnames

        //Trace Digital - Range - Tags
        public TranslationItem TraceNumericUnit { get { return traceNumericUnit; } }
        /// <summary>
        /// Unit tags for the numeric, integer, digital and undefined ranges, following
        /// TraceNumericUnit under the range-tag comment. They are separate from the TraceNumeric
        /// and TraceDigital headings above, which are different items.
        /// </summary>
        public TranslationItem TraceNumericIntegerUnit { get { return traceNumericIntegerUnit; } }
        public TranslationItem TraceDigitalUnit { get { return traceDigitalUnit; } }
        public TranslationItem TraceUndefinedUnit { get { return traceUndefinedUnit; } }

        #endregion Trace Unitnames

        #region Memo
        /// <summary>
        /// Memo dialog texts: the dialog caption, OK and Cancel buttons, and the title, subject,
        /// author and comment field labels.
        /// </summary>
        public TranslationItem TraceMemoDialog { get { return traceMemoDialog; } }
        public TranslationItem TraceMemoOK { get { return traceMemoOK; } }
        public TranslationItem TraceMemoCancel { get { return traceMemoCancel; } }
        public TranslationItem TraceMemoTitle { get { return traceMemoTitle; } }
        public TranslationItem TraceMemoSubject { get { return traceMemoSubject; } }
        public TranslationItem TraceMemoAuthor { get { return traceMemoAuthor; } }
        public TranslationItem TraceMemoComment { get { return traceMemoComment; } }

        #endregion Memo

        #region Configuration Dialog

        //Configuration Dialog
        public TranslationItem TraceConfigConfiguration { get { return traceConfigConfiguration; } }
        /// <summary>
        /// Configuration dialog texts, following TraceConfigConfiguration, for details, signal
        /// deletion, opening a file, colour, closing and the trace view.
        /// </summary>
        public TranslationItem TraceConfigDetails { get { return traceConfigDetails; } }
        public TranslationItem TraceConfigDeleteSignal { get { return traceConfigDeleteSignal; } }
        public TranslationItem TraceConfigOpenFile { get { return traceConfigOpenFile; } }
        public TranslationItem TraceConfigColor { get { return traceConfigColor; } }
        public TranslationItem TraceConfigClose { get { return traceConfigClose; } }
        public TranslationItem TraceConfigTraceView { get { return traceConfigTraceView; } }

        #endregion Configuration Dialog

        #endregion Trace
      
        #region File

        /// <summary>
        /// Texts for file and toolbar actions: loading a trace from the device, view configuration,
        /// unzooming, measuring markers, mouse modes, loading and saving views, the memo, and
        /// expand or reduce buttons.
        /// </summary>
        public TranslationItem TraceLoadTraceFromDevice { get { return traceLoadTraceFromDevice; } }
        public TranslationItem TraceViewConfiguration { get { return traceViewConfiguration; } }
        public TranslationItem TraceUnzoomDiagrams { get { return traceUnzoomDiagrams; } }
        public TranslationItem TraceRemoveMeasuringMarkers { get { return traceRemoveMeasuringMarkers; } }
        /// <summary>
        /// The two measuring marker texts are not adjacent; TraceMoveDiagramContentWithMouse sits
        /// between them. Code that pairs marker 1 with marker 2 has to name both properties
        /// explicitly.
        /// </summary>
        public TranslationItem TraceSetMeasuringMarker1 { get { return traceSetMeasuringMarker1; } }
        public TranslationItem TraceMoveDiagramContentWithMouse { get { return traceMoveDiagramContentWithMouse; } }
        public TranslationItem TraceSetMeasuringMarker2 { get { return traceSetMeasuringMarker2; } }
        /// <summary>
        /// A long and a short text for snapping the mouse cursor to a signal, as two independent
        /// items.
        /// </summary>
        public TranslationItem TraceSnapMouseCursorToSignal { get { return traceSnapMouseCursorToSignal; } }
        public TranslationItem TraceSnapMouseShort { get { return traceSnapMouseShort; } }
        public TranslationItem TraceLoadViewFromFile { get { return traceLoadViewFromFile; } }
        public TranslationItem TraceSaveViewToFile { get { return traceSaveViewToFile; } }
        public TranslationItem TraceShowMemo { get { return traceShowMemo; } }
        public TranslationItem TraceExpandButton { get { return traceExpandButton; } }
        public TranslationItem TraceReduceButton { get { return traceReduceButton; } }
        /// <summary>
        /// Error texts for file handling: a general file error, then specific texts for opening,
        /// deserializing, decompressing and saving. Each is its own item, so a caller reporting a
        /// failure chooses which one to show.
        /// </summary>
        public TranslationItem TraceFileError { get { return traceFileError; } }
        public TranslationItem TraceErrorFileOpen { get { return traceErrorFileOpen; } }
        public TranslationItem TraceErrorDeserialize { get { return traceErrorDeserialize; } }
        public TranslationItem TraceErrorDecompress { get { return traceErrorDecompress; } }
        public TranslationItem TraceErrorFileSave { get { return traceErrorFileSave; } }

        #endregion File
        #endregion Diagnostics

        #endregion DataSet
    }
}
