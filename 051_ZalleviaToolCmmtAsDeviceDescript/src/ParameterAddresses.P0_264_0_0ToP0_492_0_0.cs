namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Parameter: Sto_InputSampleTime
        ///
        /// STO_InputSampleTime
        /// 
        /// <para>
        /// Datatype:  UINT16
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_264_0_0 =>
            new ParameterAddress(
                "UINT16",
                0,
                264,
                0,
                0);

        /// <summary>
        /// Parameter: Sftm_DiagChzLev
        ///
        /// Severity of HWL_WDGSTO2fbkCheckBroken
        /// 
        /// <para>
        /// Datatype:  UINT08
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_265_0_0 =>
            new ParameterAddress(
                "UINT08",
                0,
                265,
                0,
                0);

        /// <summary>
        /// Parameter: Sftm_DiagChzLev_ApplTol
        ///
        /// Severity of HWL_ApplTolAfeNotOperational
        /// 
        /// <para>
        /// Datatype:  UINT08
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_265_0_1 =>
            new ParameterAddress(
                "UINT08",
                0,
                265,
                0,
                1);

        /// <summary>
        /// Parameter: Sftm_DiagChzOpt_ApplTol
        ///
        /// Diagnosis options of HWL_ApplTolAfeNotOperational
        /// 
        /// <para>
        /// Datatype:  UINT08
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_265_0_2 =>
            new ParameterAddress(
                "UINT08",
                0,
                265,
                0,
                2);

        /// <summary>
        /// Parameter: Sftm_DiagChzOpt
        ///
        /// Diagnosis options of HWL_WDGSTO2fbkCheckBroken
        /// 
        /// <para>
        /// Datatype:  UINT08
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_265_0_3 =>
            new ParameterAddress(
                "UINT08",
                0,
                265,
                0,
                3);

        /// <summary>
        /// Parameter: Sftm_InputSampleNr_FbchSto
        ///
        /// Number of samples after which error could occur
        /// 
        /// <para>
        /// Datatype:  UINT08
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_265_0_4 =>
            new ParameterAddress(
                "UINT08",
                0,
                265,
                0,
                4);

        /// <summary>
        /// Parameter: Sftm_DiagChzLev_VccsSto
        ///
        /// Severity of HWL_WDGStoVccsNotOperational
        /// 
        /// <para>
        /// Datatype:  UINT08
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_265_0_5 =>
            new ParameterAddress(
                "UINT08",
                0,
                265,
                0,
                5);

        /// <summary>
        /// Parameter: VhNmapStoModel
        ///
        /// Model Name
        /// 
        /// <para>
        /// Datatype:  CHAR
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 0
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_266_0_0 =>
            new ParameterAddress(
                "CHAR",
                0,
                266,
                0,
                0);

        /// <summary>
        /// Parameter: VhNmapSwVersion
        ///
        /// SW Version
        /// 
        /// <para>
        /// Datatype:  CHAR
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 0
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_267_0_0 =>
            new ParameterAddress(
                "CHAR",
                0,
                267,
                0,
                0);

        /// <summary>
        /// Parameter: VhNmapHwVersion
        ///
        /// HW Version
        /// 
        /// <para>
        /// Datatype:  CHAR
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 0
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_268_0_0 =>
            new ParameterAddress(
                "CHAR",
                0,
                268,
                0,
                0);

        /// <summary>
        /// Parameter: VhNmapStoSerialNumber
        ///
        /// Serial Number
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_269_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                269,
                0,
                0);

        /// <summary>
        /// Parameter: VhNmapStoAppType
        ///
        /// Application Type
        /// 
        /// <para>
        /// Datatype:  CHAR
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 0
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_271_0_0 =>
            new ParameterAddress(
                "CHAR",
                0,
                271,
                0,
                0);

        /// <summary>
        /// Parameter: UserPwAct
        ///
        /// User Password Active
        /// 
        /// <para>
        /// Datatype:  UINT16
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_300_0_0 =>
            new ParameterAddress(
                "UINT16",
                0,
                300,
                0,
                0);

        /// <summary>
        /// Parameter: UserPw
        ///
        /// User Password
        /// 
        /// <para>
        /// Datatype:  UINT16
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_301_0_0 =>
            new ParameterAddress(
                "UINT16",
                0,
                301,
                0,
                0);

        /// <summary>
        /// Parameter: UserPw
        ///
        /// User Password
        /// 
        /// <para>
        /// Datatype:  UINT16
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_301_1_0 =>
            new ParameterAddress(
                "UINT16",
                0,
                301,
                1,
                0);

        /// <summary>
        /// Parameter: ProtLevPw
        ///
        /// Protection Level Password
        /// 
        /// <para>
        /// Datatype:  UINT16
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_302_0_0 =>
            new ParameterAddress(
                "UINT16",
                0,
                302,
                0,
                0);

        /// <summary>
        /// Parameter: ProtLevPw
        ///
        /// Protection Level Password
        /// 
        /// <para>
        /// Datatype:  UINT16
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_302_1_0 =>
            new ParameterAddress(
                "UINT16",
                0,
                302,
                1,
                0);

        /// <summary>
        /// Parameter: ServiceAct
        ///
        /// Service Password Active
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_303_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                303,
                0,
                0);

        /// <summary>
        /// Parameter: ServicePw
        ///
        /// Service Password
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_304_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                304,
                0,
                0);

        /// <summary>
        /// Parameter: ExtROMHFE
        ///
        /// HMI Performance Error
        /// 
        /// <para>
        /// Datatype:  DiagnosisLevel
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_305_0_0 =>
            new ParameterAddress(
                "DiagnosisLevel",
                0,
                305,
                0,
                0);

        /// <summary>
        /// Parameter: ExtROMHFE
        ///
        /// HMI Performance Error
        /// 
        /// <para>
        /// Datatype:  DiagnosisOptions
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_306_0_0 =>
            new ParameterAddress(
                "DiagnosisOptions",
                0,
                306,
                0,
                0);

        /// <summary>
        /// Parameter: ExtInputILoff
        ///
        /// Error for load current activation turned off via digital input
        /// 
        /// <para>
        /// Datatype:  DiagnosisLevel
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_307_0_0 =>
            new ParameterAddress(
                "DiagnosisLevel",
                0,
                307,
                0,
                0);

        /// <summary>
        /// Parameter: ExtInputILoff
        ///
        /// Error for load current activation turned off via digital input
        /// 
        /// <para>
        /// Datatype:  DiagnosisOptions
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_308_0_0 =>
            new ParameterAddress(
                "DiagnosisOptions",
                0,
                308,
                0,
                0);

        /// <summary>
        /// Parameter: ExtAuxVsdErrorDWL
        ///
        /// Auxiliary Supply out of Voltage
        /// 
        /// <para>
        /// Datatype:  DiagnosisLevel
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_309_0_0 =>
            new ParameterAddress(
                "DiagnosisLevel",
                0,
                309,
                0,
                0);

        /// <summary>
        /// Parameter: ExtAuxVsdErrorDWL
        ///
        /// Auxiliary Supply out of Voltage
        /// 
        /// <para>
        /// Datatype:  DiagnosisLevel
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_309_1_0 =>
            new ParameterAddress(
                "DiagnosisLevel",
                0,
                309,
                1,
                0);

        /// <summary>
        /// Parameter: KnotHys
        ///
        /// Hysteresis distance to evaluate crossing of node
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_311_0_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                311,
                0,
                0);

        /// <summary>
        /// Parameter: BriCurrLim
        ///
        /// Brake current limit
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_312_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                312,
                0,
                0);

        /// <summary>
        /// Parameter: BriOpErrThdContTrq
        ///
        /// Brake error torque threshold
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_313_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                313,
                0,
                0);

        /// <summary>
        /// Parameter: BriOpWarnThdContTrq
        ///
        /// Brake warning torque threshold
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_315_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                315,
                0,
                0);

        /// <summary>
        /// Parameter: BriOpWarnThdContTrq
        ///
        /// Brake warning torque threshold
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_315_1_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                315,
                1,
                0);

        /// <summary>
        /// Parameter: MsgBufTi
        ///
        /// MeasBufTi - WARN
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_317_0_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                317,
                0,
                0);

        /// <summary>
        /// Parameter: MsgSwOTDistAct
        ///
        /// SwOTDistAct - WARN
        /// 
        /// <para>
        /// Datatype:  SINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_318_0_0 =>
            new ParameterAddress(
                "SINT32",
                0,
                318,
                0,
                0);

        /// <summary>
        /// Parameter: EncoderType
        ///
        /// Missing
        /// 
        /// <para>
        /// Datatype:  Enci_EncoderTypes
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_320_0_0 =>
            new ParameterAddress(
                "Enci_EncoderTypes",
                0,
                320,
                0,
                0);

        /// <summary>
        /// Parameter: EncoderType
        ///
        /// Missing
        /// 
        /// <para>
        /// Datatype:  Enci_EncoderTypes
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_320_1_0 =>
            new ParameterAddress(
                "Enci_EncoderTypes",
                0,
                320,
                1,
                0);

        /// <summary>
        /// Parameter: EncoderType
        ///
        /// Missing
        /// 
        /// <para>
        /// Datatype:  Enci_EncoderTypes
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_320_2_0 =>
            new ParameterAddress(
                "Enci_EncoderTypes",
                0,
                320,
                2,
                0);

        /// <summary>
        /// Parameter: Enci_EncoderType
        ///
        /// Encoder type missing
        /// 
        /// <para>
        /// Datatype:  Enci_EncoderTypes
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_321_0_0 =>
            new ParameterAddress(
                "Enci_EncoderTypes",
                0,
                321,
                0,
                0);

        /// <summary>
        /// Parameter: Enci_EncoderType
        ///
        /// Encoder type missing
        /// 
        /// <para>
        /// Datatype:  Enci_EncoderTypes
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_321_1_0 =>
            new ParameterAddress(
                "Enci_EncoderTypes",
                0,
                321,
                1,
                0);

        /// <summary>
        /// Parameter: Enci_EncoderType
        ///
        /// Encoder type missing
        /// 
        /// <para>
        /// Datatype:  Enci_EncoderTypes
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_321_2_0 =>
            new ParameterAddress(
                "Enci_EncoderTypes",
                0,
                321,
                2,
                0);

        /// <summary>
        /// Parameter: Enci_DetEncoderType
        ///
        /// Encoder has been detected
        /// 
        /// <para>
        /// Datatype:  Enci_EncoderTypes
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_322_0_0 =>
            new ParameterAddress(
                "Enci_EncoderTypes",
                0,
                322,
                0,
                0);

        /// <summary>
        /// Parameter: Enci_DetEncoderType
        ///
        /// Encoder has been detected
        /// 
        /// <para>
        /// Datatype:  Enci_EncoderTypes
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_322_1_0 =>
            new ParameterAddress(
                "Enci_EncoderTypes",
                0,
                322,
                1,
                0);

        /// <summary>
        /// Parameter: Enci_DetEncoderType
        ///
        /// Encoder has been detected
        /// 
        /// <para>
        /// Datatype:  Enci_EncoderTypes
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_322_2_0 =>
            new ParameterAddress(
                "Enci_EncoderTypes",
                0,
                322,
                2,
                0);

        /// <summary>
        /// Parameter: EncoderType
        ///
        /// Motor encoder type
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_323_0_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                323,
                0,
                0);

        /// <summary>
        /// Parameter: EncoderType
        ///
        /// Motor encoder type
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_323_1_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                323,
                1,
                0);

        /// <summary>
        /// Parameter: EncoderType
        ///
        /// Motor encoder type
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_323_2_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                323,
                2,
                0);

        /// <summary>
        /// Parameter: CableResistance
        ///
        /// Phase to phase cable resistance
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_324_0_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                324,
                0,
                0);

        /// <summary>
        /// Parameter: CableResistance
        ///
        /// Phase to phase cable resistance
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_324_1_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                324,
                1,
                0);

        /// <summary>
        /// Parameter: CableResistance
        ///
        /// Phase to phase cable resistance
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_324_2_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                324,
                2,
                0);

        /// <summary>
        /// Parameter: MotorRsPhsPhs
        ///
        /// Phase to phase motor resistance
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_325_0_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                325,
                0,
                0);

        /// <summary>
        /// Parameter: MotorRsPhsPhs
        ///
        /// Phase to phase motor resistance
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_325_1_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                325,
                1,
                0);

        /// <summary>
        /// Parameter: MotorRsPhsPhs
        ///
        /// Phase to phase motor resistance
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_325_2_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                325,
                2,
                0);

        /// <summary>
        /// Parameter: VhCptMovedDistancePerItamount
        ///
        /// Distance per Impulse Amount
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_329_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                329,
                0,
                0);

        /// <summary>
        /// Parameter: VhCptMovedDistancePerItamount
        ///
        /// Distance per Impulse Amount
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_329_1_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                329,
                1,
                0);

        /// <summary>
        /// Parameter: VhCptMovedDistancePerItamount
        ///
        /// Distance per Impulse Amount
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_329_2_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                329,
                2,
                0);

        /// <summary>
        /// Parameter: PmTrace_TraceType
        ///
        /// Trace Type
        /// 
        /// <para>
        /// Datatype:  TraceType
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_340_0_0 =>
            new ParameterAddress(
                "TraceType",
                0,
                340,
                0,
                0);

        /// <summary>
        /// Parameter: PmTrace_TriggerType
        ///
        /// Trigger Type
        /// 
        /// <para>
        /// Datatype:  TriggerType
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_341_0_0 =>
            new ParameterAddress(
                "TriggerType",
                0,
                341,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_ApplClassLtime
        ///
        /// Application Class -  Lifetime Hours Supervision Limit
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_420_0_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                420,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_ApplClassLowFreq
        ///
        /// Application Class -  Low Frequency Supervision Limit
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_421_0_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                421,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SafePosSwBits
        ///
        /// Safe Home Position Switch Bit Mask
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_422_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                422,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_FhTrajOvWrFeed
        ///
        /// Filtered Trajectory Override P-Gain
        /// 
        /// <para>
        /// Datatype:  SINT64
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_440_0_0 =>
            new ParameterAddress(
                "SINT64",
                0,
                440,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_FhTrajOvWrFeed
        ///
        /// Filtered Trajectory Override P-Gain
        /// 
        /// <para>
        /// Datatype:  SINT64
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_440_1_0 =>
            new ParameterAddress(
                "SINT64",
                0,
                440,
                1,
                0);

        /// <summary>
        /// Parameter: ActConfig_FuncErrorInd
        ///
        /// Error of Enabled Motion blocks with input override function active
        /// 
        /// <para>
        /// Datatype:  DiagnosisLevel
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_441_0_0 =>
            new ParameterAddress(
                "DiagnosisLevel",
                0,
                441,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_FuncErrorInd
        ///
        /// Error of Enabled Motion blocks with input override function active
        /// 
        /// <para>
        /// Datatype:  DiagnosisLevel
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_441_1_0 =>
            new ParameterAddress(
                "DiagnosisLevel",
                0,
                441,
                1,
                0);

        /// <summary>
        /// Parameter: ActConfig_FuncErrorIndOpt
        ///
        /// Error of Enabled Motion blocks with input override function active
        /// 
        /// <para>
        /// Datatype:  DiagnosisOptions
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_442_0_0 =>
            new ParameterAddress(
                "DiagnosisOptions",
                0,
                442,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_FuncErrorIndOpt
        ///
        /// Error of Enabled Motion blocks with input override function active
        /// 
        /// <para>
        /// Datatype:  DiagnosisOptions
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_442_1_0 =>
            new ParameterAddress(
                "DiagnosisOptions",
                0,
                442,
                1,
                0);

        /// <summary>
        /// Parameter: ActConfig_QuickStopBehavMsg
        ///
        /// Quick-Stop: Message on Function Block Cancel
        /// 
        /// <para>
        /// Datatype:  DiagnosisLevel
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_443_0_0 =>
            new ParameterAddress(
                "DiagnosisLevel",
                0,
                443,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_QuickStopBehavMsg
        ///
        /// Quick-Stop: Message on Function Block Cancel
        /// 
        /// <para>
        /// Datatype:  DiagnosisLevel
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_443_1_0 =>
            new ParameterAddress(
                "DiagnosisLevel",
                0,
                443,
                1,
                0);

        /// <summary>
        /// Parameter: ActConfig_QuickStopBehavMsgOpt
        ///
        /// Quick-Stop: Message on Function Block Cancel
        /// 
        /// <para>
        /// Datatype:  DiagnosisOptions
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_444_0_0 =>
            new ParameterAddress(
                "DiagnosisOptions",
                0,
                444,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_QuickStopBehavMsgOpt
        ///
        /// Quick-Stop: Message on Function Block Cancel
        /// 
        /// <para>
        /// Datatype:  DiagnosisOptions
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_444_1_0 =>
            new ParameterAddress(
                "DiagnosisOptions",
                0,
                444,
                1,
                0);

        /// <summary>
        /// Parameter: ActConfig_SupModeMask
        ///
        /// Supervised Mode Bit Mask
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_445_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                445,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SupModeMask
        ///
        /// Supervised Mode Bit Mask
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_445_1_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                445,
                1,
                0);

        /// <summary>
        /// Parameter: ActConfig_SupModeMaskDrvErr
        ///
        /// Supervised Mode Bit Mask in Case of a Drive Module Error
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_446_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                446,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SupModeMaskDrvErr
        ///
        /// Supervised Mode Bit Mask in Case of a Drive Module Error
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_446_1_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                446,
                1,
                0);

        /// <summary>
        /// Parameter: ProtConfig_CyclicCommToutThd
        ///
        /// Cyclic Communication Watchdog Threshold
        /// 
        /// <para>
        /// Datatype:  UINT16
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_447_0_0 =>
            new ParameterAddress(
                "UINT16",
                0,
                447,
                0,
                0);

        /// <summary>
        /// Parameter: ProtConfig_CyclicCommToutThd
        ///
        /// Cyclic Communication Watchdog Threshold
        /// 
        /// <para>
        /// Datatype:  UINT16
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_447_1_0 =>
            new ParameterAddress(
                "UINT16",
                0,
                447,
                1,
                0);

        /// <summary>
        /// Parameter: ProtConfig_ProcCntSourceSensor
        ///
        /// Process Counter Source
        /// 
        /// <para>
        /// Datatype:  UINT16
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_448_0_0 =>
            new ParameterAddress(
                "UINT16",
                0,
                448,
                0,
                0);

        /// <summary>
        /// Parameter: ProtConfig_ProcCntSourceSensor
        ///
        /// Process Counter Source
        /// 
        /// <para>
        /// Datatype:  UINT16
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_448_1_0 =>
            new ParameterAddress(
                "UINT16",
                0,
                448,
                1,
                0);

        /// <summary>
        /// Parameter: ProtConfig_IoCntSourceSensor
        ///
        /// Input/Output Counter Source
        /// 
        /// <para>
        /// Datatype:  UINT16
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_449_0_0 =>
            new ParameterAddress(
                "UINT16",
                0,
                449,
                0,
                0);

        /// <summary>
        /// Parameter: ProtConfig_IoCntSourceSensor
        ///
        /// Input/Output Counter Source
        /// 
        /// <para>
        /// Datatype:  UINT16
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_449_1_0 =>
            new ParameterAddress(
                "UINT16",
                0,
                449,
                1,
                0);

        /// <summary>
        /// Parameter: ActConfig_SafePos1
        ///
        /// Safe Home Position 1
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_470_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                470,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SafePos2
        ///
        /// Safe Home Position 2
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_471_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                471,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SafePos3
        ///
        /// Safe Home Position 3
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_472_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                472,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SafePos4
        ///
        /// Safe Home Position 4
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_473_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                473,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SafePos5
        ///
        /// Safe Home Position 5
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_474_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                474,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SafePos6
        ///
        /// Safe Home Position 6
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_475_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                475,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SafePos7
        ///
        /// Safe Home Position 7
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_476_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                476,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SafePos8
        ///
        /// Safe Home Position 8
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_477_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                477,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SafePos9
        ///
        /// Safe Home Position 9
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_478_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                478,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SafePos10
        ///
        /// Safe Home Position 10
        /// 
        /// <para>
        /// Datatype:  UINT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_479_0_0 =>
            new ParameterAddress(
                "UINT32",
                0,
                479,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_ApplHandlingErrorInd
        ///
        /// Error of Acknowledgment
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_480_0_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                480,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_ApplHandlingErrorInd
        ///
        /// Error of Acknowledgment
        /// 
        /// <para>
        /// Datatype:  DiagnosisLevel
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_481_0_0 =>
            new ParameterAddress(
                "DiagnosisLevel",
                0,
                481,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_ApplHandlingErrorIndOpt
        ///
        /// Error of Acknowledgment
        /// 
        /// <para>
        /// Datatype:  DiagnosisOptions
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_482_0_0 =>
            new ParameterAddress(
                "DiagnosisOptions",
                0,
                482,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_AppModeSafePosBroken
        ///
        /// Error AppMode and Safe Position
        /// 
        /// <para>
        /// Datatype:  DiagnosisLevel
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_485_0_0 =>
            new ParameterAddress(
                "DiagnosisLevel",
                0,
                485,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_AppModeSafePosBrokenOpt
        ///
        /// Options AppMode and Safe Position
        /// 
        /// <para>
        /// Datatype:  DiagnosisOptions
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_486_0_0 =>
            new ParameterAddress(
                "DiagnosisOptions",
                0,
                486,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SampleSourceCom
        ///
        /// Sample Source is Communication
        /// 
        /// <para>
        /// Datatype:  DiagnosisLevel
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_487_0_0 =>
            new ParameterAddress(
                "DiagnosisLevel",
                0,
                487,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SampleSourceComOpt
        ///
        /// Sample Source is Communication
        /// 
        /// <para>
        /// Datatype:  DiagnosisOptions
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_488_0_0 =>
            new ParameterAddress(
                "DiagnosisOptions",
                0,
                488,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_GdtThrDetectionTime
        ///
        /// Detection Time for GDT threshold
        /// 
        /// <para>
        /// Datatype:  DiagnosisLevel
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_489_0_0 =>
            new ParameterAddress(
                "DiagnosisLevel",
                0,
                489,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_GdtThrErrorLimit
        ///
        /// GDT threshold for error detection
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_490_0_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                490,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_SpeedLimit
        ///
        /// Speed limit in Speed Mode
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_491_0_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                491,
                0,
                0);

        /// <summary>
        /// Parameter: ActConfig_ClockFTolerance
        ///
        /// SS1 Clock Frequency deviation tolerance
        /// 
        /// <para>
        /// Datatype:  FLOAT32
        /// </para>
        /// <para>
        /// Instance:  0
        /// </para>
        /// <para>
        /// Arraylength: 1
        /// </para>
        ///
        /// </summary>
        public static ParameterAddress P0_492_0_0 =>
            new ParameterAddress(
                "FLOAT32",
                0,
                492,
                0,
                0);
    }
}
