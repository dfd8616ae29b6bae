namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    /// <summary>
    /// This class provides translated texts.
    /// </summary>
    public partial class CMMXBaseTranslationTable : Zallevia.TORNETOR.PlugInBase.Drives.DrivesTranslationTable
    {
        public Zallevia.EditorSDK.Translation.TranslationItem TraceStop
        {
            get
            {
                return this.traceStop;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceEnable
        {
            get
            {
                return this.traceEnable;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceWarning
        {
            get
            {
                return this.traceWarning;
            }
        }
        
        public Zallevia.EditorSDK.Translation.TranslationItem TraceError
        {
            get
            {
                return this.traceError;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceShowSymbols
        {
            get
            {
                return this.traceShowSymbols;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDeleteTab
        {
            get
            {
                return this.traceDeleteTab;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDeleteAllTabs
        {
            get
            {
                return this.traceDeleteAllTabs;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDeleteAllTabsButThis
        {
            get
            {
                return this.traceDeleteAllTabsButThis;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceQuestionDeleteTraceView
        {
            get
            {
                return this.traceQuestionDeleteTraceView;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceQuestionDeleteTraceViewTitle
        {
            get
            {
                return this.traceQuestionDeleteTraceViewTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceQuestionDeleteAllTraceView
        {
            get
            {
                return this.traceQuestionDeleteAllTraceView;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceQuestionDeleteAllTraceViewTitle
        {
            get
            {
                return this.traceQuestionDeleteAllTraceViewTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceQuestionDeleteAllButOneTraceView
        {
            get
            {
                return this.traceQuestionDeleteAllButOneTraceView;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceQuestionDeleteAllButOneTraceViewTitle
        {
            get
            {
                return this.traceQuestionDeleteAllButOneTraceViewTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceTraceViewTabTitle
        {
            get
            {
                return this.traceTraceViewTabTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceLength
        {
            get
            {
                return this.traceLength;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TracePosition
        {
            get
            {
                return this.tracePosition;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDistance
        {
            get
            {
                return this.traceDistance;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceVelocity
        {
            get
            {
                return this.traceVelocity;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceAcceleration
        {
            get
            {
                return this.traceAcceleration;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDeceleration
        {
            get
            {
                return this.traceDeceleration;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceJerk
        {
            get
            {
                return this.traceJerk;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TracePositionRotative
        {
            get
            {
                return this.tracePositionRotative;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceVelocityRotative
        {
            get
            {
                return this.traceVelocityRotative;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceAccelerationRotative
        {
            get
            {
                return this.traceAccelerationRotative;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDecelerationRotative
        {
            get
            {
                return this.traceDecelerationRotative;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceCurrent
        {
            get
            {
                return this.traceCurrent;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceVoltage
        {
            get
            {
                return this.traceVoltage;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceAngle
        {
            get
            {
                return this.traceAngle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceAngularVelocity
        {
            get
            {
                return this.traceAngularVelocity;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceAngularAcceleration
        {
            get
            {
                return this.traceAngularAcceleration;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceAngularDeceleration
        {
            get
            {
                return this.traceAngularDeceleration;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TracePressure
        {
            get
            {
                return this.tracePressure;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceTemperature
        {
            get
            {
                return this.traceTemperature;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceForceRelative
        {
            get
            {
                return this.traceForceRelative;
            }
        }
        public Zallevia.EditorSDK.Translation.TranslationItem TraceForceAbsolute
        {
            get
            {
                return this.traceForceAbsolute;
            }
        }
        public Zallevia.EditorSDK.Translation.TranslationItem TraceForceAbsoluteRotative
        {
            get
            {
                return this.traceForceAbsoluteRotative;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceTorqueRelative
        {
            get
            {
                return this.traceTorqueRelative;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceTorqueAbsolute
        {
            get
            {
                return this.traceTorqueAbsolute;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TracePower
        {
            get
            {
                return this.tracePower;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceTime
        {
            get
            {
                return this.traceTime;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDigital
        {
            get
            {
                return this.traceDigital;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceNumeric
        {
            get
            {
                return this.traceNumeric;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceNumericStepped
        {
            get
            {
                return this.traceNumericStepped;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceNumericPercentage
        {
            get
            {
                return this.traceNumericPercentage;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceUndefined
        {
            get
            {
                return this.traceUndefined;
            }
        }

        
        public Zallevia.EditorSDK.Translation.TranslationItem TraceLoadTraceFromDevice
        {
            get
            {
                return this.traceLoadTraceFromDevice;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceViewConfiguration
        {
            get
            {
                return this.traceViewConfiguration;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceUnzoomDiagrams
        {
            get
            {
                return this.traceUnzoomDiagrams;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceRemoveMeasuringMarkers
        {
            get
            {
                return this.traceRemoveMeasuringMarkers;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceSetMeasuringMarker1
        {
            get
            {
                return this.traceSetMeasuringMarker1;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMoveDiagramContentWithMouse
        {
            get
            {
                return this.traceMoveDiagramContentWithMouse;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceSetMeasuringMarker2
        {
            get
            {
                return this.traceSetMeasuringMarker2;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceSnapMouseCursorToSignal
        {
            get
            {
                return this.traceSnapMouseCursorToSignal;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceSnapMouseShort
        {
            get
            {
                return this.traceSnapMouseShort;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceLoadViewFromFile
        {
            get
            {
                return this.traceLoadViewFromFile;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceSaveViewToFile
        {
            get
            {
                return this.traceSaveViewToFile;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceShowMemo
        {
            get
            {
                return this.traceShowMemo;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceExpandButton
        {
            get
            {
                return this.traceExpandButton;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceReduceButton
        {
            get
            {
                return this.traceReduceButton;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceFileError
        {
            get
            {
                return this.traceFileError;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceErrorFileOpen
        {
            get
            {
                return this.traceErrorFileOpen;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceErrorDeserialize
        {
            get
            {
                return this.traceErrorDeserialize;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceErrorDecompress
        {
            get
            {
                return this.traceErrorDecompress;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceErrorFileSave
        {
            get
            {
                return this.traceErrorFileSave;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMicrometer
        {
            get
            {
                return this.traceMicrometer;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMillimeter
        {
            get
            {
                return this.traceMillimeter;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMeter
        {
            get
            {
                return this.traceMeter;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceInch
        {
            get
            {
                return this.traceInch;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMillimetersPerSecond
        {
            get
            {
                return this.traceMillimetersPerSecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMetersPerSecond
        {
            get
            {
                return this.traceMetersPerSecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceKilometersPerHour
        {
            get
            {
                return this.traceKilometersPerHour;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceInchPerSecond
        {
            get
            {
                return this.traceInchPerSecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceFeetPerSecond
        {
            get
            {
                return this.traceFeetPerSecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMilesPerHour
        {
            get
            {
                return this.traceMilesPerHour;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMillimetersPerSecondSquared
        {
            get
            {
                return this.traceMillimetersPerSecondSquared;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMetersPerSecondSquared
        {
            get
            {
                return this.traceMetersPerSecondSquared;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceInchPerSecondSquared
        {
            get
            {
                return this.traceInchPerSecondSquared;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceFeetPerSecondSquared
        {
            get
            {
                return this.traceFeetPerSecondSquared;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMillimetersPerSecondCubed
        {
            get
            {
                return this.traceMillimetersPerSecondCubed;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMetersPerSecondCubed
        {
            get
            {
                return this.traceMetersPerSecondCubed;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceInchPerSecondCubed
        {
            get
            {
                return this.traceInchPerSecondCubed;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMilliampere
        {
            get
            {
                return this.traceMilliampere;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceAmpere
        {
            get
            {
                return this.traceAmpere;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMillivolt
        {
            get
            {
                return this.traceMillivolt;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceVolt
        {
            get
            {
                return this.traceVolt;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDegree
        {
            get
            {
                return this.traceDegree;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMinuteOfArc
        {
            get
            {
                return this.traceMinuteOfArc;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceSecondOfArc
        {
            get
            {
                return this.traceSecondOfArc;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceRadian
        {
            get
            {
                return this.traceRadian;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceRevolution
        {
            get
            {
                return this.traceRevolution;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDegreePerSecond
        {
            get
            {
                return this.traceDegreePerSecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceKiloDegreePerSecond
        {
            get
            {
                return this.traceKiloDegreePerSecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMinuteOfArcPerSecond
        {
            get
            {
                return this.traceMinuteOfArcPerSecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceSecondOfArcPerSecond
        {
            get
            {
                return this.traceSecondOfArcPerSecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceRadianPerSecond
        {
            get
            {
                return this.traceRadianPerSecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceRevolutionsPerMinute
        {
            get
            {
                return this.traceRevolutionsPerMinute;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDegreePerSecondSquared
        {
            get
            {
                return this.traceDegreePerSecondSquared;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceKiloDegreePerSecondSquared
        {
            get
            {
                return this.traceKiloDegreePerSecondSquared;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMinuteOfArcPerSecondSquared
        {
            get
            {
                return this.traceMinuteOfArcPerSecondSquared;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceSecondOfArcPerSecondSquared
        {
            get
            {
                return this.traceSecondOfArcPerSecondSquared;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceRadianPerSecondSquared
        {
            get
            {
                return this.traceRadianPerSecondSquared;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceRevolutionsPerMinutePerSecond
        {
            get
            {
                return this.traceRevolutionsPerMinutePerSecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMegapascal
        {
            get
            {
                return this.traceMegapascal;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMillibar
        {
            get
            {
                return this.traceMillibar;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceBar
        {
            get
            {
                return this.traceBar;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TracePoundPerSquareInch
        {
            get
            {
                return this.tracePoundPerSquareInch;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDegreeCelsius
        {
            get
            {
                return this.traceDegreeCelsius;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDegreeFahrenheit
        {
            get
            {
                return this.traceDegreeFahrenheit;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceKelvin
        {
            get
            {
                return this.traceKelvin;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TracePoundForce
        {
            get
            {
                return this.tracePoundForce;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceNewton
        {
            get
            {
                return this.traceNewton;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceKilonewton
        {
            get
            {
                return this.traceKilonewton;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMicrosecond
        {
            get
            {
                return this.traceMicrosecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMillisecond
        {
            get
            {
                return this.traceMillisecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceSecond
        {
            get
            {
                return this.traceSecond;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMinute
        {
            get
            {
                return this.traceMinute;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceHour
        {
            get
            {
                return this.traceHour;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDay
        {
            get
            {
                return this.traceDay;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceWeek
        {
            get
            {
                return this.traceWeek;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceNewtonMillimeter
        {
            get
            {
                return this.traceNewtonMillimeter;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceNewtonMeter
        {
            get
            {
                return this.traceNewtonMeter;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMilliNewtonMeter
        {
            get
            {
                return this.traceMilliNewtonMeter;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TracePoundForceInch
        {
            get
            {
                return this.tracePoundForceInch;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TracePoundForceFoot
        {
            get
            {
                return this.tracePoundForceFoot;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TracePercent
        {
            get
            {
                return this.tracePercent;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TracePermill
        {
            get
            {
                return this.tracePermill;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceWatt
        {
            get
            {
                return this.traceWatt;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMilliwatt
        {
            get
            {
                return this.traceMilliwatt;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceNumericUnit
        {
            get
            {
                return this.traceNumericUnit;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceNumericIntegerUnit
        {
            get
            {
                return this.traceNumericIntegerUnit;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceDigitalUnit
        {
            get
            {
                return this.traceDigitalUnit;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceUndefinedUnit
        {
            get
            {
                return this.traceUndefinedUnit;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMemoDialog
        {
            get
            {
                return this.traceMemoDialog;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMemoOK
        {
            get
            {
                return this.traceMemoOK;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMemoCancel
        {
            get
            {
                return this.traceMemoCancel;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMemoTitle
        {
            get
            {
                return this.traceMemoTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMemoSubject
        {
            get
            {
                return this.traceMemoSubject;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMemoAuthor
        {
            get
            {
                return this.traceMemoAuthor;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceMemoComment
        {
            get
            {
                return this.traceMemoComment;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigConfiguration
        {
            get
            {
                return this.traceConfigConfiguration;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigDetails
        {
            get
            {
                return this.traceConfigDetails;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigDeleteSignal
        {
            get
            {
                return this.traceConfigDeleteSignal;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigOpenFile
        {
            get
            {
                return this.traceConfigOpenFile;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigColor
        {
            get
            {
                return this.traceConfigColor;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigClose
        {
            get
            {
                return this.traceConfigClose;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigTraceView
        {
            get
            {
                return this.traceConfigTraceView;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigImportSignals
        {
            get
            {
                return this.traceConfigImportSignals;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigyMin
        {
            get
            {
                return this.traceConfigyMin;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigyMax
        {
            get
            {
                return this.traceConfigyMax;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigxMin
        {
            get
            {
                return this.traceConfigxMin;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigxMax
        {
            get
            {
                return this.traceConfigxMax;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfig1px
        {
            get
            {
                return this.traceConfig1px;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfig2px
        {
            get
            {
                return this.traceConfig2px;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfig3px
        {
            get
            {
                return this.traceConfig3px;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigXValueExceedMax
        {
            get
            {
                return this.traceConfigXValueExceedMax;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigXValueExceedMin
        {
            get
            {
                return this.traceConfigXValueExceedMin;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigYValueExceedMax
        {
            get
            {
                return this.traceConfigYValueExceedMax;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigYValueExceedMin
        {
            get
            {
                return this.traceConfigYValueExceedMin;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigYValueMinSmallerMax
        {
            get
            {
                return this.traceConfigYValueMinSmallerMax;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem TraceConfigXValueMinSmallerMax
        {
            get
            {
                return this.traceConfigXValueMinSmallerMax;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelNoConfiguration
        {
            get
            {
                return this.configurationPanelNoConfiguration;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelCurrentConfiguration
        {
            get
            {
                return this.configurationPanelCurrentConfiguration;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelInvalidConfiguration
        {
            get
            {
                return this.configurationPanelInvalidConfiguration;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelNewConfigurationTitle
        {
            get
            {
                return this.configurationPanelNewConfigurationTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelEditConfigurationTitle
        {
            get
            {
                return this.configurationPanelEditConfigurationTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelDeveloperModeNoConfiguration
        {
            get
            {
                return this.configurationPanelDeveloperModeNoConfiguration;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelDeveloperModeCurrentConfiguration
        {
            get
            {
                return this.configurationPanelDeveloperModeCurrentConfiguration;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelDeveloperModeNewConfigurationTitle
        {
            get
            {
                return this.configurationPanelDeveloperModeNewConfigurationTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelDeveloperModeEditConfigurationTitle
        {
            get
            {
                return this.configurationPanelDeveloperModeEditConfigurationTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelCreate
        {
            get
            {
                return this.configurationPanelCreate;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelEnableDeveloperMode
        {
            get
            {
                return this.configurationPanelEnableDeveloperMode;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelChange
        {
            get
            {
                return this.configurationPanelChange;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelDelete
        {
            get
            {
                return this.configurationPanelDelete;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelToolTipCreate
        {
            get
            {
                return this.configurationPanelToolTipCreate;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelToolTipChange
        {
            get
            {
                return this.configurationPanelToolTipChange;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelToolTipDelete
        {
            get
            {
                return this.configurationPanelToolTipDelete;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelMessageInvalidConfigurationNewerPlugInVersion
        {
            get
            {
                return this.configurationPanelMessageInvalidConfigurationNewerPlugInVersion;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationPanelMessageInvalidConfigurationDeveloperMode
        {
            get
            {
                return this.configurationPanelMessageInvalidConfigurationDeveloperMode;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationWizardUserControlSearching
        {
            get
            {
                return this.configurationWizardUserControlSearching;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem PartNumberUserControlTitle
        {
            get
            {
                return this.partNumberUserControlTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem PartNumberUserControlPartNumber
        {
            get
            {
                return this.partNumberUserControlPartNumber;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem PartNumberUserControlSearch
        {
            get
            {
                return this.partNumberUserControlSearch;
            }
        }
        
        public Zallevia.EditorSDK.Translation.TranslationItem ConfigurationWizardDialogDeveloperModeEnabled
        {
            get
            {
                return this.configurationWizardDialogDeveloperModeEnabled;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsCommonResult
        {
            get
            {
                return this.wizardStepsCommonResult;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDriveSystemDecisionTitle
        {
            get
            {
                return this.wizardStepsDriveSystemDecisionTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDriveSystemDecisionInstruction
        {
            get
            {
                return this.wizardStepsDriveSystemDecisionInstruction;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDriveSystemDecisionMotorAxisCombinationZallevia
        {
            get
            {
                return this.wizardStepsDriveSystemDecisionMotorAxisCombinationZallevia;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDriveSystemDecisionMotorAxisCombinationUserDefined
        {
            get
            {
                return this.wizardStepsDriveSystemDecisionMotorAxisCombinationUserDefined;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDriveSystemDecisionAxisMotorUnit
        {
            get
            {
                return this.wizardStepsDriveSystemDecisionAxisMotorUnit;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDriveSystemDecisionMotorController
        {
            get
            {
                return this.wizardStepsDriveSystemDecisionMotorController;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDriveSystemDecisionDirectDrive
        {
            get
            {
                return this.wizardStepsDriveSystemDecisionDirectDrive;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDriveSystemDecisionSpecialDrive
        {
            get
            {
                return this.wizardStepsDriveSystemDecisionSpecialDrive;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDriveSystemDecisionDirectDriveDescription
        {
            get
            {
                return this.wizardStepsDriveSystemDecisionDirectDriveDescription;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDriveSystemDecisionSpecialDriveDescription
        {
            get
            {
                return this.wizardStepsDriveSystemDecisionSpecialDriveDescription;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDriveSystemDecisionMotorControllerDescription
        {
            get
            {
                return this.wizardStepsDriveSystemDecisionMotorControllerDescription;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisDecisionTitle
        {
            get
            {
                return this.wizardStepsAxisDecisionTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisDecisionInstruction
        {
            get
            {
                return this.wizardStepsAxisDecisionInstruction;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisDecisionLinearAxisZallevia
        {
            get
            {
                return this.wizardStepsAxisDecisionLinearAxisZallevia;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisDecisionLinearAxisUserDefined
        {
            get
            {
                return this.wizardStepsAxisDecisionLinearAxisUserDefined;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisDecisionRotativeAxisZallevia
        {
            get
            {
                return this.wizardStepsAxisDecisionRotativeAxisZallevia;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisDecisionRotativeAxisUserDefined
        {
            get
            {
                return this.wizardStepsAxisDecisionRotativeAxisUserDefined;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaMotorConfigurationTitle
        {
            get
            {
                return this.wizardStepsZalleviaMotorConfigurationTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaMotorConfigurationMotor
        {
            get
            {
                return this.wizardStepsZalleviaMotorConfigurationMotor;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaMotorConfigurationMotorFamily
        {
            get
            {
                return this.wizardStepsZalleviaMotorConfigurationMotorFamily;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaMotorConfigurationMotorSize
        {
            get
            {
                return this.wizardStepsZalleviaMotorConfigurationMotorSize;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaMotorConfigurationMotorControlInterface
        {
            get
            {
                return this.wizardStepsZalleviaMotorConfigurationMotorControlInterface;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaMotorConfigurationMotorExtension
        {
            get
            {
                return this.wizardStepsZalleviaMotorConfigurationMotorExtension;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaMotorConfigurationBrake
        {
            get
            {
                return this.wizardStepsZalleviaMotorConfigurationBrake;
            }
        }

    }
}
