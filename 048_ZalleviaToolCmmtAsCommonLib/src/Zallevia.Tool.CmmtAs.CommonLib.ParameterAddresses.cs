/*
 * Holds a fixed catalogue of parameter addresses as static read-only properties, each built from a
 * type string and four numeric parts handed to the ParameterAddress constructor. Every getter
 * constructs a new object on each read, so the class keeps no shared state and needs no call
 * order; two reads of the same property give two distinct instances. Every property name is P
 * followed by the last four constructor arguments joined by underscores, so P1_214535_0_0 maps to
 * 1, 214535, 0, 0. Region labels only group entries in the editor and do not change the compiled
 * class.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// CMMT-AS parameter addresses as <see cref="ParameterAddress"/>
    /// </summary>
    public static partial class ParameterAddresses
    {
        #region CharacterStringReadOnlyGET

        /// <summary>
        /// The 28 CHAR entries from here down to the one ending in 54 share the second argument 0
        /// and the third argument 11295005. They differ only in the last argument, which runs 27,
        /// 28, up to 54 in steps of one. Adding a neighbour means copying a line and raising the
        /// final number, and the name suffix has to be raised with it so the name still matches the
        /// arguments.
        /// </summary>
        public static ParameterAddress P0_11295005_0_27 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 27); } }
        public static ParameterAddress P0_11295005_0_28 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 28); } }
        public static ParameterAddress P0_11295005_0_29 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 29); } }
        public static ParameterAddress P0_11295005_0_30 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 30); } }
        public static ParameterAddress P0_11295005_0_31 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 31); } }
        public static ParameterAddress P0_11295005_0_32 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 32); } }
        public static ParameterAddress P0_11295005_0_33 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 33); } }
        public static ParameterAddress P0_11295005_0_34 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 34); } }
        public static ParameterAddress P0_11295005_0_35 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 35); } }
        public static ParameterAddress P0_11295005_0_36 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 36); } }
        public static ParameterAddress P0_11295005_0_37 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 37); } }
        public static ParameterAddress P0_11295005_0_38 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 38); } }
        public static ParameterAddress P0_11295005_0_39 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 39); } }
        public static ParameterAddress P0_11295005_0_40 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 40); } }
        public static ParameterAddress P0_11295005_0_41 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 41); } }
        public static ParameterAddress P0_11295005_0_42 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 42); } }
        public static ParameterAddress P0_11295005_0_43 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 43); } }
        public static ParameterAddress P0_11295005_0_44 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 44); } }
        public static ParameterAddress P0_11295005_0_45 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 45); } }
        public static ParameterAddress P0_11295005_0_46 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 46); } }
        public static ParameterAddress P0_11295005_0_47 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 47); } }
        public static ParameterAddress P0_11295005_0_48 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 48); } }
        public static ParameterAddress P0_11295005_0_49 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 49); } }
        public static ParameterAddress P0_11295005_0_50 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 50); } }
        public static ParameterAddress P0_11295005_0_51 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 51); } }
        public static ParameterAddress P0_11295005_0_52 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 52); } }
        public static ParameterAddress P0_11295005_0_53 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 53); } }
        /// <summary>
        /// Closes the CHAR run at 54. The indices are spelled out as separate properties, so a new
        /// index can only be reached once a property for it is written.
        /// </summary>
        public static ParameterAddress P0_11295005_0_54 { get { return new ParameterAddress("CHAR", (ushort)0, 11295005, 0, 54); } }

        #endregion

        #region AnalogCurrentReadOnlyGET

        /// <summary>
        /// From here on the second argument is 1 rather than the 0 used in the CHAR block. The
        /// (ushort) cast gives that argument the static type ushort instead of the int a bare
        /// literal would have.
        /// </summary>
        public static ParameterAddress P1_1208_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 1208, 0, 0); } }

        #endregion

        #region AnalogPositionReadOnlyGET

        public static ParameterAddress P1_526801_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 526801, 0, 0); } }

        #endregion

        #region AnalogTorqueReadOnlyGET

        /// <summary>
        /// 11280407 is one below the 11280408 to 11280410 entries further down but sits in an
        /// earlier region. The file groups entries by region label, not by number.
        /// </summary>
        public static ParameterAddress P1_11280407_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 11280407, 0, 0); } }

        #endregion

        #region BrakeActiveAlwaysReadOnlyGET

        /// <summary>
        /// First BOOL entry. The type is passed as a plain string, so the compiler does not check
        /// it, and a misspelt type name still builds.
        /// </summary>
        public static ParameterAddress P1_214526_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 214526, 0, 0); } }

        #endregion

        #region BusOverVoltageReadOnlyGET

        /// <summary>
        /// The type here is SINT64 while the neighbouring numbers use FLOAT32 or BOOL, so the type
        /// must be checked entry by entry and cannot be inferred from the number range.
        /// </summary>
        public static ParameterAddress P1_214530_0_0 { get { return new ParameterAddress("SINT64", (ushort)1, 214530, 0, 0); } }

        #endregion

        #region CurrentALimitReadOnlyGET

        /// <summary>
        /// From 214535 the third argument climbs by one through 214556 without a gap across 22
        /// properties, all FLOAT32 except 214538.
        /// </summary>
        public static ParameterAddress P1_214535_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214535, 0, 0); } }

        #endregion

        #region CurrentALoadLimitationReadOnlyGET

        public static ParameterAddress P1_214536_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214536, 0, 0); } }

        #endregion

        #region CurrentAPeakReadOnlyGET

        public static ParameterAddress P1_214537_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214537, 0, 0); } }

        #endregion

        #region CurrentARatedReadOnlyGET

        /// <summary>
        /// 214538 is SINT64, while 214537 and 214539 on either side are FLOAT32, another case where
        /// the type does not follow the number sequence.
        /// </summary>
        public static ParameterAddress P1_214538_0_0 { get { return new ParameterAddress("SINT64", (ushort)1, 214538, 0, 0); } }

        #endregion

        #region CurrentBLimitReadOnlyGET

        public static ParameterAddress P1_214539_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214539, 0, 0); } }

        #endregion

        #region CurrentBLoadLimitationReadOnlyGET

        public static ParameterAddress P1_214540_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214540, 0, 0); } }

        #endregion

        #region CurrentBPeakReadOnlyGET

        public static ParameterAddress P1_214541_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214541, 0, 0); } }

        #endregion

        #region CurrentCLimitReadOnlyGET

        public static ParameterAddress P1_214542_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214542, 0, 0); } }

        #endregion

        #region CurrentCLoadLimitationReadOnlyGET

        public static ParameterAddress P1_214543_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214543, 0, 0); } }

        #endregion

        #region CurrentCPeakReadOnlyGET

        public static ParameterAddress P1_214544_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214544, 0, 0); } }

        #endregion

        #region CurrentDLimitReadOnlyGET

        public static ParameterAddress P1_214545_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214545, 0, 0); } }

        #endregion

        #region CurrentDLoadLimitationReadOnlyGET

        public static ParameterAddress P1_214546_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214546, 0, 0); } }

        #endregion

        #region CurrentDPeakReadOnlyGET

        public static ParameterAddress P1_214547_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214547, 0, 0); } }

        #endregion

        #region CurrentLimitDerivationReadOnlyGET

        public static ParameterAddress P1_214548_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214548, 0, 0); } }

        #endregion

        #region CurrentLoadLimitationDerivationReadOnlyGET

        public static ParameterAddress P1_214549_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214549, 0, 0); } }

        #endregion

        #region CurrentOutBErrorLimitationReadOnlyGET

        public static ParameterAddress P1_214550_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214550, 0, 0); } }

        #endregion

        #region CurrentOutBLimitationReadOnlyGET

        public static ParameterAddress P1_214551_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214551, 0, 0); } }

        #endregion

        #region CurrentOutBPeakReadOnlyGET

        public static ParameterAddress P1_214552_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214552, 0, 0); } }

        #endregion

        #region CurrentOutBReadOnlyGET

        public static ParameterAddress P1_214553_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214553, 0, 0); } }

        #endregion

        #region CurrentRmsLimitReadOnlyGET

        public static ParameterAddress P1_214554_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214554, 0, 0); } }

        #endregion

        #region CurrentRmsLoadLimitationReadOnlyGET

        public static ParameterAddress P1_214555_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214555, 0, 0); } }

        #endregion

        #region CurrentRmsPeakReadOnlyGET

        public static ParameterAddress P1_214556_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 214556, 0, 0); } }

        #endregion

        #region CurrentSuppressedErrorsGET

        /// <summary>
        /// The next four entries pair up: 4647 and 4649 take "DiagnosisLevel", and 4648 and 4650
        /// take "DiagnosisOptions". The GET pair and the SET pair therefore use the same two type
        /// strings in the same order, on numbers two apart.
        /// </summary>
        public static ParameterAddress P1_4647_0_0 { get { return new ParameterAddress("DiagnosisLevel", (ushort)1, 4647, 0, 0); } }

        #endregion

        #region CurrentSuppressedErrorsGET

        /// <summary>
        /// This region repeats the previous label. Labels are not identifiers, so the repeat
        /// compiles, and the two properties stay separate members with distinct names.
        /// </summary>
        public static ParameterAddress P1_4648_0_0 { get { return new ParameterAddress("DiagnosisOptions", (ushort)1, 4648, 0, 0); } }

        #endregion

        #region CurrentSuppressedErrorsSET

        /// <summary>
        /// SET entries are built with a constructor call of exactly the same shape as GET entries.
        /// Within this class, whether an address is read or written shows only in the region label.
        /// </summary>
        public static ParameterAddress P1_4649_0_0 { get { return new ParameterAddress("DiagnosisLevel", (ushort)1, 4649, 0, 0); } }

        #endregion

        #region CurrentSuppressedErrorsSET

        public static ParameterAddress P1_4650_0_0 { get { return new ParameterAddress("DiagnosisOptions", (ushort)1, 4650, 0, 0); } }

        #endregion

        #region DeltaTimeIpoTaskReadOnlyGET

        /// <summary>
        /// 4693 and 4694 are adjacent numbers with the same FLOAT32 type and differ only in the
        /// third argument and the name.
        /// </summary>
        public static ParameterAddress P1_4693_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 4693, 0, 0); } }

        #endregion

        #region DeltaTimeIpoTaskReadOnlyChangeWarningGET

        public static ParameterAddress P1_4694_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 4694, 0, 0); } }

        #endregion

        #region DigitalOutputDeviceAvailableReadOnlyGET

        /// <summary>
        /// The 11280xxx entries are not in numeric order: 11280408 to 11280410 come before
        /// 11280001, 11280003 and 11280030. Finding a number here takes a text search, not a scan
        /// of a sorted list.
        /// </summary>
        public static ParameterAddress P1_11280408_0_0 { get { return new ParameterAddress("SINT64", (ushort)1, 11280408, 0, 0); } }

        #endregion

        #region DigitalOutputsExistReadOnlyGET

        public static ParameterAddress P1_11280409_0_0 { get { return new ParameterAddress("SINT64", (ushort)1, 11280409, 0, 0); } }

        #endregion

        #region DigitalSpeedReadOnlyGET

        public static ParameterAddress P1_11280410_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 11280410, 0, 0); } }

        #endregion

        #region DigitalOutputStateGET

        /// <summary>
        /// 11280001 for GET and 11280003 for SET are both UINT16. 11280002, which lies between
        /// them, appears further down under DigitalOutputPulseWidthGET with the same type.
        /// </summary>
        public static ParameterAddress P1_11280001_0_0 { get { return new ParameterAddress("UINT16", (ushort)1, 11280001, 0, 0); } }

        #endregion

        #region DigitalOutputStateSET

        public static ParameterAddress P1_11280003_0_0 { get { return new ParameterAddress("UINT16", (ushort)1, 11280003, 0, 0); } }

        #endregion

        #region DigitalOutputStateReadOnlyGET

        /// <summary>
        /// Three entries share 11280030 and differ only in the last argument, 0, 1 and 2, the same
        /// pattern the CHAR block uses for 27 to 54. The name suffixes _0_0, _0_1 and _0_2 track
        /// that argument.
        /// </summary>
        public static ParameterAddress P1_11280030_0_0 { get { return new ParameterAddress("UINT16", (ushort)1, 11280030, 0, 0); } }

        #endregion

        #region DigitalOutputStateReadOnlyGET

        public static ParameterAddress P1_11280030_0_1 { get { return new ParameterAddress("UINT16", (ushort)1, 11280030, 0, 1); } }

        #endregion

        #region DigitalOutputStateReadOnlyGET

        public static ParameterAddress P1_11280030_0_2 { get { return new ParameterAddress("UINT16", (ushort)1, 11280030, 0, 2); } }

        #endregion

        #region DigitalOutputPulseWidthGET

        public static ParameterAddress P1_11280002_0_0 { get { return new ParameterAddress("UINT16", (ushort)1, 11280002, 0, 0); } }

        #endregion

        #region DigitalIOModeGET

        public static ParameterAddress P1_11280046_0_0 { get { return new ParameterAddress("UINT16", (ushort)1, 11280046, 0, 0); } }

        #endregion

        #region DriveModeCurrentGET

        /// <summary>
        /// The type strings "PDBaseState" and "PDApplicationClass" are not primitive names like
        /// FLOAT32. They are passed the same way, as plain text that nothing checks at compile
        /// time.
        /// </summary>
        public static ParameterAddress P1_11280102_0_0 { get { return new ParameterAddress("PDBaseState", (ushort)1, 11280102, 0, 0); } }

        #endregion

        #region DriveModeTypeGET

        public static ParameterAddress P1_11280109_0_0 { get { return new ParameterAddress("PDApplicationClass", (ushort)1, 11280109, 0, 0); } }

        #endregion

        #region ErrorBusOverVoltageGET

        /// <summary>
        /// Nine consecutive numbers, 11280110 to 11280118, fall under the same region label. Their
        /// type strings run DiagnosisLevel, DiagnosisOptions, four FLOAT32, UINT16, then
        /// DiagnosisLevel and DiagnosisOptions again, so the label does not show which type an
        /// entry uses. The similarly named region at 214530 uses SINT64 with a different number and
        /// is a separate address.
        /// </summary>
        public static ParameterAddress P1_11280110_0_0 { get { return new ParameterAddress("DiagnosisLevel", (ushort)1, 11280110, 0, 0); } }

        #endregion

        #region ErrorBusOverVoltageGET

        public static ParameterAddress P1_11280111_0_0 { get { return new ParameterAddress("DiagnosisOptions", (ushort)1, 11280111, 0, 0); } }

        #endregion

        #region ErrorBusOverVoltageGET

        public static ParameterAddress P1_11280112_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 11280112, 0, 0); } }

        #endregion

        #region ErrorBusOverVoltageGET

        public static ParameterAddress P1_11280113_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 11280113, 0, 0); } }

        #endregion

        #region ErrorBusOverVoltageGET

        public static ParameterAddress P1_11280114_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 11280114, 0, 0); } }

        #endregion

        #region ErrorBusOverVoltageGET

        public static ParameterAddress P1_11280115_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)1, 11280115, 0, 0); } }

        #endregion

        #region ErrorBusOverVoltageGET

        public static ParameterAddress P1_11280116_0_0 { get { return new ParameterAddress("UINT16", (ushort)1, 11280116, 0, 0); } }

        #endregion

        #region ErrorBusOverVoltageGET

        public static ParameterAddress P1_11280117_0_0 { get { return new ParameterAddress("DiagnosisLevel", (ushort)1, 11280117, 0, 0); } }

        #endregion

        #region ErrorBusOverVoltageGET

        public static ParameterAddress P1_11280118_0_0 { get { return new ParameterAddress("DiagnosisOptions", (ushort)1, 11280118, 0, 0); } }

        #endregion

        #region NDG_EnableInputDrive_SignalStateGET

        /// <summary>
        /// From 1145000 the third argument rises in steps of ten, and every entry is BOOL. Where a
        /// label repeats, as for 1145080 and 1145081, 1145100 and 1145101, and 1145110 and 1145111,
        /// the second entry sits one above its partner instead of ten.
        /// </summary>
        public static ParameterAddress P1_1145000_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145000, 0, 0); } }

        #endregion

        #region NDG_ExtErrorReset_SignalStateGET

        public static ParameterAddress P1_1145010_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145010, 0, 0); } }

        #endregion

        #region NDG_Halt_SignalStateGET

        public static ParameterAddress P1_1145020_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145020, 0, 0); } }

        #endregion

        #region NDG_HardwareEnableOutDrive_SignalStateGET

        public static ParameterAddress P1_1145030_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145030, 0, 0); } }

        #endregion

        #region NDG_HWAndNDG_EnableDrive_SignalStateGET

        public static ParameterAddress P1_1145040_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145040, 0, 0); } }

        #endregion

        #region NDG_PAR_ESTOP_SignalStateGET

        public static ParameterAddress P1_1145050_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145050, 0, 0); } }

        #endregion

        #region NDG_PAR_JOGN_SignalStateGET

        public static ParameterAddress P1_1145060_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145060, 0, 0); } }

        #endregion

        #region NDG_PAR_JOGP_SignalStateGET

        public static ParameterAddress P1_1145070_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145070, 0, 0); } }

        #endregion

        #region NDG_PAR_JOG2_SignalStateGET

        public static ParameterAddress P1_1145080_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145080, 0, 0); } }

        #endregion

        #region NDG_PAR_JOG2_SignalStateGET

        /// <summary>
        /// 1145081 follows 1145080 under the same label with the same BOOL type, so only the third
        /// argument and the name tell them apart.
        /// </summary>
        public static ParameterAddress P1_1145081_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145081, 0, 0); } }

        #endregion

        #region NDG_StartMotionTask3_SignalStateGET

        public static ParameterAddress P1_1145090_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145090, 0, 0); } }

        #endregion

        #region NDG_StartMotionTask4_SignalStateGET

        public static ParameterAddress P1_1145100_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145100, 0, 0); } }

        #endregion

        #region NDG_StartMotionTask4_SignalStateGET

        /// <summary>
        /// Second entry under this repeated label, one above 1145100.
        /// </summary>
        public static ParameterAddress P1_1145101_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145101, 0, 0); } }

        #endregion

        #region NDG_StartMotionTask5_SignalStateGET

        public static ParameterAddress P1_1145110_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145110, 0, 0); } }

        #endregion

        #region NDG_StartMotionTask5_SignalStateGET

        /// <summary>
        /// Like every getter here, reading this property builds a fresh ParameterAddress. A caller
        /// reading it in a loop can hold it in a local to avoid repeated construction, and changes
        /// made to a returned instance do not carry over to the next read. Comparing two reads with
        /// == compares references unless ParameterAddress defines its own equality.
        /// </summary>
        public static ParameterAddress P1_1145111_0_0 { get { return new ParameterAddress("BOOL", (ushort)1, 1145111, 0, 0); } }

        #endregion
    }
}
