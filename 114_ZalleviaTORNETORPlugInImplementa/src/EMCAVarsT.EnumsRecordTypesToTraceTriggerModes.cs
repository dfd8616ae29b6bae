using System;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{

    public partial class EMCAVarsT : DrivesVarsT, IEMCAVarsT
    {

        /// <summary>
        /// Motion record types. Values are not contiguous, so a raw value read from the drive must
        /// be matched to a member rather than range-checked; a value outside this set has no name
        /// here.
        /// </summary>
        public enum RecordTypesEnum
        {
            /// <summary>
            /// Inaktiv -> VFEM_Inactive@10
            /// </summary>
            Inactive = 0x00,
            /// <summary>
            /// Fahrsatztyp: Position absolut -> VFEM_PosAbsolut@10
            /// </summary>
            PosAbsolute = 0x10,
            /// <summary>
            /// Fahrsatztyp: Position relativ zum Aktuellen Sollwert -> VFEM_PosRelativeN@10
            /// </summary>
            PosRelativeN = 0x11,
            /// <summary>
            /// Fahrsatztyp: Position relativ zum Aktuellen Istwert -> VFEM_PosRelativeA@10
            /// </summary>
            PosRelativeA = 0x12,
            /// <summary>
            /// Fahrsatztyp: Drehzahl im Rampen/Schleichfahrt -> VFEM_VelocitySL@10
            /// </summary>
            VelocitySL = 0x20,
            /// <summary>
            /// Fahrsatztyp: Drehzahl im Rampen/Schleichfahrt ohne Überschleifen -> VFEM_VelocitySLO@10
            /// </summary>
            VelocitySLO = 0x28,
            /// <summary>
            /// Fahrsatztyp: Fahren auf Kraft-/Drehmomentniveau mit Drehzahlbegrenzung und Rampe -> VFEM_ForceSL@10
            /// </summary>
            ForceSL = 0x30,
            /// <summary>
            /// Fahrsatztyp: Fahren auf Kraft-/Drehmomentniveau mit Drehzahlbegrenzung und Rampe ohne Überschleifen -> VFEM_ForceSLO@10
            /// </summary>
            ForceSLO = 0x38
        }

        /// <summary>
        /// Units for rotary axes. There is no member for 0x01, and a raw value of 0 maps to
        /// InvalidEnumEntry rather than to a unit.
        /// </summary>
        public enum RotativeMeasurementsEnum
        {
            /// <summary>
            /// Zero is kept as an explicit invalid marker so that a default or unset value is not
            /// taken as a real unit.
            /// </summary>
            InvalidEnumEntry = 0x00,
            /// <summary>
            /// Drehzahl:Umdrehungen pro Minute -> VFEM_Revolutions@10
            /// </summary>
            Revolutions = 0x02,
            /// <summary>
            /// Winkel:Grad -> VFEM_Degree@10
            /// </summary>
            Degree = 0x03
        }

        /// <summary>
        /// Conditions that decide when a record sequence moves on. Values 0 to 5 are contiguous and
        /// Inactive is the default.
        /// </summary>
        public enum SetSequenceConditionsEnum
        {
            /// <summary>
            /// Inaktiv -> VFEM_Inactive@10
            /// </summary>
            Inactive = 0x00,
            /// <summary>
            /// MC-Aktiv (Warten bis alle Fahraufträge abgearbeitet sind) -> VFEM_MCActive@10
            /// </summary>
            MCActive = 0x01,
            /// <summary>
            /// Positionskomparator-Aktiv  (Überwachung der Position, [UI50]) -> VFEM_PositionComparatorActive@10
            /// </summary>
            PositionComparatorActive = 0x02,
            /// <summary>
            /// Drehzahlkomparator-Aktiv (Überwachung der Drehzahl [UI57]) -> VFEM_VelocityComparatorActive@10
            /// </summary>
            VelocityComparatorActive = 0x03,
            /// <summary>
            /// Kraftkomparator-Aktiv  (Überwachung Motorstrom? [UI64]) -> VFEM_ForceComparatorActive@10
            /// </summary>
            ForceComparatorActive = 0x04,
            /// <summary>
            /// Zeitkomparator-Aktiv  (Überwachung der Wartezeit [UI71] -> VFEM_TimeComparatorActive@10
            /// </summary>
            TimeComparatorActive = 0x05
        }

        /// <summary>
        /// Targets a teach action can write the current position into. Zero marks "no target", and
        /// the two comparator entries apply to the selected record only.
        /// </summary>
        public enum TeachTargetEnum
        {
            /// <summary>
            /// The default value of the enum, kept invalid so that an unset teach target is never
            /// acted on.
            /// </summary>
            InvalidEnumEntry = 0x00,
            SelectedRecordTarget = 0x01,
            AxisZeroPoint = 0x02,
            ProjectZeroPoint = 0x03,
            SoftwareLimitPositive = 0x04,
            SoftwareLimitNegative = 0x05,
            SelectedRecordComparatorPositionMaximum = 0x06,
            SelectedRecordComparatorPositionMinimum = 0x07
        }

        /// <summary>
        /// Whether a new trace replaces the curves already recorded or is added to them.
        /// </summary>
        public enum TraceCurveModesEnum
        {
            /// <summary>
            /// Überschreiben -> VFEM_Overwrite@10
            /// </summary>
            Overwrite = 0x00,
            /// <summary>
            /// Hinzufügen -> VFEM_Add@10
            /// </summary>
            Add = 0x01
        }

        /// <summary>
        /// Kind of signal a trace channel records. Digital channels take values from
        /// TraceDigitalDataEnum and numeric channels take values from TraceNumericDataEnum.
        /// </summary>
        public enum TraceDataTypesEnum
        {
            /// <summary>
            /// Analog -> VFEM_Numeric@10
            /// </summary>
            Numeric = 0x00,
            /// <summary>
            /// Digital -> VFEM_Digital@10
            /// </summary>
            Digital = 0x01,
            /// <summary>
            /// FORCETRACE -> VFEM_ForceTrace@20
            /// </summary>
            ForceTrace = 0x02
        }

        /// <summary>
        /// Digital trace sources. Members are not in value order, and the high byte groups them:
        /// 0x02 for internal status bits and 0x03 for switch inputs. Lookups therefore have to go
        /// by value, not by position.
        /// </summary>
        public enum TraceDigitalDataEnum
        {
            /// <summary>
            /// Invalid enum entry -> VFEM_Inactive@20
            /// </summary>
            Inactive = 0x00,
            /// <summary>
            /// Reglerfreigabe -> VFEM_ControllerEnable@20
            /// </summary>
            ControllerEnable = 0x2000002,
            /// <summary>
            /// Allgemeiner Fehler (Sammelmeldung) -> VFEM_GeneralError@20
            /// </summary>
            GeneralError = 0x2000003,
            /// <summary>
            /// Allgemeine Warnung (Sammelmeldung) -> VFEM_GeneralWarning@20
            /// </summary>
            GeneralWarning = 0x2000007,
            /// <summary>
            /// Positionskomparator aktiv -> VFEM_PositionComparatorActive@20
            /// </summary>
            PositionComparatorActive = 0x2000009,
            /// <summary>
            /// Geschwindigkeitskomparator aktiv -> VFEM_VelocityComparatorActive@20
            /// </summary>
            VelocityComparatorActive = 0x200000B,
            /// <summary>
            /// Kraftkomparator aktiv -> VFEM_ForceComparatorActive@20
            /// </summary>
            ForceComparatorActive = 0x200000D,
            /// <summary>
            /// Zeitkomparator aktiv -> VFEM_TimeComparatorActive@20
            /// </summary>
            TimeComparatorActive = 0x2000010,
            /// <summary>
            /// Fahrauftrag hat Zielposition Bereich "in Position" erreicht -> VFEM_MotionComplete@20
            /// </summary>
            MotionComplete = 0x200000A,
            /// <summary>
            /// Kraftgrenze erreicht -> VFEM_ForceLimitReached@20
            /// </summary>
            ForceLimitReached = 0x2000014,
            /// <summary>
            /// Hublimit erreicht -> VFEM_StrokeLimitReached@20
            /// </summary>
            StrokeLimitReached = 0x2000015,
            /// <summary>
            /// Geschwindigkeitslimit erreicht -> VFEM_VelocityLimitReached@20
            /// </summary>
            VelocityLimitReached = 0x2000016,
            /// <summary>
            /// Schnellhalt/Abbremsung aktiv -> VFEM_QuickStop@20
            /// </summary>
            QuickStop = 0x2000005,
            /// <summary>
            /// Endschalter negativ -> VFEM_LimitSwitchNegative@30
            /// </summary>
            LimitSwitchNegative = 0x3000000,
            /// <summary>
            /// Endschalter positiv -> VFEM_LimitSwitchPositive@30
            /// </summary>
            LimitSwitchPositive = 0x3000001,
            /// <summary>
            /// Referenzschalter -> VFEM_HomingSwitch@30
            /// </summary>
            HomingSwitch = 0x3000002,
            /// <summary>
            /// Encoder Index Puls -> VFEM_EncoderIndexPulse@30
            /// </summary>
            EncoderIndexPulse = 0x3000004
        }

        /// <summary>
        /// Layout used to show a new trace. TraceDisplayModesEnum below is a separate two-value
        /// type, and its values are not interchangeable with these.
        /// </summary>
        public enum TraceDisplayModeEnum
        {
            /// <summary>
            /// Neue Seite -> VFEM_NewPage@10
            /// </summary>
            NewPage = 0x00,
            /// <summary>
            /// Eine View replace -> VFEM_SameViewReplace@10
            /// </summary>
            SameViewReplace = 0x01,
            /// <summary>
            /// Eine View overlay -> VFEM_SameViewOverlay@10
            /// </summary>
            SameViewOverlay = 0x02
        }

        /// <summary>
        /// Two-value page choice. NewPage has the same value (0x00) in both display enums, but 0x01
        /// means CurrentPage here and SameViewReplace there.
        /// </summary>
        public enum TraceDisplayModesEnum
        {
            /// <summary>
            /// Neue Seite -> VFEM_NewPage@10
            /// </summary>
            NewPage = 0x00,
            /// <summary>
            /// Aktuelle Seite -> VFEM_CurrentPage@10
            /// </summary>
            CurrentPage = 0x01
        }

        /// <summary>
        /// Numeric trace sources. Each value carries 0x01 in its high byte, which sets it apart
        /// from the digital sources; for example, PositionActual is 0x1003800. Only Inactive is
        /// zero.
        /// </summary>
        public enum TraceNumericDataEnum
        {
            /// <summary>
            /// Inaktiv -> VFEM_Inactive@20
            /// </summary>
            Inactive = 0x00,
            /// <summary>
            /// Positionsistwert -> VFEM_PositionActual@20
            /// </summary>
            PositionActual = 0x1003800,
            /// <summary>
            /// Positionssollwert -> VFEM_PositionSetpoint@20
            /// </summary>
            PositionSetpoint = 0x1003C00,
            /// <summary>
            /// Schleppfehler -> VFEM_FollowingError@20
            /// </summary>
            FollowingError = 0x1006000,
            /// <summary>
            /// Geschwindigkeitsistwert -> VFEM_VelocityActual@20
            /// </summary>
            VelocityActual = 0x1003900,
            /// <summary>
            /// Geschwindigkeitssollwert -> VFEM_VelocitySetpoint@20
            /// </summary>
            VelocitySetpoint = 0x1003D00,
            /// <summary>
            /// Geschwindigkeitsregelabweichung -> VFEM_DeviationVelocity@20
            /// </summary>
            DeviationVelocity = 0x1006100,
            /// <summary>
            /// Geschwindigkeitssollwert Trajektoriengenerator -> VFEM_VelocitySetpointTrajectoryGenerator@20
            /// </summary>
            VelocitySetpointTrajectoryGenerator = 0x1016E00,
            /// <summary>
            /// Beschleunigungssollwert -> VFEM_AccelerationSetpoint@20
            /// </summary>
            AccelerationSetpoint = 0x1004800,
            /// <summary>
            /// Stromistwert -> VFEM_MotorCurrentActual@20
            /// </summary>
            MotorCurrentActual = 0x1003A00,
            /// <summary>
            /// Sollstrom -> VFEM_MotorCurrentSetpoint@20
            /// </summary>
            MotorCurrentSetpoint = 0x1003E00,
            /// <summary>
            /// Stromregelabweichung -> VFEM_DeviationMotorCurrent@20
            /// </summary>
            DeviationMotorCurrent = 0x1006200,
            /// <summary>
            /// Kraftistwert -> VFEM_ForceActual@20
            /// </summary>
            ForceActual = 0x1003B00,
            /// <summary>
            /// Kraftsollwert -> VFEM_ForceSetpoint@20
            /// </summary>
            ForceSetpoint = 0x1003F00,
            /// <summary>
            /// Kraftregelabweichung -> VFEM_DeviationForce@20
            /// </summary>
            DeviationForce = 0x1006300,
            /// <summary>
            /// Zwischenkreisspannung -> VFEM_IntermediateCircuitVoltage@20
            /// </summary>
            IntermediateCircuitVoltage = 0x1004100,
            /// <summary>
            /// Temperatur Power-Stage -> VFEM_PowerStageTemperature@20
            /// </summary>
            PowerStageTemperature = 0x1004200,
            /// <summary>
            /// Aktuell abgearbeiteter Datensatz -> VFEM_RecordNumberActual@20
            /// </summary>
            RecordNumberActual = 0x1008D00,
            /// <summary>
            /// Aktueller Anwahlsatz -> VFEM_RecordNumberSetpoint@20
            /// </summary>
            RecordNumberSetpoint = 0x1001F00,
            /// <summary>
            /// Stack Error Code -> VFEM_ErrorActual@20
            /// </summary>
            ErrorActual = 0x100BF00,
            /// <summary>
            /// Stack Warning Code -> VFEM_WarningActual@20
            /// </summary>
            WarningActual = 0x100D500,
            /// <summary>
            /// I²t-Stufe, i2tLevel -> VFEM_I2TLevel@20
            /// </summary>
            I2TLevel = 0x1011F00,
            /// <summary>
            /// Operation Mode -> VFEM_OperationMode@20
            /// </summary>
            OperationMode = 0x1007900,
        }

        /// <summary>
        /// States reported by the trace recorder. The working states step by 2 from 0x10 to 0x1E,
        /// and Error sits apart at 0x7F.
        /// </summary>
        public enum TraceStatesEnum
        {
            Init = 0x00,
            Idle = 0x10,
            Start = 0x12,
            Pretrigger = 0x14,
            Running = 0x16,
            WriteData = 0x18,
            Finish = 0x1A,
            GetData = 0x1C,
            ResetMemory = 0x1E,
            Error = 0x7F
        }
        /// <summary>
        /// Trigger edge. Both (0x03) is the bitwise OR of Rising (0x01) and Trailing (0x02), and
        /// zero stays invalid.
        /// </summary>
        public enum TraceTriggerEdgesEnum
        {
            InvalidEnumEntry = 0x00,
            /// <summary>
            /// Positive Flanke -> VFEM_Rising@10
            /// </summary>
            Rising = 0x01,
            /// <summary>
            /// Negative Flanke -> VFEM_Trailing@10
            /// </summary>
            Trailing = 0x02,
            /// <summary>
            /// Positive und negative Flanke -> VFEM_Both@10
            /// </summary>
            Both = 0x03
        }

        /// <summary>
        /// Single fires the trace once, while Cyclic re-arms it after each capture.
        /// </summary>
        public enum TraceTriggerModesEnum
        {
            /// <summary>
            /// Einzeltrigger -> VFEM_Single@10
            /// </summary>
            Single = 0x00,
            /// <summary>
            /// Ständige Wiederholung -> VFEM_Cyclic@10
            /// </summary>
            Cyclic = 0x01
        }
    }
}
