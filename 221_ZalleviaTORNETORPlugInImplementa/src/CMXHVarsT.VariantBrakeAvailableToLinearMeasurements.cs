/*
 * Defines integer-backed variable types nested in CMXHVarsT, each pairing a fixed list of named
 * entries with integer codes and exposing the stored integer as a typed enum. Each name
 * constructor sets DefaultSaveData, fills a ParaEnum with name and code pairs, and assigns it to
 * EnumEntries. Two constructors also set a starting value as text. The copy constructors hand
 * everything to IntVar. The Value property converts between the stored int and the matching enum,
 * and IntValue reads and writes the int with no conversion. Only HomingExecutionOrderT goes
 * further: its DoInit adds a validator that ties its allowed value to a firmware feature flag.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;


namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        #region Enum definitions

        /// <summary>
        /// Variable of enum type VariantBrakeAvailableT
        /// </summary>
        public partial class VariantBrakeAvailableT : IntVar
        {
            /// <summary>
            /// Hides IntVar.Value with an enum-typed view of the same stored int. Because this uses
            /// `new` rather than override, code that holds the object as IntVar still reaches the
            /// int property and never this one.
            /// </summary>
            public new VariantBrakeAvailableEnum Value
            {
                // The cast from int to the enum does no range check. A stored int with no matching
                // enum member comes back as an unnamed enum value rather than throwing.
                get { return (VariantBrakeAvailableEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            /// <summary>
            /// Reads and writes the base int directly, so a code that the enum does not name can
            /// still be stored or read without casting.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type MotorPositionsT
        /// </summary>
        public class MotorPositionsT : IntVar
        {
            /// <summary>
            /// Takes only the name through to IntVar. It builds two entries, Bottom with code 0 and
            /// Top with code 1, and no starting value is set here.
            /// </summary>
            public MotorPositionsT(string name, VariantFactory varFactory) : base(name)
            {
                // Set first, as in each name constructor in this file, before the entry list is
                // built.
                DefaultSaveData = true;

                // The list is filled completely before being handed to EnumEntries below, so the
                // property receives all entries in one assignment.
                var enumList = new ParaEnum(false);
                enumList.Add("Enum_MotorPositions_Bottom", 0);
                enumList.Add("Enum_MotorPositions_Top", 1);

                EnumEntries = enumList;


            }

            /// <summary>
            /// Builds no entry list and sets nothing itself. What the new instance carries is
            /// decided entirely by IntVar's copy constructor.
            /// </summary>
            public MotorPositionsT(MotorPositionsT source) : base(source)
            {
            }

            /// <summary>
            /// Protected overload that forwards beginInit and excludeExpressions unchanged to
            /// IntVar, so subclasses can reach that base constructor.
            /// </summary>
            protected MotorPositionsT(MotorPositionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Reading a stored 1 returns the MotorPositionsEnum member cast from 1. Writing a
            /// member stores its underlying int through the base property.
            /// </summary>
            public new MotorPositionsEnum Value
            {
                get { return (MotorPositionsEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            /// <summary>
            /// Raw integer access to the same value, e.g. for setting a code such as 1 without
            /// naming the enum type.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type FaultLocationT
        /// </summary>
        public class FaultLocationT : IntVar
        {
            /// <summary>
            /// Registers three fault locations with the contiguous codes 0, 1 and 2, the generic
            /// location first.
            /// </summary>
            public FaultLocationT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_FaultLocation_Generic", 0);
                enumList.Add("Enum_FaultLocation_Motor1", 1);
                enumList.Add("Enum_FaultLocation_Motor2", 2);

                EnumEntries = enumList;
            }

            public FaultLocationT(FaultLocationT source) : base(source)
            {
            }

            protected FaultLocationT(FaultLocationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// The enum view casts the stored code directly. A stored 2 reads as the
            /// FaultLocationEnum value 2, whatever member that enum gives it.
            /// </summary>
            public new FaultLocationEnum Value
            {
                get { return (FaultLocationEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type CanOpenBaudratesT
        /// </summary>
        public class CanOpenBaudratesT : IntVar
        {
            /// <summary>
            /// Registers eight rate entries with codes 0 through 7 in falling rate order, plus an
            /// Invalid entry at 255. Codes 8 through 254 have no entry.
            /// </summary>
            public CanOpenBaudratesT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_CanOpenBaudrates_1MBaud", 0);
                enumList.Add("Enum_CanOpenBaudrates_800kBaud", 1);
                enumList.Add("Enum_CanOpenBaudrates_500kBaud", 2);
                enumList.Add("Enum_CanOpenBaudrates_250kBaud", 3);
                enumList.Add("Enum_CanOpenBaudrates_125kBaud", 4);
                enumList.Add("Enum_CanOpenBaudrates_100kBaud", 5);
                enumList.Add("Enum_CanOpenBaudrates_50kBaud", 6);
                enumList.Add("Enum_CanOpenBaudrates_20kBaud", 7);
                // Invalid is kept apart from the contiguous run at 255, so setting IntValue to 255
                // selects it and leaves the rate codes 0–7 untouched.
                enumList.Add("Enum_CanOpenBaudrates_Invalid", 255);

                EnumEntries = enumList;
            }

            public CanOpenBaudratesT(CanOpenBaudratesT source) : base(source)
            {
            }

            protected CanOpenBaudratesT(CanOpenBaudratesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// A stored 255 reads back as (CanOpenBaudratesEnum)255. The cast succeeds whether or
            /// not the enum defines a member with that value.
            /// </summary>
            public new CanOpenBaudratesEnum Value
            {
                get { return (CanOpenBaudratesEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            /// <summary>
            /// Lets callers write codes such as 255 directly as an int without going through the
            /// enum type.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type FhppProfilesT
        /// </summary>
        public class FhppProfilesT : IntVar
        {
            /// <summary>
            /// Two profile entries with codes 0 and 1; no starting value is set.
            /// </summary>
            public FhppProfilesT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_FhppProfiles_0_FHPP", 0);
                enumList.Add("Enum_FhppProfiles_1_FHPP_EFPC", 1);

                EnumEntries = enumList;
            }

            public FhppProfilesT(FhppProfilesT source) : base(source)
            {
            }

            protected FhppProfilesT(FhppProfilesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Converts the stored 0 or 1 to FhppProfilesEnum by plain cast; any other stored int
            /// passes through unchecked.
            /// </summary>
            public new FhppProfilesEnum Value
            {
                get { return (FhppProfilesEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }


        /// <summary>
        /// Variable of enum type ClosedLoopDataModesT
        /// </summary>
        public class ClosedLoopDataModesT : IntVar
        {
            /// <summary>
            /// Six data-mode entries with the contiguous codes 0 through 5, Default at 0 and
            /// InvalidValues last at 5.
            /// </summary>
            public ClosedLoopDataModesT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_ClosedLoopDataModes_Default", 0);
                enumList.Add("Enum_ClosedLoopDataModes_Calculated", 1);
                enumList.Add("Enum_ClosedLoopDataModes_NotSupported", 2);
                enumList.Add("Enum_ClosedLoopDataModes_Optimized", 3);
                enumList.Add("Enum_ClosedLoopDataModes_Uploaded", 4);
                enumList.Add("Enum_ClosedLoopDataModes_InvalidValues", 5);

                EnumEntries = enumList;
            }

            public ClosedLoopDataModesT(ClosedLoopDataModesT source) : base(source)
            {
            }

            protected ClosedLoopDataModesT(ClosedLoopDataModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// The cast does not validate, so a stored 6 would read as (ClosedLoopDataModesEnum)6
            /// rather than failing.
            /// </summary>
            public new ClosedLoopDataModesEnum Value
            {
                get { return (ClosedLoopDataModesEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type ControlProfilesT
        /// </summary>
        public class ControlProfilesT : IntVar
        {
            /// <summary>
            /// The codes here start at 1, so 0 has no entry. The SetValue call below passes "2" as
            /// text, the code of the BCD entry rather than its name, and runs after EnumEntries is
            /// assigned.
            /// </summary>
            public ControlProfilesT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_ControlProfiles_ValveType", 1);
                enumList.Add("Enum_ControlProfiles_BCD", 2);

                EnumEntries = enumList;

                //Default value => BCD
                SetValue("2", null);
            }

            /// <summary>
            /// Does not repeat the SetValue default; any value on the copy comes from IntVar's copy
            /// constructor.
            /// </summary>
            public ControlProfilesT(ControlProfilesT source) : base(source)
            {
            }

            protected ControlProfilesT(ControlProfilesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// After construction this reads back the member cast from 2, the code given to the BCD
            /// entry.
            /// </summary>
            public new ControlProfilesEnum Value
            {
                get { return (ControlProfilesEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type ControlInterfacesT
        /// </summary>
        public class ControlInterfacesT : IntVar
        {
            /// <summary>
            /// Three interface entries with codes 0, 1 and 3. Code 2 is skipped, so storing 2
            /// through IntValue gives a value with no list entry.
            /// </summary>
            public ControlInterfacesT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_ControlInterfaces_DigitalIo", 0);
                enumList.Add("Enum_ControlInterfaces_CANopen", 1);
                enumList.Add("Enum_ControlInterfaces_Modbus", 3);

                EnumEntries = enumList;
            }

            public ControlInterfacesT(ControlInterfacesT source) : base(source)
            {
            }

            protected ControlInterfacesT(ControlInterfacesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// A stored 3 reads as (ControlInterfacesEnum)3. The code gap at 2 is not checked by
            /// this cast.
            /// </summary>
            public new ControlInterfacesEnum Value
            {
                get { return (ControlInterfacesEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type ControllerLoadVoltagesT
        /// </summary>
        public class ControllerLoadVoltagesT : IntVar
        {
            /// <summary>
            /// Two voltage entries, 24V at code 0 and 48V at code 1. After the list is assigned,
            /// the constructor sets the starting value as the text "1", which is the 48V code.
            /// </summary>
            public ControllerLoadVoltagesT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_LoadVoltage_24V", 0);
                enumList.Add("Enum_LoadVoltage_48V", 1);

                EnumEntries = enumList;

                //Default value => 48V
                SetValue("1", null);
            }

            public ControllerLoadVoltagesT(ControllerLoadVoltagesT source) : base(source)
            {
            }

            protected ControllerLoadVoltagesT(ControllerLoadVoltagesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Right after the name constructor this returns the member cast from 1, matching the
            /// 48V default.
            /// </summary>
            public new ControllerLoadVoltagesEnum Value
            {
                get { return (ControllerLoadVoltagesEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type DigitalOutputMappingT
        /// </summary>
        public class DigitalOutputMappingT : IntVar
        {
            /// <summary>
            /// Twenty-one mapping entries with the contiguous codes 0 through 20. Inactive takes 0,
            /// and the comparator, warning and fixed output-level entries follow in code order.
            /// </summary>
            public DigitalOutputMappingT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_DigitalOutputMapping_Inactive", 0);
                enumList.Add("Enum_DigitalOutputMapping_MotionCompleteActualValue", 1);
                enumList.Add("Enum_DigitalOutputMapping_MotionCompleteSetpoint", 2);
                enumList.Add("Enum_DigitalOutputMapping_HomingActive", 3);
                enumList.Add("Enum_DigitalOutputMapping_HomingPositionValid", 4);
                enumList.Add("Enum_DigitalOutputMapping_AxisInMotion", 5);
                enumList.Add("Enum_DigitalOutputMapping_ConstantSpeedReached", 6);
                enumList.Add("Enum_DigitalOutputMapping_CollectError", 7);
                enumList.Add("Enum_DigitalOutputMapping_FollowingError", 8);
                enumList.Add("Enum_DigitalOutputMapping_OvervoltageLoad", 9);
                enumList.Add("Enum_DigitalOutputMapping_UndervoltageLoad", 10);
                enumList.Add("Enum_DigitalOutputMapping_I2TError", 11);
                enumList.Add("Enum_DigitalOutputMapping_PositionComparator", 12);
                enumList.Add("Enum_DigitalOutputMapping_VelocityComparator", 13);
                enumList.Add("Enum_DigitalOutputMapping_ForceComparator", 14);
                enumList.Add("Enum_DigitalOutputMapping_TimeComparator", 15);
                enumList.Add("Enum_DigitalOutputMapping_ForceLimitReached", 16);
                enumList.Add("Enum_DigitalOutputMapping_OutputHigh", 17);
                enumList.Add("Enum_DigitalOutputMapping_OutputLow", 18);
                enumList.Add("Enum_DigitalOutputMapping_I2TWarning", 19);
                enumList.Add("Enum_DigitalOutputMapping_Velocity0Warning", 20);

                EnumEntries = enumList;
            }

            public DigitalOutputMappingT(DigitalOutputMappingT source) : base(source)
            {
            }

            protected DigitalOutputMappingT(DigitalOutputMappingT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts the stored code, e.g. 12 for the position comparator entry, straight to
            /// DigitalOutputMappingEnum without checking it.
            /// </summary>
            public new DigitalOutputMappingEnum Value
            {
                get { return (DigitalOutputMappingEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type ErrorTypesT
        /// </summary>
        public class ErrorTypesT : IntVar
        {
            /// <summary>
            /// Three severity entries: Error 0, Warning 1 and Ignore 2.
            /// </summary>
            public ErrorTypesT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_ErrorTypes_Error", 0);
                enumList.Add("Enum_ErrorTypes_Warning", 1);
                enumList.Add("Enum_ErrorTypes_Ignore", 2);

                EnumEntries = enumList;
            }

            public ErrorTypesT(ErrorTypesT source) : base(source)
            {
            }

            protected ErrorTypesT(ErrorTypesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Stored 0, 1 or 2 become the matching ErrorTypesEnum members by cast; other ints pass
            /// through unchecked.
            /// </summary>
            public new ErrorTypesEnum Value
            {
                get { return (ErrorTypesEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type MotionEndOptionsT
        /// </summary>
        public class MotionEndOptionsT : IntVar
        {
            /// <summary>
            /// The codes 1, 2, 4 and 8 each occupy a single distinct bit. A stored combination such
            /// as 6 (2 plus 4) matches no single entry, and Value then returns
            /// (MotionEndOptionsEnum)6.
            /// </summary>
            public MotionEndOptionsT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_MotionEndOptions_NoRamp", 1);
                enumList.Add("Enum_MotionEndOptions_QSBrakeRamp", 2);
                enumList.Add("Enum_MotionEndOptions_BrakeRamp", 4);
                enumList.Add("Enum_MotionEndOptions_PositioningEnd", 8);

                EnumEntries = enumList;
            }

            public MotionEndOptionsT(MotionEndOptionsT source) : base(source)
            {
            }

            protected MotionEndOptionsT(MotionEndOptionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// No bit decomposition happens here; the whole stored int is cast in one step.
            /// </summary>
            public new MotionEndOptionsEnum Value
            {
                get { return (MotionEndOptionsEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Integer variable whose seven entries A through G use single-bit codes from 1 to 64.
        /// </summary>
        public class ErrorReactionsT : IntVar
        {
            /// <summary>
            /// Same construction steps as the other types, with the list typed explicitly. Each
            /// code doubles the previous one, 1, 2, 4, 8, 16, 32, 64, so no two entries share a
            /// bit.
            /// </summary>
            public ErrorReactionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                ParaEnum enumList = new ParaEnum(false);
                enumList.Add("Enum_ErrorReactions_A", 1);
                enumList.Add("Enum_ErrorReactions_B", 2);
                enumList.Add("Enum_ErrorReactions_C", 4);
                enumList.Add("Enum_ErrorReactions_D", 8);
                enumList.Add("Enum_ErrorReactions_E", 16);
                enumList.Add("Enum_ErrorReactions_F", 32);
                enumList.Add("Enum_ErrorReactions_G", 64);
                EnumEntries = enumList;
            }

            public ErrorReactionsT(ErrorReactionsT source) : base(source)
            {
            }

            protected ErrorReactionsT(ErrorReactionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// A stored 3 (bits for A and B) has no single entry and reads as (ErrorReactionsEnum)3
            /// through this cast.
            /// </summary>
            public new ErrorReactionsEnum Value
            {
                get { return (ErrorReactionsEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            /// <summary>
            /// Gives the raw int, which callers can test bit by bit against the entry codes.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }


        /// <summary>
        /// Variable of enum type PointOfOriginT
        /// </summary>
        public class PointOfOriginT : IntVar
        {
            /// <summary>
            /// Four corner entries with codes 1 through 4 in the order lower left, lower right,
            /// upper left, upper right. Code 0 has no entry, and no starting value is set here.
            /// </summary>
            public PointOfOriginT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_PointOfOrigin_LowerLeft_Corner1", 1);
                enumList.Add("Enum_PointOfOrigin_LowerRight_Corner2", 2);
                enumList.Add("Enum_PointOfOrigin_UpperLeft_Corner3", 3);
                enumList.Add("Enum_PointOfOrigin_UpperRight_Corner4", 4);

                EnumEntries = enumList;
            }

            public PointOfOriginT(PointOfOriginT source) : base(source)
            {
            }

            protected PointOfOriginT(PointOfOriginT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// The enum view returns whatever int is stored, including a 0 that has no list entry,
            /// cast without checking.
            /// </summary>
            public new PointOfOriginEnum Value
            {
                get { return (PointOfOriginEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type HomingMethodDirectionsT
        /// </summary>
        public class HomingMethodDirectionsT : IntVar
        {
            /// <summary>
            /// Two direction entries: Negative with code 0 and Positive with code 1.
            /// </summary>
            public HomingMethodDirectionsT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_HomingMethodDirections_Negative", 0);
                enumList.Add("Enum_HomingMethodDirections_Positive", 1);

                EnumEntries = enumList;
            }

            public HomingMethodDirectionsT(HomingMethodDirectionsT source) : base(source)
            {
            }

            protected HomingMethodDirectionsT(HomingMethodDirectionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Plain cast of the stored 0 or 1 to HomingMethodDirectionsEnum.
            /// </summary>
            public new HomingMethodDirectionsEnum Value
            {
                get { return (HomingMethodDirectionsEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type HomingMethodTargetsT
        /// </summary>
        public class HomingMethodTargetsT : IntVar
        {
            /// <summary>
            /// Six target entries with the contiguous codes 0 through 5. The switch targets come in
            /// pairs, with index variants at 1 and 2 and the variants without index at 4 and 5.
            /// </summary>
            public HomingMethodTargetsT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_HomingMethodTargets_Block", 0);
                enumList.Add("Enum_HomingMethodTargets_LimitSwitchIndex", 1);
                enumList.Add("Enum_HomingMethodTargets_HomingSwitchIndex", 2);
                enumList.Add("Enum_HomingMethodTargets_CurrentPosition", 3);
                enumList.Add("Enum_HomingMethodTargets_LimitSwitchWithoutIndex", 4);
                enumList.Add("Enum_HomingMethodTargets_HomingSwitchWithoutIndex", 5);

                EnumEntries = enumList;
            }

            public HomingMethodTargetsT(HomingMethodTargetsT source) : base(source)
            {
            }

            protected HomingMethodTargetsT(HomingMethodTargetsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Converts the stored code directly, e.g. 3 to the member cast from 3, the
            /// current-position entry's code.
            /// </summary>
            public new HomingMethodTargetsEnum Value
            {
                get { return (HomingMethodTargetsEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Two-entry variable for axis order, FirstXThenY at 0 and FirstYThenX at 1. Its DoInit
        /// adds a validator that limits the choice by a firmware feature flag.
        /// </summary>
        public class HomingExecutionOrderT : IntVar
        {
            /// <summary>
            /// Builds the two entries as the other types do; the extra rule is attached later in
            /// DoInit rather than here.
            /// </summary>
            public HomingExecutionOrderT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_HomingExecutionOrder_FirstXThenY", 0);
                enumList.Add("Enum_HomingExecutionOrder_FirstYThenX", 1);

                EnumEntries = enumList;
            }

            public HomingExecutionOrderT(HomingExecutionOrderT source) : base(source)
            {
            }

            protected HomingExecutionOrderT(HomingExecutionOrderT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Runs the base initialization first, then adds one validator, passing the same
            /// calcFactory to both.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // The expression accepts the value when the firmware flag for this feature is set,
                // or when it is not set and this value equals 0. With the flag false, 0
                // (FirstXThenY) passes and 1 (FirstYThenX) fails, raising the given error key.
                // With the flag true, both codes pass.
                AddValidator(new Validator("{CmmoBase.Device.FirmwareSupportedFeatures.HomingExecutionOrder} | !{CmmoBase.Device.FirmwareSupportedFeatures.HomingExecutionOrder} & {this} == 0", "ErrorProvider_FirmwareVersion_0103_CurrentSelection", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }

            /// <summary>
            /// Casts the stored 0 or 1 to HomingExecutionOrderEnum; the validator, not this
            /// property, restricts which code is allowed.
            /// </summary>
            public new HomingExecutionOrderEnum Value
            {
                get { return (HomingExecutionOrderEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type AxisOptionsInputTypesT
        /// </summary>
        public class AxisOptionsInputTypesT : IntVar
        {
            /// <summary>
            /// Four input-type entries: None 0, the negative and positive limit switches 1 and 2,
            /// and the homing switch 3.
            /// </summary>
            public AxisOptionsInputTypesT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_AxisOptionsInputTypes_None", 0);
                enumList.Add("Enum_AxisOptionsInputTypes_LimitSwitchNegative", 1);
                enumList.Add("Enum_AxisOptionsInputTypes_LimitSwitchPositive", 2);
                enumList.Add("Enum_AxisOptionsInputTypes_HomingSwitch", 3);

                EnumEntries = enumList;
            }

            public AxisOptionsInputTypesT(AxisOptionsInputTypesT source) : base(source)
            {
            }

            protected AxisOptionsInputTypesT(AxisOptionsInputTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// A plain cast of the stored code, with no check against the four entries.
            /// </summary>
            public new AxisOptionsInputTypesEnum Value
            {
                get { return (AxisOptionsInputTypesEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type AxisOptionsInputTypesSpecialT
        /// </summary>
        public class AxisOptionsInputTypesSpecialT : IntVar
        {
            /// <summary>
            /// Three entries: None 0, Open 1 and Closed 2; no starting value is set.
            /// </summary>
            public AxisOptionsInputTypesSpecialT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_AxisOptionsInputTypesSpecial_None", 0);
                enumList.Add("Enum_AxisOptionsInputTypesSpecial_Open", 1);
                enumList.Add("Enum_AxisOptionsInputTypesSpecial_Closed", 2);

                EnumEntries = enumList;

            }

            public AxisOptionsInputTypesSpecialT(AxisOptionsInputTypesSpecialT source) : base(source)
            {
            }

            protected AxisOptionsInputTypesSpecialT(AxisOptionsInputTypesSpecialT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Stored 0–2 map to the enum by cast; other ints pass through unchecked.
            /// </summary>
            public new AxisOptionsInputTypesSpecialEnum Value
            {
                get { return (AxisOptionsInputTypesSpecialEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type AxisOptionsInputSelectedTypeT
        /// </summary>
        public class AxisOptionsInputSelectedTypeT : IntVar
        {
            /// <summary>
            /// Seven entries with codes 0 through 6. After None, the codes come in closed/open
            /// pairs: negative limit switch 1 and 2, positive limit switch 3 and 4, homing switch
            /// (negative) 5 and 6.
            /// </summary>
            public AxisOptionsInputSelectedTypeT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_AxisOptionsInputSelectedType_None", 0);
                enumList.Add("Enum_AxisOptionsInputSelectedType_LimitSwitchNegativeClosed",
                    1);
                enumList.Add("Enum_AxisOptionsInputSelectedType_LimitSwitchNegativeOpen",
                    2);
                enumList.Add("Enum_AxisOptionsInputSelectedType_LimitSwitchPositiveClosed",
                    3);
                enumList.Add("Enum_AxisOptionsInputSelectedType_LimitSwitchPositiveOpen",
                    4);
                enumList.Add("Enum_AxisOptionsInputSelectedType_HomingSwitchNegativeClosed",
                    5);
                enumList.Add("Enum_AxisOptionsInputSelectedType_HomingSwitchNegativeOpen",
                    6);

                EnumEntries = enumList;
            }

            public AxisOptionsInputSelectedTypeT(AxisOptionsInputSelectedTypeT source) : base(source)
            {
            }

            protected AxisOptionsInputSelectedTypeT(AxisOptionsInputSelectedTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// A stored 4 reads as the member cast from 4, the code of the positive limit switch
            /// open entry. Nothing here checks the range.
            /// </summary>
            public new AxisOptionsInputSelectedTypeEnum Value
            {
                get { return (AxisOptionsInputSelectedTypeEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Variable of enum type MotorOperationModesT
        /// </summary>
        public class MotorOperationModesT : IntVar
        {
            /// <summary>
            /// Two operation-mode entries, Controlled with code 0 and Operated with code 1.
            /// </summary>
            public MotorOperationModesT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_MotorOperationModes_Controlled", 0);
                enumList.Add("Enum_MotorOperationModes_Operated", 1);

                EnumEntries = enumList;
            }

            public MotorOperationModesT(MotorOperationModesT source) : base(source)
            {
            }

            protected MotorOperationModesT(MotorOperationModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts the stored int to MotorOperationModesEnum without checking.
            /// </summary>
            public new MotorOperationModesEnum Value
            {
                get { return (MotorOperationModesEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Variable of enum type LinearMeasurementsT
        /// </summary>
        public class LinearMeasurementsT : IntVar
        {
            /// <summary>
            /// Two unit entries, Metric at code 0 and Inch at code 1; no starting value is set.
            /// </summary>
            public LinearMeasurementsT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

                var enumList = new ParaEnum(false);
                enumList.Add("Enum_LinearMeasurements_Metric", 0);
                enumList.Add("Enum_LinearMeasurements_Inch", 1);

                EnumEntries = enumList;
            }

            public LinearMeasurementsT(LinearMeasurementsT source) : base(source)
            {
            }

            protected LinearMeasurementsT(LinearMeasurementsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// A stored 1 reads back as the member cast from 1, the Inch entry's code. Writing a
            /// member stores its underlying int.
            /// </summary>
            public new LinearMeasurementsEnum Value
            {
                get { return (LinearMeasurementsEnum) base.Value; }
                set { base.Value = (int) value; }
            }

            /// <summary>
            /// Raw access to the same 0 or 1 code, bypassing the enum type.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        #endregion
    }
}
