/*
 * Holds the nested variable types of CMMOSTVarsT: a family of integer variables that each offer a
 * fixed list of choices, and a small family of double-valued position variables. Most integer
 * types build a ParaEnum in their name-and-factory constructor, pairing display keys with numbers,
 * assign it to EnumEntries, and in a few cases set a starting value. Every integer type exposes
 * one stored base.Value in two ways: typed through Value and raw through IntValue. Every type
 * passes its copy constructors straight to its base class. The position types differ only in
 * DoInit, where two of them attach a range validator whose expressions name other variables by
 * path.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Gui;
using Zallevia.EditorSDK.Helpers.Wizards;
using Zallevia.Common;
using Zallevia.Common.Attributes;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public partial class CMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMOSTVarsT, Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT, Zallevia.TORNETOR.PlugInBase.IPlugInVars
    {
        #region Support classes
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public partial class RotativeMeasurementsT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Reads the stored integer and casts it to RotativeMeasurementsEnum. A C# enum cast
            /// does no range check, so an integer with no matching member still comes back as an
            /// enum value instead of raising an error.
            /// </summary>
            public RotativeMeasurementsEnum Value
            {
                get 
                {
                    return (RotativeMeasurementsEnum)base.Value;
                }
                set {
                    // Stores the enum's underlying number in the same base.Value that IntValue
                    // reads, so the typed view and the raw view can never disagree.
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw access to the same stored number with no cast. Writing 3 here and then reading
            /// Value gives whichever enum member is numbered 3, or an unnamed enum value if none
            /// is.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class SetSequenceConditionsT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Builds the list of sequence conditions, numbered 0 for Inactive up to 5 for the time
            /// comparator. No SetValue follows, so the starting value is whatever the base class
            /// gives. A stored 0 maps to the Inactive entry.
            /// </summary>
            public SetSequenceConditionsT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                // Set first, before the list is built; every constructor taking a name and factory
                // in this file does the same.
                this.DefaultSaveData = true;
                
                // A new ParaEnum is created on each constructor call, so two variables built this
                // way start from separate list objects.
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                // Each Add pairs a key string with the integer that base.Value holds when that
                // entry is chosen. The key is what the entry is known by, and the number is what
                // gets stored.
                paraEnumLocal.Add("Enum_SetSequenceConditions_Inactive", 0);
                paraEnumLocal.Add("Enum_SetSequenceConditions_MCActive", 1);
                paraEnumLocal.Add("Enum_SetSequenceConditions_PositionComparatorActive", 2);
                paraEnumLocal.Add("Enum_SetSequenceConditions_VelocityComparatorActive", 3);
                paraEnumLocal.Add("Enum_SetSequenceConditions_ForceComparatorActive", 4);
                paraEnumLocal.Add("Enum_SetSequenceConditions_TimeComparatorActive", 5);
              
                // The list is assigned only after all six entries are added, so EnumEntries is
                // given the complete list in one step.
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor. It hands the whole copy to the base, because this type declares no
            /// fields of its own to copy.
            /// </summary>
            public SetSequenceConditionsT(SetSequenceConditionsT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy path. It forwards beginInit and excludeExpressions unchanged to the
            /// base, which decides what those flags change.
            /// </summary>
            protected SetSequenceConditionsT(SetSequenceConditionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Typed view of the stored number as SetSequenceConditionsEnum. Like every Value
            /// property here, it casts without checking that the number is one of the listed
            /// entries.
            /// </summary>
            public SetSequenceConditionsEnum Value
            {
                get 
                {
                    return (SetSequenceConditionsEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw integer view of the same field, useful when a number must be read or written
            /// without going through the enum type.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class TeachTargetT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// The teach targets are numbered 1 to 7 with no entry for 0. Targets 1 to 3 and 6 to 7
            /// refer to the selected record or to zero points, and 4 and 5 to the software limits.
            /// </summary>
            public TeachTargetT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);

                paraEnumLocal.Add("Enum_TeachTarget_SelectedRecordTarget", 1);
                paraEnumLocal.Add("Enum_TeachTarget_AxisZeroPoint", 2);
                paraEnumLocal.Add("Enum_TeachTarget_ProjectZeroPoint", 3);
                paraEnumLocal.Add("Enum_TeachTarget_SoftwareLimitPositive", 4);
                paraEnumLocal.Add("Enum_TeachTarget_SoftwareLimitNegative", 5);
                paraEnumLocal.Add("Enum_TeachTarget_SelectedRecordComparatorPositionMaximum", 6);
                paraEnumLocal.Add("Enum_TeachTarget_SelectedRecordComparatorPositionMinimum", 7);

                this.EnumEntries = paraEnumLocal;
                // Sets the starting value as a string, after EnumEntries is in place. 0x01 is
                // hexadecimal notation for 1, the number paired with SelectedRecordTarget, so a
                // new variable starts on the first listed target.
                this.SetValue("0x01");
            }

            /// <summary>
            /// Copy constructor that adds nothing beyond the base copy.
            /// </summary>
            public TeachTargetT(TeachTargetT source)
                : base(source)
            {
            }

            /// <summary>
            /// Forwards both flags to the base unchanged, like the other protected copy
            /// constructors in this file.
            /// </summary>
            protected TeachTargetT(TeachTargetT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts the stored number to TeachTargetEnum. A stored 1 reads as the selected-record
            /// target.
            /// </summary>
            public TeachTargetEnum Value
            {
                get 
                {
                    return (TeachTargetEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw access to the same number the typed Value reads and writes.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class TraceCurveModesT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Only two entries: 0 for Overwrite and 1 for Add. With no SetValue call, the starting
            /// value comes from the base class.
            /// </summary>
            public TraceCurveModesT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                paraEnumLocal.Add("Enum_TraceCurveModes_Overwrite", 0);
                paraEnumLocal.Add("Enum_TraceCurveModes_Add", 1);
              
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor; this type has no fields of its own.
            /// </summary>
            public TraceCurveModesT(TraceCurveModesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy path with the flags passed through to the base.
            /// </summary>
            protected TraceCurveModesT(TraceCurveModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts the stored 0 or 1 to TraceCurveModesEnum. Any other stored number is cast just
            /// the same, without complaint.
            /// </summary>
            public TraceCurveModesEnum Value
            {
                get 
                {
                    return (TraceCurveModesEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw number behind Value.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class TraceDataTypesT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Three trace data types, numbered 0 to 2: Numeric, Digital and ForceTrace.
            /// </summary>
            public TraceDataTypesT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                paraEnumLocal.Add("Enum_TraceDataTypes_Numeric", 0);
                paraEnumLocal.Add("Enum_TraceDataTypes_Digital", 1);
                paraEnumLocal.Add("Enum_TraceDataTypes_ForceTrace", 2);
              
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor passing everything to the base.
            /// </summary>
            public TraceDataTypesT(TraceDataTypesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Forwards beginInit and excludeExpressions unchanged.
            /// </summary>
            protected TraceDataTypesT(TraceDataTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts the stored number to TraceDataTypesEnum.
            /// </summary>
            public TraceDataTypesEnum Value
            {
                get 
                {
                    return (TraceDataTypesEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Same stored number, without the enum cast.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class TraceTriggerModesT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Two trigger modes: 0 for Single and 1 for Cyclic. No starting value is set here.
            /// </summary>
            public TraceTriggerModesT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                paraEnumLocal.Add("Enum_TraceTriggerModes_Single", 0);
                paraEnumLocal.Add("Enum_TraceTriggerModes_Cyclic", 1);
              
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor with nothing of its own to copy.
            /// </summary>
            public TraceTriggerModesT(TraceTriggerModesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy path forwarding both flags.
            /// </summary>
            protected TraceTriggerModesT(TraceTriggerModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Typed view as TraceTriggerModesEnum.
            /// </summary>
            public TraceTriggerModesEnum Value
            {
                get 
                {
                    return (TraceTriggerModesEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw view of the same field.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class TraceDigitalDataT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Apart from Inactive at 0, every entry uses a large code that is stored exactly as
            /// written. The Add calls are not in numeric order: MotionComplete (33554442) comes
            /// after TimeComparatorActive (33554448), and QuickStop (33554437) comes near the end.
            /// </summary>
            public TraceDigitalDataT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                paraEnumLocal.Add("Enum_TraceDigitalData_Inactive", 0);
                // These codes fit easily in the int that base.Value holds. The largest, 50331652,
                // is far below int.MaxValue (2147483647).
                paraEnumLocal.Add("Enum_TraceDigitalData_ControllerEnable", 33554434);
                paraEnumLocal.Add("Enum_TraceDigitalData_GeneralError", 33554435);
                paraEnumLocal.Add("Enum_TraceDigitalData_GeneralWarning", 33554439);
                paraEnumLocal.Add("Enum_TraceDigitalData_PositionComparatorActive", 33554441);
                paraEnumLocal.Add("Enum_TraceDigitalData_VelocityComparatorActive", 33554443);
                paraEnumLocal.Add("Enum_TraceDigitalData_ForceComparatorActive", 33554445);
                paraEnumLocal.Add("Enum_TraceDigitalData_TimeComparatorActive", 33554448);
                paraEnumLocal.Add("Enum_TraceDigitalData_MotionComplete", 33554442);
                paraEnumLocal.Add("Enum_TraceDigitalData_ForceLimitReached", 33554452);
                paraEnumLocal.Add("Enum_TraceDigitalData_StrokeLimitReached", 33554453);
                paraEnumLocal.Add("Enum_TraceDigitalData_VelocityLimitReached", 33554454);
                // QuickStop is added after larger codes. Keep this in mind if a list order sorted
                // by number is ever needed.
                paraEnumLocal.Add("Enum_TraceDigitalData_QuickStop", 33554437);
                paraEnumLocal.Add("Enum_TraceDigitalData_LimitSwitchNegative", 50331648);
                paraEnumLocal.Add("Enum_TraceDigitalData_LimitSwitchPositive", 50331649);
                paraEnumLocal.Add("Enum_TraceDigitalData_HomingSwitch", 50331650);
                paraEnumLocal.Add("Enum_TraceDigitalData_EncoderIndexPulse", 50331652);
              
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor; no fields of its own.
            /// </summary>
            public TraceDigitalDataT(TraceDigitalDataT source)
                : base(source)
            {
            }

            /// <summary>
            /// Forwards the flags to the base.
            /// </summary>
            protected TraceDigitalDataT(TraceDigitalDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts the stored code to TraceDigitalDataEnum. Choosing HomingSwitch stores
            /// 50331650, and reading Value then returns the member with that number.
            /// </summary>
            public TraceDigitalDataEnum Value
            {
                get 
                {
                    return (TraceDigitalDataEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw code, as stored by the list or by the setter of Value.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class TraceDisplayModesT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Two display modes: 0 for NewPage and 1 for CurrentPage. TraceDisplayModeT further
            /// down is a separate type with three entries and bare keys.
            /// </summary>
            public TraceDisplayModesT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                paraEnumLocal.Add("Enum_TraceDisplayModes_NewPage", 0);
                paraEnumLocal.Add("Enum_TraceDisplayModes_CurrentPage", 1);
              
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor passing through to the base.
            /// </summary>
            public TraceDisplayModesT(TraceDisplayModesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy path with both flags forwarded.
            /// </summary>
            protected TraceDisplayModesT(TraceDisplayModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts to TraceDisplayModesEnum, which is a different enum from the one
            /// TraceDisplayModeT uses.
            /// </summary>
            public TraceDisplayModesEnum Value
            {
                get 
                {
                    return (TraceDisplayModesEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw number behind Value.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class TraceNumericDataT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Besides Inactive at 0, the entries are large codes between 16785152 and 16870912,
            /// stored exactly as written. As in the digital list, they are not added in numeric
            /// order: RecordNumberSetpoint, the smallest code, comes after many larger ones.
            /// </summary>
            public TraceNumericDataT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                paraEnumLocal.Add("Enum_TraceNumericData_Inactive", 0);
                // Each code here is passed straight to base.Value when its entry is chosen;
                // nothing in this file changes or splits the number.
                paraEnumLocal.Add("Enum_TraceNumericData_PositionActual", 16791552);
                paraEnumLocal.Add("Enum_TraceNumericData_PositionSetpoint", 16792576);
                paraEnumLocal.Add("Enum_TraceNumericData_FollowingError", 16801792);
                paraEnumLocal.Add("Enum_TraceNumericData_VelocityActual", 16791808);
                paraEnumLocal.Add("Enum_TraceNumericData_VelocitySetpoint", 16792832);
                paraEnumLocal.Add("Enum_TraceNumericData_DeviationVelocity", 16802048);
                paraEnumLocal.Add("Enum_TraceNumericData_VelocitySetpointTrajectoryGenerator", 16870912);
                paraEnumLocal.Add("Enum_TraceNumericData_AccelerationSetpoint", 16795648);
                paraEnumLocal.Add("Enum_TraceNumericData_MotorCurrentActual", 16792064);
                paraEnumLocal.Add("Enum_TraceNumericData_MotorCurrentSetpoint", 16793088);
                paraEnumLocal.Add("Enum_TraceNumericData_DeviationMotorCurrent", 16802304);
                paraEnumLocal.Add("Enum_TraceNumericData_ForceActual", 16792320);
                paraEnumLocal.Add("Enum_TraceNumericData_ForceSetpoint", 16793344);
                paraEnumLocal.Add("Enum_TraceNumericData_DeviationForce", 16802560);
                paraEnumLocal.Add("Enum_TraceNumericData_IntermediateCircuitVoltage", 16793856);
                paraEnumLocal.Add("Enum_TraceNumericData_PowerStageTemperature", 16794112);
                paraEnumLocal.Add("Enum_TraceNumericData_RecordNumberActual", 16813312);
                paraEnumLocal.Add("Enum_TraceNumericData_RecordNumberSetpoint", 16785152);
                paraEnumLocal.Add("Enum_TraceNumericData_ErrorActual", 16826112);
                paraEnumLocal.Add("Enum_TraceNumericData_WarningActual", 16831744);
                paraEnumLocal.Add("Enum_TraceNumericData_I2TLevel", 16850688);
                paraEnumLocal.Add("Enum_TraceNumericData_OperationMode", 16808192);
              
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor with nothing added.
            /// </summary>
            public TraceNumericDataT(TraceNumericDataT source)
                : base(source)
            {
            }

            /// <summary>
            /// Forwards beginInit and excludeExpressions to the base.
            /// </summary>
            protected TraceNumericDataT(TraceNumericDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts the stored code to TraceNumericDataEnum. A stored 16792320 reads as the member
            /// with that number.
            /// </summary>
            public TraceNumericDataEnum Value
            {
                get 
                {
                    return (TraceNumericDataEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw code behind Value.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class TraceTriggerEdgesT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Numbering starts at 1 with no 0 entry: Rising is 1, Trailing is 2 and Both is 3. No
            /// SetValue call follows.
            /// </summary>
            public TraceTriggerEdgesT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                paraEnumLocal.Add("Enum_TraceTriggerEdges_Rising", 1);
                paraEnumLocal.Add("Enum_TraceTriggerEdges_Trailing", 2);
                paraEnumLocal.Add("Enum_TraceTriggerEdges_Both", 3);
              
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor; nothing of its own.
            /// </summary>
            public TraceTriggerEdgesT(TraceTriggerEdgesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy path forwarding both flags.
            /// </summary>
            protected TraceTriggerEdgesT(TraceTriggerEdgesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Typed view as TraceTriggerEdgesEnum.
            /// </summary>
            public TraceTriggerEdgesEnum Value
            {
                get 
                {
                    return (TraceTriggerEdgesEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Same number, without the cast.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class MotionModeT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Unlike most lists here, the keys are bare names rather than Enum_-prefixed keys. The
            /// numbers run from 0 for None to 5 for MovingManual without gaps.
            /// </summary>
            public MotionModeT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                paraEnumLocal.Add("None", 0);
                paraEnumLocal.Add("Homing", 1);
                paraEnumLocal.Add("Positioning", 2);
                paraEnumLocal.Add("DemoSequence", 3);
                paraEnumLocal.Add("Jogging", 4);
                paraEnumLocal.Add("MovingManual", 5);
              
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor passing everything to the base.
            /// </summary>
            public MotionModeT(MotionModeT source)
                : base(source)
            {
            }

            /// <summary>
            /// Forwards the flags unchanged.
            /// </summary>
            protected MotionModeT(MotionModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts the stored number to MotionModeEnum. A stored 2 reads as the member numbered
            /// 2, paired with Positioning in the list.
            /// </summary>
            public MotionModeEnum Value
            {
                get 
                {
                    return (MotionModeEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw number behind Value.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class ModeOfOperationT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// The numbers are not contiguous: 2 and 5 are skipped, and the two jogging entries use
            /// -3 and -4.
            /// </summary>
            public ModeOfOperationT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                paraEnumLocal.Add("None", 0);
                paraEnumLocal.Add("Position", 1);
                paraEnumLocal.Add("Velocity", 3);
                paraEnumLocal.Add("Torque", 4);
                paraEnumLocal.Add("Homing", 6);
                paraEnumLocal.Add("InterpolatedPositioning", 7);
                // Negative numbers are stored as given in the int field, and Value casts them like
                // any other number, so -3 reads as the enum member numbered -3.
                paraEnumLocal.Add("JoggingPositive", -3);
                paraEnumLocal.Add("JoggingNegative", -4);
              
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor with nothing added.
            /// </summary>
            public ModeOfOperationT(ModeOfOperationT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy path forwarding both flags.
            /// </summary>
            protected ModeOfOperationT(ModeOfOperationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Typed view as ModeOfOperationEnum, including the negative jogging values.
            /// </summary>
            public ModeOfOperationEnum Value
            {
                get 
                {
                    return (ModeOfOperationEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw, possibly negative, number behind Value.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class NetworkIpModeT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Three IP modes: 0 for DHCP server, 1 for DHCP client and 2 for constant IP. The keys
            /// use a ParameterPage_ prefix rather than Enum_.
            /// </summary>
            public NetworkIpModeT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);

                paraEnumLocal.Add("ParameterPage_NetworkSettings_DhcpServer", 0);
                paraEnumLocal.Add("ParameterPage_NetworkSettings_DhcpClient", 1);
                paraEnumLocal.Add("ParameterPage_NetworkSettings_ConstantIp", 2);

                this.EnumEntries = paraEnumLocal;
                // The starting value, given as a string, is 2, the number paired with ConstantIp.
                // It is set only after EnumEntries holds the list.
                this.SetValue("2");
            }

            /// <summary>
            /// Copy constructor; no fields of its own.
            /// </summary>
            public NetworkIpModeT(NetworkIpModeT source)
                : base(source)
            {
            }

            /// <summary>
            /// Forwards beginInit and excludeExpressions to the base.
            /// </summary>
            protected NetworkIpModeT(NetworkIpModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts the stored number to NetworkIpModeEnum. A new variable reads as the member
            /// numbered 2.
            /// </summary>
            public NetworkIpModeEnum Value
            {
                get 
                {
                    return (NetworkIpModeEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw number behind Value.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class TraceStatesT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Trace states use spaced numbers: Init is 0, Idle to ResetMemory are the even numbers
            /// from 16 to 30, and Error is 127.
            /// </summary>
            public TraceStatesT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;

                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);

                paraEnumLocal.Add("Init", 0);
                paraEnumLocal.Add("Idle", 16);
                paraEnumLocal.Add("Start", 18);
                paraEnumLocal.Add("Pretrigger", 20);
                paraEnumLocal.Add("Running", 22);
                paraEnumLocal.Add("WriteData", 24);
                paraEnumLocal.Add("Finish", 26);
                paraEnumLocal.Add("GetData", 28);
                paraEnumLocal.Add("ResetMemory", 30);
                paraEnumLocal.Add("Error", 127);

                this.EnumEntries = paraEnumLocal;
                // Starts on 16, the number paired with Idle, rather than on Init at 0.
                this.SetValue("16");
            }

            /// <summary>
            /// Copy constructor passing everything to the base.
            /// </summary>
            public TraceStatesT(TraceStatesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy path with the flags forwarded.
            /// </summary>
            protected TraceStatesT(TraceStatesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts to TraceStatesEnum. A stored 22 reads as the member numbered 22, paired with
            /// Running in the list.
            /// </summary>
            public TraceStatesEnum Value
            {
                get 
                {
                    return (TraceStatesEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw number behind Value.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class TraceDisplayModeT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Three entries with bare keys, numbered 0 to 2. It is kept apart from
            /// TraceDisplayModesT, whose two entries use Enum_ keys and a different enum.
            /// </summary>
            public TraceDisplayModeT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;

                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);

                paraEnumLocal.Add("NewPage", 0);
                paraEnumLocal.Add("SameViewReplace", 1);
                paraEnumLocal.Add("SameViewOverlay", 2);

                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor; nothing of its own.
            /// </summary>
            public TraceDisplayModeT(TraceDisplayModeT source)
                : base(source)
            {
            }

            /// <summary>
            /// Forwards both flags to the base.
            /// </summary>
            protected TraceDisplayModeT(TraceDisplayModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Typed view as TraceDisplayModeEnum.
            /// </summary>
            public TraceDisplayModeEnum Value
            {
                get 
                {
                    return (TraceDisplayModeEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Same stored number, without the cast.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class AxisSwitchPositionRegionT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Three regions, numbered in the order Invalid (0), Critical (1), Valid (2). No
            /// starting value is set.
            /// </summary>
            public AxisSwitchPositionRegionT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);

                paraEnumLocal.Add("AxisSwitchPositionRegionInvalid", 0);
                paraEnumLocal.Add("AxisSwitchPositionRegionCritical", 1);
                paraEnumLocal.Add("AxisSwitchPositionRegionValid", 2);

                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor with nothing added.
            /// </summary>
            public AxisSwitchPositionRegionT(AxisSwitchPositionRegionT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy path forwarding the flags.
            /// </summary>
            protected AxisSwitchPositionRegionT(AxisSwitchPositionRegionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts the stored number to AxisSwitchPositionRegionEnum.
            /// </summary>
            public AxisSwitchPositionRegionEnum Value
            {
                get 
                {
                    return (AxisSwitchPositionRegionEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw number behind Value.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class BusProtocolsT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Bus protocols run from 0 for DIO to 10 for MT, plus an Invalid entry numbered 255.
            /// </summary>
            public BusProtocolsT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                // Invalid is added first, ahead of the run starting at 0, so the order of the Add
                // calls differs from numeric order.
                paraEnumLocal.Add("Enum_BusProtocols_Invalid", 255); 
                paraEnumLocal.Add("Enum_BusProtocols_DIO", 0);
                paraEnumLocal.Add("Enum_BusProtocols_TORNETOR", 1);
                paraEnumLocal.Add("Enum_BusProtocols_SVE", 2);
                paraEnumLocal.Add("Enum_BusProtocols_Web", 3);
                paraEnumLocal.Add("Enum_BusProtocols_CO", 4);
                paraEnumLocal.Add("Enum_BusProtocols_PB", 5);
                paraEnumLocal.Add("Enum_BusProtocols_PN", 6);
                paraEnumLocal.Add("Enum_BusProtocols_EC", 7);
                paraEnumLocal.Add("Enum_BusProtocols_EP", 8);
                paraEnumLocal.Add("Enum_BusProtocols_LK", 9);
                paraEnumLocal.Add("Enum_BusProtocols_MT", 10);
              
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor passing through to the base.
            /// </summary>
            public BusProtocolsT(BusProtocolsT source)
                : base(source)
            {
            }

            /// <summary>
            /// Forwards beginInit and excludeExpressions.
            /// </summary>
            protected BusProtocolsT(BusProtocolsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts to BusProtocolsEnum. A stored 255 reads as the member numbered 255.
            /// </summary>
            public BusProtocolsEnum Value
            {
                get 
                {
                    return (BusProtocolsEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw number behind Value.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class FlyingMeasureModeT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Three modes numbered 0 to 2: Deactivated, AfterReadOut and Immediately. No starting
            /// value is set.
            /// </summary>
            public FlyingMeasureModeT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                paraEnumLocal.Add("Enum_FlyingMeasureMode_Deactivated", 0);
                paraEnumLocal.Add("Enum_FlyingMeasureMode_AfterReadOut", 1);
                paraEnumLocal.Add("Enum_FlyingMeasureMode_Immediately", 2);
              
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor; no fields of its own.
            /// </summary>
            public FlyingMeasureModeT(FlyingMeasureModeT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy path with both flags forwarded.
            /// </summary>
            protected FlyingMeasureModeT(FlyingMeasureModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Typed view as FlyingMeasureModeEnum.
            /// </summary>
            public FlyingMeasureModeEnum Value
            {
                get 
                {
                    return (FlyingMeasureModeEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Same number, without the cast.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        /// <summary>
        /// This class is required to support the member variable in addition to the class CMMOSTVarsT. It is used to create presentation descriptions in code.
        /// </summary>
        public class ErrorManagementSortingOptionsT : Zallevia.EditorSDK.Data.IntVar
        {
            /// <summary>
            /// Two sorting options: 0 for Index and 1 for Affiliation.
            /// </summary>
            public ErrorManagementSortingOptionsT(string name, EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
                
                Zallevia.Common.Parameter.ParaEnum paraEnumLocal = new Zallevia.Common.Parameter.ParaEnum(false);
                
                paraEnumLocal.Add("Enum_ErrorManagementSortingOptions_Index", 0);
                paraEnumLocal.Add("Enum_ErrorManagementSortingOptions_Affiliation", 1);
              
                this.EnumEntries = paraEnumLocal;
            }

            /// <summary>
            /// Copy constructor passing everything to the base.
            /// </summary>
            public ErrorManagementSortingOptionsT(ErrorManagementSortingOptionsT source)
                : base(source)
            {
            }

            /// <summary>
            /// Forwards the flags unchanged.
            /// </summary>
            protected ErrorManagementSortingOptionsT(ErrorManagementSortingOptionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Casts the stored 0 or 1 to ErrorManagementSortingOptionsEnum.
            /// </summary>
            public ErrorManagementSortingOptionsEnum Value
            {
                get 
                {
                    return (ErrorManagementSortingOptionsEnum)base.Value;
                }
                set {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Raw number behind Value.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        #endregion

        #region System Variable classes
        /// <summary>
        /// This class is the base class for all variable class, which are always used for a position type variable
        /// </summary>
        public class TypePositionT : Zallevia.EditorSDK.Data.DoubleVar
        {
            /// <summary>
            /// Double-valued base for the position variables below. Its constructor sets only
            /// DefaultSaveData and adds no list or validator, so any range rule comes from a
            /// derived DoInit.
            /// </summary>
            public TypePositionT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                :base(name)
            {
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor that adds nothing to the DoubleVar copy.
            /// </summary>
            public TypePositionT(TypePositionT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy path used by the derived position types. The flags go to DoubleVar
            /// unchanged.
            /// </summary>
            protected TypePositionT(TypePositionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// This class is the variable class, which are always used for a position type variable. 
        /// It has its value between the technical position limits.
        /// </summary>
        public class TypePositionTechnicalLimitedT : TypePositionT
        {
            /// <summary>
            /// Passes name and factory to TypePositionT, then sets DefaultSaveData again.
            /// </summary>
            public TypePositionTechnicalLimitedT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                :base(name, varFactory)
            {
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor; the validator is not copied here but is added in DoInit.
            /// </summary>
            public TypePositionTechnicalLimitedT(TypePositionTechnicalLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Forwards beginInit and excludeExpressions to TypePositionT.
            /// </summary>
            protected TypePositionTechnicalLimitedT(TypePositionTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Runs during initialisation with the calculator factory that the validator needs to
            /// evaluate its expressions.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base DoInit runs first, so whatever it sets up is in place before this type
                // appends its validator.
                base.DoInit(calcFactory);

                // The rule expression accepts a value only if it lies between the technical
                // minimum and maximum, both ends included. With a minimum of -10 and a maximum of
                // 100, a value of 50 passes, 100 passes, and 120 fails the second comparison. The
                // third argument joins a negated DeactivateValidator flag with
                // Configuration.Present.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }
        /// <summary>
        /// This class is the variable class, which are always used for a position type variable. 
        /// It has its value between the technical position limits.
        /// The parent of the parent of the parent is used here
        /// </summary>
        public class TypePositionRecordMessageLimitedT : TypePositionT
        {
            /// <summary>
            /// Same constructor pattern as TypePositionTechnicalLimitedT; the two types differ only
            /// in their DoInit.
            /// </summary>
            public TypePositionRecordMessageLimitedT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                :base(name, varFactory)
            {
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor with nothing added.
            /// </summary>
            public TypePositionRecordMessageLimitedT(TypePositionRecordMessageLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy path forwarding both flags.
            /// </summary>
            protected TypePositionRecordMessageLimitedT(TypePositionRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Base initialisation runs before the validator is appended, as in
            /// TypePositionTechnicalLimitedT.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base DoInit is called first; only the validator below is specific to this
                // type.
                base.DoInit(calcFactory);

                // Same range rule as the technically limited type. With limits of 0 and 200, a
                // value of 250 fails it. The third argument adds a third term, the Visible
                // property reached by going up three parent levels from this variable.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.parent.Visible}", true, calcFactory));
            }
        }
        /// <summary>
        /// This class is the variable class, which are always used for a position type variable. 
        /// It has its value between the axis zero point limits.
        /// </summary>
        public partial class TypePositionAxisZeroPointLimitedT : TypePositionT
        {
            /// <summary>
            /// Passes name and factory to TypePositionT and sets DefaultSaveData. Within the class
            /// as written here it has no DoInit override, so it attaches no validator of its own.
            /// </summary>
            public TypePositionAxisZeroPointLimitedT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                :base(name, varFactory)
            {
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor passing through to TypePositionT.
            /// </summary>
            public TypePositionAxisZeroPointLimitedT(TypePositionAxisZeroPointLimitedT source)
                : base(source)
            {
            }
        }
        #endregion
    }
}
