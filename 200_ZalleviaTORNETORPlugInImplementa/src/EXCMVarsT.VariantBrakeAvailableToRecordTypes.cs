/*
 * Defines, inside EXCMVarsT, a set of nested parameter types that each wrap an IntVar integer and
 * present it as one specific enum. Each constructor that takes a name marks the parameter for
 * saving by default and attaches a ParaEnum table pairing text keys with the integer values of
 * that enum's members. The copy constructors only forward to IntVar. Where Value and IntValue are
 * declared, Value casts between the enum and the stored int and IntValue passes the int through,
 * and both go to base.Value, so they share one stored number. HomingExecutionOrderT also registers
 * a validator in DoInit, and IoProfilesT sets a starting value in its constructor.
 */
using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Interfaces;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInInterface;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    /// <summary>
    /// Container for variables of Cmmo based project.
    /// </summary>
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        #region "c_VariantBrakeAvailable Parameters

        /// <summary>
        /// Represents the c_VariantBrakeAvailable parameter
        /// </summary>
        public partial class VariantBrakeAvailableT : IntVar
        {
            #region "c_VariantBrakeAvailable construction and RapidObject overrides
            /// <summary>
            /// Builds a copy of source through the IntVar copy constructor. No statements of its
            /// own run, so the new instance holds only what IntVar(source) gives it.
            /// </summary>
            public VariantBrakeAvailableT(VariantBrakeAvailableT source)
                : base(source)
            {
            }

            /// <summary>
            /// Hands both flags unchanged to the matching IntVar constructor and adds nothing.
            /// Being protected, it can be called only from this class and types derived from it.
            /// </summary>
            protected VariantBrakeAvailableT(VariantBrakeAvailableT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "VariantBrakeAvailableT Access
            /// <summary>
            /// Typed view of the stored integer. Both accessors go through base.Value, so this
            /// property and IntValue always read and write the same number.
            /// </summary>
            public VariantBrakeAvailableEnum Value
            {
                get
                {
                    // The cast does no range check. A stored 7 that matches no
                    // VariantBrakeAvailableEnum member still comes back as
                    // (VariantBrakeAvailableEnum)7 instead of failing, so code that switches on
                    // Value should also handle unnamed values.
                    return (VariantBrakeAvailableEnum)base.Value;
                }
                set
                {
                    // Stores the member's underlying integer, so the number written follows the
                    // enum declaration. Renumbering a member changes what this setter passes to
                    // base.Value.
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw access for callers that work with a plain int. No conversion happens in either
            /// direction.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    // Passes any int on to base.Value without checking it against an enum member
                    // here. Whatever base.Value then holds is what Value casts on the next read.
                    base.Value = value;
                }
            }
            #endregion
        }

        #endregion

        #region "MotorPositionsT Parameters

        /// <summary>
        /// Represents the MotorPositions parameter
        /// </summary>
        public class MotorPositionsT : IntVar
        {
            #region "MotorPositionsT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public MotorPositionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Builds the choice table for this parameter. Each Add pairs a text key with the
                // integer of one MotorPositionsEnum member: two entries here, Bottom and Top.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_MotorPositions_Bottom", (int)MotorPositionsEnum.Bottom);
                enums.Add("Enum_MotorPositions_Top", (int)MotorPositionsEnum.Top);
                // The table is filled in a local variable and assigned only after both Add calls,
                // so EnumEntries is set once with the finished table.
                EnumEntries = enums;
            }

            /// <summary>
            /// Copies through the IntVar copy constructor only. The two-entry table and
            /// DefaultSaveData are not assigned again here, so the copy holds whatever
            /// IntVar(source) produces.
            /// </summary>
            public MotorPositionsT(MotorPositionsT source)
                : base(source)
            {
            }

            /// <summary>
            /// Forwards both flags unchanged to the matching IntVar constructor. Being protected,
            /// it is reachable only from this class and derived types.
            /// </summary>
            protected MotorPositionsT(MotorPositionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "MotorPositionsT Access
            /// <summary>
            /// Enum view over base.Value. It shares its storage with IntValue below, so a write
            /// through either is seen by both.
            /// </summary>
            public MotorPositionsEnum Value
            {
                get
                {
                    // If base.Value holds a number that is neither Bottom's nor Top's integer, the
                    // cast still succeeds and yields an unnamed MotorPositionsEnum value. A switch
                    // over Value needs a default branch to catch it.
                    return (MotorPositionsEnum)base.Value;
                }

                set
                {
                    // Writes the member's integer, the same number that the table above pairs with
                    // its Enum_MotorPositions_ key.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Returns the stored int as is, with no mapping through the enum or the table.
                    return base.Value;
                }
                set
                {
                    // No check against the two table entries happens at this level; the int goes
                    // straight to base.Value.
                    base.Value = value;
                }
            }
            #endregion
        }

        #endregion

        #region "FaultLocationT Parameters

        /// <summary>
        /// Represents the FaultLocation parameter
        /// </summary>
        public class FaultLocationT : IntVar
        {
            #region "FaultLocationT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public FaultLocationT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Three entries, Generic, Motor1 and Motor2, each key ending in the name of the
                // FaultLocationEnum member whose integer it carries.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_FaultLocation_Generic", (int)FaultLocationEnum.Generic);
                enums.Add("Enum_FaultLocation_Motor1", (int)FaultLocationEnum.Motor1);
                enums.Add("Enum_FaultLocation_Motor2", (int)FaultLocationEnum.Motor2);
                // Assigned once, after all three Add calls, so the property receives the complete
                // table.
                EnumEntries = enums;
            }

            /// <summary>
            /// Delegates entirely to the IntVar copy constructor. The table built in the named
            /// constructor is not rebuilt here.
            /// </summary>
            public FaultLocationT(FaultLocationT source)
                : base(source)
            {
            }

            /// <summary>
            /// Passes beginInit and excludeExpressions through unchanged. Their effect is decided
            /// by IntVar, not by this class.
            /// </summary>
            protected FaultLocationT(FaultLocationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "FaultLocationT Access
            public FaultLocationEnum Value
            {
                get
                {
                    // An unnamed number in base.Value, for example 5 when only three members
                    // exist, comes back as (FaultLocationEnum)5 without an error.
                    return (FaultLocationEnum)base.Value;
                }

                set
                {
                    // Converts the chosen member to its integer before storing. For example,
                    // FaultLocationEnum.Motor2 is stored as the same number its table entry uses.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Same storage as Value, read without the cast.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }

        #endregion

        #region "CanOpenBaudratesT Parameters

        /// <summary>
        /// Represents the CanOpenBaudrates parameter
        /// </summary>
        public class CanOpenBaudratesT : IntVar
        {
            #region "CanOpenBaudratesT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public CanOpenBaudratesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Nine entries. Eight are rates from 1M down to 20k baud, followed by one keyed
                // Invalid. The key text spells rates as 1MBaud or 500kBaud, while the member names
                // read Baud_1M or Baud_500k, so a search for one form will not find the other.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_CanOpenBaudrates_1MBaud", (int)CanOpenBaudratesEnum.Baud_1M);
                enums.Add("Enum_CanOpenBaudrates_800kBaud", (int)CanOpenBaudratesEnum.Baud_800k);
                enums.Add("Enum_CanOpenBaudrates_500kBaud", (int)CanOpenBaudratesEnum.Baud_500k);
                enums.Add("Enum_CanOpenBaudrates_250kBaud", (int)CanOpenBaudratesEnum.Baud_250k);
                enums.Add("Enum_CanOpenBaudrates_125kBaud", (int)CanOpenBaudratesEnum.Baud_125k);
                enums.Add("Enum_CanOpenBaudrates_100kBaud", (int)CanOpenBaudratesEnum.Baud_100k);
                enums.Add("Enum_CanOpenBaudrates_50kBaud", (int)CanOpenBaudratesEnum.Baud_50k);
                enums.Add("Enum_CanOpenBaudrates_20kBaud", (int)CanOpenBaudratesEnum.Baud_20k);
                // The Invalid entry, tied to Baud_INVALID, goes into the same table as the eight
                // rates and is added last.
                enums.Add("Enum_CanOpenBaudrates_Invalid", (int)CanOpenBaudratesEnum.Baud_INVALID);
                // The table is assigned only after all nine entries are in, so EnumEntries is set
                // once with the full list.
                EnumEntries = enums;
            }

            /// <summary>
            /// Copy constructor with no body of its own. The nine-entry table is not re-added, so
            /// the copy's entries are whatever IntVar(source) leaves it with.
            /// </summary>
            public CanOpenBaudratesT(CanOpenBaudratesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected forwarding overload. Both flags reach IntVar unchanged.
            /// </summary>
            protected CanOpenBaudratesT(CanOpenBaudratesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "CanOpenBaudratesT Access
            public CanOpenBaudratesEnum Value
            {
                get
                {
                    // No range check. A stored number matching none of the nine members still
                    // casts to CanOpenBaudratesEnum, so callers that map Value to a real rate need
                    // a fallback.
                    return (CanOpenBaudratesEnum)base.Value;
                }

                set
                {
                    // Stores the member's integer. CanOpenBaudratesEnum.Baud_INVALID is written
                    // like any other member, with no special handling here.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Plain int access to the same stored value that Value casts.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }

        #endregion

        #region "CanOpenProfilesT Parameters

        /// <summary>
        /// Represents the CanOpenProfiles parameter
        /// </summary>
        public class CanOpenProfilesT : IntVar
        {
            #region "CanOpenProfilesT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public CanOpenProfilesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Two entries. The keys end in DS402 and FHPP, while the members carry a Profile_
                // prefix, as in Profile_DS402.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_CanOpenProfiles_DS402", (int)CanOpenProfilesEnum.Profile_DS402);
                enums.Add("Enum_CanOpenProfiles_FHPP", (int)CanOpenProfilesEnum.Profile_FHPP);
                EnumEntries = enums;
            }

            /// <summary>
            /// Forwards to the IntVar copy constructor; nothing specific to CanOpenProfilesT is
            /// reapplied.
            /// </summary>
            public CanOpenProfilesT(CanOpenProfilesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected overload that passes its flags straight to IntVar.
            /// </summary>
            protected CanOpenProfilesT(CanOpenProfilesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "CanOpenProfilesT Access
            public CanOpenProfilesEnum Value
            {
                get
                {
                    // Returns the stored int cast to CanOpenProfilesEnum, even when it matches
                    // neither DS402 nor FHPP.
                    return (CanOpenProfilesEnum)base.Value;
                }

                set
                {
                    // Writes Profile_DS402 or Profile_FHPP as its underlying integer.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int, the same number the getter above casts.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }

        #endregion

        #region "ClosedLoopDataModesT Parameters

        /// <summary>
        /// Represents the ClosedLoopDataModes parameter
        /// </summary>
        public class ClosedLoopDataModesT : IntVar
        {
            #region "ClosedLoopDataModesT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public ClosedLoopDataModesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Six entries. Each key ends with the member name minus its CurrentMode prefix, so
                // Enum_ClosedLoopDataModes_Default pairs with CurrentModeDefault, and the same
                // pattern holds through InvalidValues and CurrentModeInvalidValues.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_ClosedLoopDataModes_Default", (int)ClosedLoopDataModesEnum.CurrentModeDefault);
                enums.Add("Enum_ClosedLoopDataModes_Calculated", (int)ClosedLoopDataModesEnum.CurrentModeCalculated);
                enums.Add("Enum_ClosedLoopDataModes_NotSupported", (int)ClosedLoopDataModesEnum.CurrentModeNotSupported);
                enums.Add("Enum_ClosedLoopDataModes_Optimized", (int)ClosedLoopDataModesEnum.CurrentModeOptimized);
                enums.Add("Enum_ClosedLoopDataModes_Uploaded", (int)ClosedLoopDataModesEnum.CurrentModeUploaded);
                // The InvalidValues entry is added to the same table as the other five, as the
                // last item.
                enums.Add("Enum_ClosedLoopDataModes_InvalidValues", (int)ClosedLoopDataModesEnum.CurrentModeInvalidValues);
                EnumEntries = enums;
            }

            /// <summary>
            /// Copies only through IntVar. The six-entry table is not rebuilt for the copy here.
            /// </summary>
            public ClosedLoopDataModesT(ClosedLoopDataModesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected overload forwarding both flags unchanged to IntVar.
            /// </summary>
            protected ClosedLoopDataModesT(ClosedLoopDataModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "ClosedLoopDataModesT Access
            public ClosedLoopDataModesEnum Value
            {
                get
                {
                    // Any stored number is cast without a check. A number outside the six members
                    // comes back as an unnamed ClosedLoopDataModesEnum value.
                    return (ClosedLoopDataModesEnum)base.Value;
                }

                set
                {
                    // Stores the integer of the chosen CurrentMode member.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Direct int read with no enum mapping.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "IoProfiles Parameters

        /// <summary>
        /// Represents the IoProfiles parameter
        /// </summary>
        public class IoProfilesT : IntVar
        {
            #region "IoProfilesT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public IoProfilesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Two entries. The key suffix BCD pairs with the member BinaryCodedDecade, while
                // ValveType matches its member name directly.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_IOProfile_ValveType", (int)IoProfilesEnum.ValveType);
                enums.Add("Enum_IOProfile_BCD", (int)IoProfilesEnum.BinaryCodedDecade);
                EnumEntries = enums;
                // SetValue receives the text "2" and null. No other constructor in this file calls
                // SetValue, so IoProfilesT alone starts with a value chosen here. The call comes
                // after EnumEntries is assigned, so the table already exists when the value is
                // set.
                SetValue("2", null);
            }

            /// <summary>
            /// The SetValue call from the named constructor does not run here. The copy's state is
            /// whatever IntVar(source) produces.
            /// </summary>
            public IoProfilesT(IoProfilesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected forwarding overload. Like the public copy constructor, it does not call
            /// SetValue.
            /// </summary>
            protected IoProfilesT(IoProfilesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "IoProfilesT Access
            public IoProfilesEnum Value
            {
                get
                {
                    // The stored int is cast to IoProfilesEnum with no check, so the number set in
                    // the constructor appears here as whatever member, if any, carries that
                    // integer.
                    return (IoProfilesEnum)base.Value;
                }

                set
                {
                    // Writes ValveType or BinaryCodedDecade as its underlying integer, replacing
                    // the starting value.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int view, useful for comparing against the starting number given to
                    // SetValue as text.
                    return base.Value;
                }
                set
                {
                    // Any int is forwarded to base.Value. This setter does not check it against
                    // the two table entries.
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "DigitalOutputMapping Parameters

        /// <summary>
        /// Represents the DigitalOutputMapping parameter
        /// </summary>
        public class DigitalOutputMappingT : IntVar
        {
            #region "DigitalOutputMappingT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public DigitalOutputMappingT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Twenty-one entries, from Inactive through Velocity0Warning. In each one, the key
                // suffix and the DigitalOutputMappingEnum member name are identical, so adding a
                // member means adding a matching Add line in the same style.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_DigitalOutputMapping_Inactive", (int)DigitalOutputMappingEnum.Inactive);
                enums.Add("Enum_DigitalOutputMapping_MotionCompleteActualValue", (int)DigitalOutputMappingEnum.MotionCompleteActualValue);
                enums.Add("Enum_DigitalOutputMapping_MotionCompleteSetpoint", (int)DigitalOutputMappingEnum.MotionCompleteSetpoint);
                enums.Add("Enum_DigitalOutputMapping_HomingActive", (int)DigitalOutputMappingEnum.HomingActive);
                enums.Add("Enum_DigitalOutputMapping_HomingPositionValid", (int)DigitalOutputMappingEnum.HomingPositionValid);
                enums.Add("Enum_DigitalOutputMapping_AxisInMotion", (int)DigitalOutputMappingEnum.AxisInMotion);
                enums.Add("Enum_DigitalOutputMapping_ConstantSpeedReached", (int)DigitalOutputMappingEnum.ConstantSpeedReached);
                enums.Add("Enum_DigitalOutputMapping_CollectError", (int)DigitalOutputMappingEnum.CollectError);
                enums.Add("Enum_DigitalOutputMapping_FollowingError", (int)DigitalOutputMappingEnum.FollowingError);
                enums.Add("Enum_DigitalOutputMapping_OvervoltageLoad", (int)DigitalOutputMappingEnum.OvervoltageLoad);
                enums.Add("Enum_DigitalOutputMapping_UndervoltageLoad", (int)DigitalOutputMappingEnum.UndervoltageLoad);
                enums.Add("Enum_DigitalOutputMapping_I2TError", (int)DigitalOutputMappingEnum.I2TError);
                enums.Add("Enum_DigitalOutputMapping_PositionComparator", (int)DigitalOutputMappingEnum.PositionComparator);
                enums.Add("Enum_DigitalOutputMapping_VelocityComparator", (int)DigitalOutputMappingEnum.VelocityComparator);
                enums.Add("Enum_DigitalOutputMapping_ForceComparator", (int)DigitalOutputMappingEnum.ForceComparator);
                enums.Add("Enum_DigitalOutputMapping_TimeComparator", (int)DigitalOutputMappingEnum.TimeComparator);
                enums.Add("Enum_DigitalOutputMapping_ForceLimitReached", (int)DigitalOutputMappingEnum.ForceLimitReached);
                enums.Add("Enum_DigitalOutputMapping_OutputHigh", (int)DigitalOutputMappingEnum.OutputHigh);
                enums.Add("Enum_DigitalOutputMapping_OutputLow", (int)DigitalOutputMappingEnum.OutputLow);
                enums.Add("Enum_DigitalOutputMapping_I2TWarning", (int)DigitalOutputMappingEnum.I2TWarning);
                enums.Add("Enum_DigitalOutputMapping_Velocity0Warning", (int)DigitalOutputMappingEnum.Velocity0Warning);
                // The property is assigned once, after all twenty-one Add calls, so it receives
                // the complete table.
                EnumEntries = enums;
            }

            /// <summary>
            /// IntVar copy constructor only. The twenty-one entries are not re-added here.
            /// </summary>
            public DigitalOutputMappingT(DigitalOutputMappingT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected overload that forwards both flags and does nothing else.
            /// </summary>
            protected DigitalOutputMappingT(DigitalOutputMappingT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "DigitalOutputMappingT Access
            public DigitalOutputMappingEnum Value
            {
                get
                {
                    // With this many members, a stored number that matches none of them is easy to
                    // miss. The cast still returns it as an unnamed DigitalOutputMappingEnum
                    // value, never an exception.
                    return (DigitalOutputMappingEnum)base.Value;
                }

                set
                {
                    // Stores the chosen mapping's integer, which is the same number its table
                    // entry carries.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw stored int, shared with Value.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "ErrorTypes Parameters

        /// <summary>
        /// Represents the ErrorTypes parameter
        /// </summary>
        public class ErrorTypesT : IntVar
        {
            #region "ErrorTypesT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public ErrorTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Three entries, Error, Warning and Ignore, each key ending in its ErrorTypesEnum
                // member name.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_ErrorTypes_Error", (int)ErrorTypesEnum.Error);
                enums.Add("Enum_ErrorTypes_Warning", (int)ErrorTypesEnum.Warning);
                enums.Add("Enum_ErrorTypes_Ignore", (int)ErrorTypesEnum.Ignore);
                EnumEntries = enums;
            }

            /// <summary>
            /// Copy through IntVar with no extra statements.
            /// </summary>
            public ErrorTypesT(ErrorTypesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected forwarding overload.
            /// </summary>
            protected ErrorTypesT(ErrorTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "ErrorTypesT Access
            public ErrorTypesEnum Value
            {
                get
                {
                    // Cast without a range check. A number outside the three members yields an
                    // unnamed ErrorTypesEnum value.
                    return (ErrorTypesEnum)base.Value;
                }

                set
                {
                    // Stores the integer of Error, Warning or Ignore.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Plain int access to the same storage.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "MotionEndOptions Parameters

        /// <summary>
        /// Represents the MotionEndOptions parameter
        /// </summary>
        public class MotionEndOptionsT : IntVar
        {
            #region "MotionEndOptionsT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public MotionEndOptionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Four entries. The first key reads NoRamp but pairs with the member None, and
                // QSBrakeRamp pairs with QuickStopBrakeRamp. BrakeRamp and PositioningEnd match
                // their member names.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_MotionEndOptions_NoRamp", (int)MotionEndOptionsEnum.None);
                enums.Add("Enum_MotionEndOptions_QSBrakeRamp", (int)MotionEndOptionsEnum.QuickStopBrakeRamp);
                enums.Add("Enum_MotionEndOptions_BrakeRamp", (int)MotionEndOptionsEnum.BrakeRamp);
                enums.Add("Enum_MotionEndOptions_PositioningEnd", (int)MotionEndOptionsEnum.PositioningEnd);
                EnumEntries = enums;
            }

            /// <summary>
            /// IntVar copy only. The four-entry table is not reassigned.
            /// </summary>
            public MotionEndOptionsT(MotionEndOptionsT source)
                : base(source)
            {
            }

            /// <summary>
            /// Flags pass through unchanged to IntVar.
            /// </summary>
            protected MotionEndOptionsT(MotionEndOptionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "MotionEndOptionsT Access
            public MotionEndOptionsEnum Value
            {
                get
                {
                    // Returns the stored int as MotionEndOptionsEnum. The key NoRamp corresponds
                    // to the member None when comparing results.
                    return (MotionEndOptionsEnum)base.Value;
                }

                set
                {
                    // Stores the member's integer.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int, no enum mapping.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "ErrorReactions Parameters

        /// <summary>
        /// Represents the ErrorReactions parameter
        /// </summary>
        public class ErrorReactionsT : IntVar
        {
            #region "ErrorReactionsT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public ErrorReactionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Seven entries, A through G. Each key ends in the same single letter as the
                // ErrorReactionsEnum member it carries.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_ErrorReactions_A", (int)ErrorReactionsEnum.A);
                enums.Add("Enum_ErrorReactions_B", (int)ErrorReactionsEnum.B);
                enums.Add("Enum_ErrorReactions_C", (int)ErrorReactionsEnum.C);
                enums.Add("Enum_ErrorReactions_D", (int)ErrorReactionsEnum.D);
                enums.Add("Enum_ErrorReactions_E", (int)ErrorReactionsEnum.E);
                enums.Add("Enum_ErrorReactions_F", (int)ErrorReactionsEnum.F);
                enums.Add("Enum_ErrorReactions_G", (int)ErrorReactionsEnum.G);
                EnumEntries = enums;
            }

            /// <summary>
            /// Copy through IntVar; the seven entries are not re-added.
            /// </summary>
            public ErrorReactionsT(ErrorReactionsT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected forwarding overload.
            /// </summary>
            protected ErrorReactionsT(ErrorReactionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "ErrorReactionsT Access
            public ErrorReactionsEnum Value
            {
                get
                {
                    // A number outside the seven letters still casts, giving an unnamed
                    // ErrorReactionsEnum value.
                    return (ErrorReactionsEnum)base.Value;
                }

                set
                {
                    // Stores the letter member's integer.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw stored int.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "PointOfOrigin Parameters

        /// <summary>
        /// Represents the PointOfOrigin parameter
        /// </summary>
        public class PointOfOriginT : IntVar
        {
            #region "PointOfOriginT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public PointOfOriginT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Four entries. The keys carry both a position word and a corner number,
                // LowerLeft_Corner1 through UpperRight_Corner4, while the members carry only
                // Corner1 to Corner4. The key text is the only place in this class that ties each
                // corner number to a position.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_PointOfOrigin_LowerLeft_Corner1", (int)PointOfOriginEnum.Corner1);
                enums.Add("Enum_PointOfOrigin_LowerRight_Corner2", (int)PointOfOriginEnum.Corner2);
                enums.Add("Enum_PointOfOrigin_UpperLeft_Corner3", (int)PointOfOriginEnum.Corner3);
                enums.Add("Enum_PointOfOrigin_UpperRight_Corner4", (int)PointOfOriginEnum.Corner4);
                EnumEntries = enums;
            }

            /// <summary>
            /// Copy through IntVar only.
            /// </summary>
            public PointOfOriginT(PointOfOriginT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected overload forwarding both flags.
            /// </summary>
            protected PointOfOriginT(PointOfOriginT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "PointOfOriginT Access
            public PointOfOriginEnum Value
            {
                get
                {
                    // Cast without checking. For example, a stored number with no Corner member
                    // comes back unnamed.
                    return (PointOfOriginEnum)base.Value;
                }

                set
                {
                    // Stores the Corner member's integer.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int access.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "HomingMethodDirections Parameters

        /// <summary>
        /// Represents the HomingMethodDirections parameter
        /// </summary>
        public class HomingMethodDirectionsT : IntVar
        {
            #region "HomingMethodDirectionsT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public HomingMethodDirectionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Two entries, Negative and Positive, each key ending in its member name.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_HomingMethodDirections_Negative", (int)HomingMethodDirectionsEnum.Negative);
                enums.Add("Enum_HomingMethodDirections_Positive", (int)HomingMethodDirectionsEnum.Positive);
                EnumEntries = enums;
            }

            /// <summary>
            /// IntVar copy with no additions.
            /// </summary>
            public HomingMethodDirectionsT(HomingMethodDirectionsT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected forwarding overload.
            /// </summary>
            protected HomingMethodDirectionsT(HomingMethodDirectionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "HomingMethodDirectionsT Access
            public HomingMethodDirectionsEnum Value
            {
                get
                {
                    // Returns the stored int as HomingMethodDirectionsEnum, even if it is neither
                    // Negative's nor Positive's number.
                    return (HomingMethodDirectionsEnum)base.Value;
                }

                set
                {
                    // Stores the direction member's integer.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int view.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "HomingMethodTargets Parameters

        /// <summary>
        /// Represents the HomingMethodTargets parameter
        /// </summary>
        public class HomingMethodTargetsT : IntVar
        {
            #region "HomingMethodTargetsT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public HomingMethodTargetsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Six entries whose key wording differs from the member names. LimitSwitch keys
                // pair with Endpoint members, HomingSwitch keys pair with ReferenceSwitch members,
                // and CurrentPosition pairs with Position. Only Block matches directly.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_HomingMethodTargets_Block", (int)HomingMethodTargetsEnum.Block);
                enums.Add("Enum_HomingMethodTargets_LimitSwitchIndex", (int)HomingMethodTargetsEnum.EndpointIndex);
                enums.Add("Enum_HomingMethodTargets_HomingSwitchIndex", (int)HomingMethodTargetsEnum.ReferenceSwitchIndex);
                enums.Add("Enum_HomingMethodTargets_CurrentPosition", (int)HomingMethodTargetsEnum.Position);
                enums.Add("Enum_HomingMethodTargets_LimitSwitchWithoutIndex", (int)HomingMethodTargetsEnum.EndpointWithoutIndex);
                enums.Add("Enum_HomingMethodTargets_HomingSwitchWithoutIndex", (int)HomingMethodTargetsEnum.ReferenceSwitchWithoutIndex);
                EnumEntries = enums;
            }

            /// <summary>
            /// Copy through IntVar; the six entries are not rebuilt.
            /// </summary>
            public HomingMethodTargetsT(HomingMethodTargetsT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected overload forwarding its flags.
            /// </summary>
            protected HomingMethodTargetsT(HomingMethodTargetsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "HomingMethodTargetsT Access
            public HomingMethodTargetsEnum Value
            {
                get
                {
                    // Cast with no range check. Compare results against the Endpoint and
                    // ReferenceSwitch member names, not the LimitSwitch and HomingSwitch key
                    // wording.
                    return (HomingMethodTargetsEnum)base.Value;
                }

                set
                {
                    // Stores the target member's integer.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int access.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "HomingExecutionOrder Parameters

        /// <summary>
        /// Represents the HomingExecutionOrder parameter
        /// </summary>
        public class HomingExecutionOrderT : IntVar
        {
            #region "HomingExecutionOrderT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public HomingExecutionOrderT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Two entries, FirstXThenY and FirstYThenX, matching their member names.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_HomingExecutionOrder_FirstXThenY", (int)HomingExecutionOrderEnum.FirstXThenY);
                enums.Add("Enum_HomingExecutionOrder_FirstYThenX", (int)HomingExecutionOrderEnum.FirstYThenX);
                EnumEntries = enums;
            }

            /// <summary>
            /// Copy through IntVar. DoInit below is an override on this type, so it applies to
            /// copies as well as to named instances whenever the base calls it.
            /// </summary>
            public HomingExecutionOrderT(HomingExecutionOrderT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected overload forwarding both flags.
            /// </summary>
            protected HomingExecutionOrderT(HomingExecutionOrderT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion

            #region "Validators"
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base initialization runs first, and then this class adds one validator on
                // top of whatever IntVar sets up.
                base.DoInit(calcFactory);
                // The expression refers to the feature entry twice, once plainly and once negated
                // with !, and compares this parameter's own value, written {this}, with 0. How |,
                // & and == bind is decided by whatever evaluates the expression, not by C#.
                string expression = @"{CmmoBase.Device.FirmwareSupportedFeatures.HomingExecutionOrder} | !{CmmoBase.Device.FirmwareSupportedFeatures.HomingExecutionOrder} & {this} == 0";
                // Fixed identifier passed to the validator together with the expression. It is a
                // literal, not built from current values.
                string errorProviderIdentifier = "ErrorProvider_FirmwareVersion_010102_CurrentSelection";
                // Besides the expression and identifier, the validator receives the path
                // CmmoBase.Runtime.Configuration.Present, the literal true and calcFactory, all
                // passed unchanged.
                Validator firmwareValidator = new Validator(expression, errorProviderIdentifier, "CmmoBase.Runtime.Configuration.Present", true, calcFactory);
                // Attaches the new validator to this parameter; nothing in this class removes it
                // again.
                AddValidator(firmwareValidator);
            }
            #endregion

            #region "HomingExecutionOrderT Access
            public HomingExecutionOrderEnum Value
            {
                get
                {
                    // The stored int is cast with no check. The validator above, not this getter,
                    // is what looks at the value.
                    return (HomingExecutionOrderEnum)base.Value;
                }

                set
                {
                    // Stores the order member's integer. Whether it is accepted is left to the
                    // validator and base.Value.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int, the same number the validator expression reads as {this}.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "AxisOptionsInputTypes Parameters

        /// <summary>
        /// Represents the AxisOptionsInputTypes parameter
        /// </summary>
        public class AxisOptionsInputTypesT : IntVar
        {
            #region "AxisOptionsInputTypesT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public AxisOptionsInputTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Four entries. The None key pairs with InputTypeWithoutFunction, the LimitSwitch
                // keys with Endpoint members, and HomingSwitch with ReferenceSwitch.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_AxisOptionsInputTypes_None", (int)AxisOptionsInputTypesEnum.InputTypeWithoutFunction);
                enums.Add("Enum_AxisOptionsInputTypes_LimitSwitchNegative", (int)AxisOptionsInputTypesEnum.EndpointNegative);
                enums.Add("Enum_AxisOptionsInputTypes_LimitSwitchPositive", (int)AxisOptionsInputTypesEnum.EndpointPositive);
                enums.Add("Enum_AxisOptionsInputTypes_HomingSwitch", (int)AxisOptionsInputTypesEnum.ReferenceSwitch);
                EnumEntries = enums;
            }

            /// <summary>
            /// Copy through IntVar only.
            /// </summary>
            public AxisOptionsInputTypesT(AxisOptionsInputTypesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected forwarding overload.
            /// </summary>
            protected AxisOptionsInputTypesT(AxisOptionsInputTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "AxisOptionsInputTypesT Access
            public AxisOptionsInputTypesEnum Value
            {
                get
                {
                    // Cast without a range check. The None choice shows up here as
                    // InputTypeWithoutFunction.
                    return (AxisOptionsInputTypesEnum)base.Value;
                }

                set
                {
                    // Stores the member's integer.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int access.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "AxisOptionsInputTypesSpecial Parameters

        /// <summary>
        /// Represents the AxisOptionsInputTypesSpecial parameter
        /// </summary>
        public class AxisOptionsInputTypesSpecialT : IntVar
        {
            #region "AxisOptionsInputTypesSpecialT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public AxisOptionsInputTypesSpecialT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Three entries. The None key pairs with InputTypeWithoutFunction, while Open and
                // Closed match their member names.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_AxisOptionsInputTypesSpecial_None", (int)AxisOptionsInputTypesSpecialEnum.InputTypeWithoutFunction);
                enums.Add("Enum_AxisOptionsInputTypesSpecial_Open", (int)AxisOptionsInputTypesSpecialEnum.Open);
                enums.Add("Enum_AxisOptionsInputTypesSpecial_Closed", (int)AxisOptionsInputTypesSpecialEnum.Closed);
                EnumEntries = enums;
            }

            /// <summary>
            /// Copy through IntVar only.
            /// </summary>
            public AxisOptionsInputTypesSpecialT(AxisOptionsInputTypesSpecialT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected overload forwarding both flags.
            /// </summary>
            protected AxisOptionsInputTypesSpecialT(AxisOptionsInputTypesSpecialT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "AxisOptionsInputTypesSpecialT Access
            public AxisOptionsInputTypesSpecialEnum Value
            {
                get
                {
                    // Returns the stored int as AxisOptionsInputTypesSpecialEnum, with no check.
                    return (AxisOptionsInputTypesSpecialEnum)base.Value;
                }

                set
                {
                    // Stores the member's integer.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int view.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }

        #endregion

        #region "AxisOptionsInputSelectedType Parameters

        /// <summary>
        /// Represents the AxisOptionsInputSelectedType parameter
        /// </summary>
        public class AxisOptionsInputSelectedTypeT : IntVar
        {
            #region "AxisOptionsInputSelectedTypeT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public AxisOptionsInputSelectedTypeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Seven entries. The None key pairs with Undefined. Four keys cover the
                // limit-switch combinations of negative or positive with closed or open, pairing
                // with Endpoint members, and two cover the negative homing switch closed and open,
                // pairing with ReferenceSwitch members. No positive homing-switch entry is added.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_AxisOptionsInputSelectedType_None", (int)AxisOptionsInputSelectedTypeEnum.Undefined);
                enums.Add("Enum_AxisOptionsInputSelectedType_LimitSwitchNegativeClosed", (int)AxisOptionsInputSelectedTypeEnum.EndpointNegativeClosed);
                enums.Add("Enum_AxisOptionsInputSelectedType_LimitSwitchNegativeOpen", (int)AxisOptionsInputSelectedTypeEnum.EndpointNegativeOpen);
                enums.Add("Enum_AxisOptionsInputSelectedType_LimitSwitchPositiveClosed", (int)AxisOptionsInputSelectedTypeEnum.EndpointPositiveClosed);
                enums.Add("Enum_AxisOptionsInputSelectedType_LimitSwitchPositiveOpen", (int)AxisOptionsInputSelectedTypeEnum.EndpointPositiveOpen);
                enums.Add("Enum_AxisOptionsInputSelectedType_HomingSwitchNegativeClosed", (int)AxisOptionsInputSelectedTypeEnum.ReferenceSwitchNegativeClosed);
                enums.Add("Enum_AxisOptionsInputSelectedType_HomingSwitchNegativeOpen", (int)AxisOptionsInputSelectedTypeEnum.ReferenceSwitchNegativeOpen);
                EnumEntries = enums;
            }

            /// <summary>
            /// Copy through IntVar only.
            /// </summary>
            public AxisOptionsInputSelectedTypeT(AxisOptionsInputSelectedTypeT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected forwarding overload.
            /// </summary>
            protected AxisOptionsInputSelectedTypeT(AxisOptionsInputSelectedTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "AxisOptionsInputSelectedTypeT Access
            public AxisOptionsInputSelectedTypeEnum Value
            {
                get
                {
                    // An unlisted number, such as one for a combination not in the seven entries,
                    // still casts to an unnamed AxisOptionsInputSelectedTypeEnum value.
                    return (AxisOptionsInputSelectedTypeEnum)base.Value;
                }

                set
                {
                    // Stores the member's integer.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int access.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }

        #endregion

        #region "MotorOperationModes Parameters

        /// <summary>
        /// Represents the MotorOperationModes parameter
        /// </summary>
        public class MotorOperationModesT : IntVar
        {
            #region "MotorOperationModesT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public MotorOperationModesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Two entries, Controlled and Operated, each key ending in its member name.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_MotorOperationModes_Controlled", (int)MotorOperationModesEnum.Controlled);
                enums.Add("Enum_MotorOperationModes_Operated", (int)MotorOperationModesEnum.Operated);
                EnumEntries = enums;
            }

            /// <summary>
            /// Copy through IntVar only.
            /// </summary>
            public MotorOperationModesT(MotorOperationModesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected overload forwarding both flags.
            /// </summary>
            protected MotorOperationModesT(MotorOperationModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "MotorOperationModesT Access
            public MotorOperationModesEnum Value
            {
                get
                {
                    // Cast without checking against the two members.
                    return (MotorOperationModesEnum)base.Value;
                }

                set
                {
                    // Stores the mode member's integer.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int view.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "LinearMeasurements Parameters

        /// <summary>
        /// Represents the LinearMeasurements parameter
        /// </summary>
        public class LinearMeasurementsT : IntVar
        {
            #region "LinearMeasurementsT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public LinearMeasurementsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Two entries, Metric and Inch, matching their member names.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_LinearMeasurements_Metric", (int)LinearMeasurementsEnum.Metric);
                enums.Add("Enum_LinearMeasurements_Inch", (int)LinearMeasurementsEnum.Inch);
                EnumEntries = enums;
            }

            /// <summary>
            /// Copy through IntVar only.
            /// </summary>
            public LinearMeasurementsT(LinearMeasurementsT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected forwarding overload.
            /// </summary>
            protected LinearMeasurementsT(LinearMeasurementsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "LinearMeasurementsT Access
            public LinearMeasurementsEnum Value
            {
                get
                {
                    // Returns the stored int as LinearMeasurementsEnum, with no range check.
                    return (LinearMeasurementsEnum)base.Value;
                }

                set
                {
                    // Stores the member's integer.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int access.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }
        #endregion

        #region "RecordStartConditions Parameters

        /// <summary>
        /// Represents the RecordStartConditions parameter
        /// </summary>
        public class RecordStartConditionsT : IntVar
        {
            #region "RecordStartConditionsT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public RecordStartConditionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Three entries, Ignore, Delay and Interrupt, matching their member names.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_RecordStartConditions_Ignore", (int)RecordStartConditionsEnum.Ignore);
                enums.Add("Enum_RecordStartConditions_Delay", (int)RecordStartConditionsEnum.Delay);
                enums.Add("Enum_RecordStartConditions_Interrupt", (int)RecordStartConditionsEnum.Interrupt);
                EnumEntries = enums;
            }

            /// <summary>
            /// Copy through IntVar only.
            /// </summary>
            public RecordStartConditionsT(RecordStartConditionsT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected overload forwarding both flags.
            /// </summary>
            protected RecordStartConditionsT(RecordStartConditionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
            #region "RecordStartConditionsT Access
            public RecordStartConditionsEnum Value
            {
                get
                {
                    // Cast with no check, so an unlisted number comes back unnamed.
                    return (RecordStartConditionsEnum)base.Value;
                }

                set
                {
                    // Stores the condition member's integer.
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    // Raw int view.
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
            #endregion
        }

        #endregion

        #region "RecordTypes Parameters

        /// <summary>
        /// Represents the RecordTypes parameter
        /// </summary>
        public partial class RecordTypesT : IntVar
        {
            #region "RecordTypesT construction and RapidObject overrides
            /// <summary>
            /// Class constructor
            /// </summary>
            /// <param name="name">Name of the class</param>
            public RecordTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true; // is setting when used in drivesVarsT
                // Four entries. Inactive matches directly, while the keys PosAbsolute,
                // PosRelativeN and PosRelativeA pair with PositioningStartAbsolute,
                // PositioningStartRelativeN and PositioningStartRelativeA.
                ParaEnum enums = new ParaEnum(false);
                enums.Add("Enum_RecordTypes_Inactive", (int)RecordTypesEnum.Inactive);
                enums.Add("Enum_RecordTypes_PosAbsolute", (int)RecordTypesEnum.PositioningStartAbsolute);
                enums.Add("Enum_RecordTypes_PosRelativeN", (int)RecordTypesEnum.PositioningStartRelativeN);
                enums.Add("Enum_RecordTypes_PosRelativeA", (int)RecordTypesEnum.PositioningStartRelativeA);
                // Assigned once, after all four Add calls.
                EnumEntries = enums;
            }

            /// <summary>
            /// Copies only through the IntVar copy constructor; the four entries are not re-added.
            /// </summary>
            public RecordTypesT(RecordTypesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected overload forwarding beginInit and excludeExpressions unchanged to IntVar.
            /// </summary>
            protected RecordTypesT(RecordTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            #endregion
        }

        #endregion
    }
}
