/*
 * Defines, inside the partial EXCMVarsT, a set of nested editor variable types. Most turn a named
 * enumeration into a typed integer variable; the rest are a double-valued position type and a
 * subtype limited to a range. Each enum-backed type derives from IntVar, so the stored value is an
 * int. Its naming constructor sets DefaultSaveData, builds a ParaEnum that pairs a text key with
 * each enum member's integer, attaches it as EnumEntries and, for a few types, seeds a starting
 * value. A hidden Value property casts the stored int to and from the enum, and IntValue exposes
 * the raw int. TypeWorkspaceXLimitedT adds a range validator in DoInit, after base initialization.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Parameter;
using Zallevia.Common.Parameter.Exceptions;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Configuration;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : DrivesVarsT,
        IEXCMVarsT
    {
        public partial class RecordTypesT : IntVar
        {
            /// <summary>
            /// Hides IntVar.Value with an enum-typed view of the same stored int. It uses new
            /// rather than override, so code that holds the object through an IntVar reference
            /// still reads and writes the plain int.
            /// </summary>
            public new RecordTypesEnum Value 
            {
                // The cast is unchecked. A stored integer that matches no RecordTypesEnum member
                // still comes back, as an unnamed enum value, rather than throwing.
                get { return (RecordTypesEnum)base.Value; }
                // Stores the enum member's underlying integer in the base variable.
                set { base.Value = (int)value; }
            }
            /// <summary>
            /// Gives raw integer access to the same stored value, without the enum conversion. It
            /// accepts any int, including numbers that match no enum member.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable whose entry list holds the two RotativeMeasurementsEnum members,
        /// Revolutions and Degree. It is one of the few types here that seeds a starting value in
        /// its constructor.
        /// </summary>
        public class RotativeMeasurementsT : IntVar
        {
            /// <summary>
            /// Naming constructor for a fresh variable. Only the name goes to IntVar; the flag, the
            /// entry list and the starting value are all set in this body.
            /// </summary>
            public RotativeMeasurementsT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Set in the naming constructor only. The copy constructors below add nothing of
                // their own and leave everything to IntVar's copy constructors.
                this.DefaultSaveData = true;
                // Builds the entry list. Each Add pairs a text key with the integer behind an enum
                // member, and the variable stores that integer, not the key.
                ParaEnum rotativeMeasurementsEnumEntries = new ParaEnum(false);
                rotativeMeasurementsEnumEntries.Add("Enum_RotativeMeasurements_Revolutions", (int)RotativeMeasurementsEnum.Revolutions);
                rotativeMeasurementsEnumEntries.Add("Enum_RotativeMeasurements_Degree", (int)RotativeMeasurementsEnum.Degree);
                // Assigned only after every Add, so the variable receives the complete list in one
                // assignment.
                this.EnumEntries = rotativeMeasurementsEnumEntries;
                // Seeds the starting value from a text literal through SetValue, not through the
                // typed Value property. It runs after EnumEntries is assigned, so the entry list
                // is already attached when the value is set. The literal is a bare number, so it
                // stays tied to the enum's numeric values rather than to a member name.
                this.SetValue("2");
            }
            
            /// <summary>
            /// Copy constructor. All copying is left to IntVar's copy constructor, and this body
            /// adds nothing.
            /// </summary>
            public RotativeMeasurementsT(RotativeMeasurementsT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy form, reachable only from this class and derived ones. It forwards
            /// beginInit and excludeExpressions unchanged to IntVar.
            /// </summary>
            protected RotativeMeasurementsT(RotativeMeasurementsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Enum-typed view of the stored int. Because it hides the base member rather than
            /// overriding it, the declared type of the reference decides which Value is used.
            /// </summary>
            public new RotativeMeasurementsEnum Value
            {
                // Unchecked cast: an integer set through IntValue that matches no member still
                // comes back here as an unnamed enum value.
                get { return (RotativeMeasurementsEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            /// <summary>
            /// Raw int access that bypasses the enum type.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with six SetSequenceConditionsEnum entries. It sets no starting value,
        /// so a new instance keeps whatever starting value IntVar gives it.
        /// </summary>
        public class SetSequenceConditionsT : IntVar
        {
            public SetSequenceConditionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                // Keys follow the Enum_SetSequenceConditions_<Member> pattern. The key text and
                // the enum member are separate, so renaming one does not rename the other.
                ParaEnum setSeq = new ParaEnum(false);
                setSeq.Add("Enum_SetSequenceConditions_Inactive", (int)SetSequenceConditionsEnum.Inactive);
                setSeq.Add("Enum_SetSequenceConditions_MCActive", (int)SetSequenceConditionsEnum.MCActive);
                setSeq.Add("Enum_SetSequenceConditions_PositionComparatorActive", (int)SetSequenceConditionsEnum.PositionComparatorActive);
                setSeq.Add("Enum_SetSequenceConditions_VelocityComparatorActive", (int)SetSequenceConditionsEnum.VelocityComparatorActive);
                setSeq.Add("Enum_SetSequenceConditions_ForceComparatorActive", (int)SetSequenceConditionsEnum.ForceComparatorActive);
                setSeq.Add("Enum_SetSequenceConditions_TimeComparatorActive", (int)SetSequenceConditionsEnum.TimeComparatorActive);
                // The list is attached last; this constructor makes no SetValue call afterwards.
                this.EnumEntries = setSeq;
            }
            /// <summary>
            /// Copy constructor that leaves all copying to IntVar.
            /// </summary>
            public SetSequenceConditionsT(SetSequenceConditionsT source)
                : base(source)
            {
            }

            protected SetSequenceConditionsT(SetSequenceConditionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Casts between the stored int and SetSequenceConditionsEnum in both directions, with
            /// no range check on either side.
            /// </summary>
            public new SetSequenceConditionsEnum Value
            {
                get { return (SetSequenceConditionsEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            /// <summary>
            /// Direct int access to the same value, for callers that do not use the enum type.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with seven TeachTargetEnum entries. It seeds a starting value in its
        /// constructor.
        /// </summary>
        public class TeachTargetT : IntVar
        {
            public TeachTargetT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                // The keys follow the Enum_TeachTarget_<Member> pattern; each is paired with the
                // integer of the member of the same name.
                ParaEnum teachTargetEnumEntries = new ParaEnum(false);
                teachTargetEnumEntries.Add("Enum_TeachTarget_SelectedRecordTarget", (int)TeachTargetEnum.SelectedRecordTarget);
                teachTargetEnumEntries.Add("Enum_TeachTarget_AxisZeroPoint", (int)TeachTargetEnum.AxisZeroPoint);
                teachTargetEnumEntries.Add("Enum_TeachTarget_ProjectZeroPoint", (int)TeachTargetEnum.ProjectZeroPoint);
                teachTargetEnumEntries.Add("Enum_TeachTarget_SoftwareLimitPositive", (int)TeachTargetEnum.SoftwareLimitPositive);
                teachTargetEnumEntries.Add("Enum_TeachTarget_SoftwareLimitNegative", (int)TeachTargetEnum.SoftwareLimitNegative);
                teachTargetEnumEntries.Add("Enum_TeachTarget_SelectedRecordComparatorPositionMaximum", (int)TeachTargetEnum.SelectedRecordComparatorPositionMaximum);
                teachTargetEnumEntries.Add("Enum_TeachTarget_SelectedRecordComparatorPositionMinimum", (int)TeachTargetEnum.SelectedRecordComparatorPositionMinimum);
                this.EnumEntries = teachTargetEnumEntries;
                // The starting text is written in hexadecimal notation, unlike the decimal literal
                // in RotativeMeasurementsT. In both cases the string is handed to SetValue as it
                // stands, after EnumEntries is attached.
                this.SetValue("0x01");
            }
            
            /// <summary>
            /// Copy constructor; IntVar does all the copying.
            /// </summary>
            public TeachTargetT(TeachTargetT source)
                : base(source)
            {
            }

            protected TeachTargetT(TeachTargetT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Enum-typed view of the stored int. An out-of-list integer is returned as an unnamed
            /// TeachTargetEnum value, not rejected.
            /// </summary>
            public new TeachTargetEnum Value
            {
                get { return (TeachTargetEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            /// <summary>
            /// Raw int access to the same stored value.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with two TraceCurveModesEnum entries, Overwrite and Add. It has no
        /// starting value of its own.
        /// </summary>
        public class TraceCurveModesT : IntVar
        {
            public TraceCurveModesT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                // The local ParaEnum is created per instance, so each variable gets its own entry
                // list object.
                ParaEnum enumParams = new ParaEnum(false);
                enumParams.Add("Enum_TraceCurveModes_Overwrite", (int)TraceCurveModesEnum.Overwrite);
                enumParams.Add("Enum_TraceCurveModes_Add", (int)TraceCurveModesEnum.Add);
                this.EnumEntries = enumParams;
            }
            
            /// <summary>
            /// Copy constructor; all copying happens in IntVar.
            /// </summary>
            public TraceCurveModesT(TraceCurveModesT source)
                : base(source)
            {
            }

            protected TraceCurveModesT(TraceCurveModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Hides IntVar.Value with a TraceCurveModesEnum view. Writes go through the enum's
            /// integer.
            /// </summary>
            public new TraceCurveModesEnum Value
            {
                get { return (TraceCurveModesEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with two TraceDataTypesEnum entries, Numeric and Digital. No starting
        /// value is set here.
        /// </summary>
        public class TraceDataTypesT : IntVar
        {
            public TraceDataTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumParams = new ParaEnum(false);
                enumParams.Add("Enum_TraceDataTypes_Numeric", (int)TraceDataTypesEnum.Numeric);
                enumParams.Add("Enum_TraceDataTypes_Digital", (int)TraceDataTypesEnum.Digital);
                this.EnumEntries = enumParams;
            }

            /// <summary>
            /// Copy constructor that only delegates to IntVar.
            /// </summary>
            public TraceDataTypesT(TraceDataTypesT source)
                : base(source)
            {
            }

            protected TraceDataTypesT(TraceDataTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Typed access. The getter casts without checking, so any stored integer yields a
            /// TraceDataTypesEnum value.
            /// </summary>
            public new TraceDataTypesEnum Value
            {
                get { return (TraceDataTypesEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with two TraceTriggerModesEnum entries, Normal and Single. No starting
        /// value is set.
        /// </summary>
        public class TraceTriggerModesT : IntVar
        {
            public TraceTriggerModesT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumParams = new ParaEnum(false);
                enumParams.Add("Enum_TraceTriggerModes_Normal", (int)TraceTriggerModesEnum.Normal);
                enumParams.Add("Enum_TraceTriggerModes_Single", (int)TraceTriggerModesEnum.Single);
                this.EnumEntries = enumParams;
            }
            
            /// <summary>
            /// Copy constructor; nothing beyond IntVar's copy runs.
            /// </summary>
            public TraceTriggerModesT(TraceTriggerModesT source)
                : base(source)
            {
            }

            protected TraceTriggerModesT(TraceTriggerModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Enum-typed view of the stored int, hiding the base member rather than overriding it.
            /// </summary>
            public new TraceTriggerModesEnum Value
            {
                get { return (TraceTriggerModesEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            /// <summary>
            /// Raw int access; it accepts numbers outside the two listed entries.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with eighteen TraceDigitalDataEnum entries, from Inactive through
        /// EncoderIndexPulse. It sets no starting value.
        /// </summary>
        public class TraceDigitalDataT : IntVar
        {
            public TraceDigitalDataT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                // Each of the eighteen Add calls pairs an Enum_TraceDigitalData_<Member> key with
                // that member's integer. Adding a new enum member needs a matching Add here, or
                // the member has no entry in the list.
                ParaEnum enumParams = new ParaEnum(false);
                enumParams.Add("Enum_TraceDigitalData_Inactive", (int)TraceDigitalDataEnum.Inactive);
                enumParams.Add("Enum_TraceDigitalData_PowerStageActive", (int)TraceDigitalDataEnum.PowerStageActive);
                enumParams.Add("Enum_TraceDigitalData_ControllerEnable", (int)TraceDigitalDataEnum.ControllerEnable);
                enumParams.Add("Enum_TraceDigitalData_GeneralError", (int)TraceDigitalDataEnum.GeneralError);
                enumParams.Add("Enum_TraceDigitalData_GeneralWarning", (int)TraceDigitalDataEnum.GeneralWarning);
                enumParams.Add("Enum_TraceDigitalData_PositionComparatorActive", (int)TraceDigitalDataEnum.PositionComparatorActive);
                enumParams.Add("Enum_TraceDigitalData_VelocityComparatorActive", (int)TraceDigitalDataEnum.VelocityComparatorActive);
                enumParams.Add("Enum_TraceDigitalData_ForceComparatorActive", (int)TraceDigitalDataEnum.ForceComparatorActive);
                enumParams.Add("Enum_TraceDigitalData_TimeComparatorActive", (int)TraceDigitalDataEnum.TimeComparatorActive);
                enumParams.Add("Enum_TraceDigitalData_MotionComplete", (int)TraceDigitalDataEnum.MotionComplete);
                enumParams.Add("Enum_TraceDigitalData_ForceLimitReached", (int)TraceDigitalDataEnum.ForceLimitReached);
                enumParams.Add("Enum_TraceDigitalData_StrokeLimitReached", (int)TraceDigitalDataEnum.StrokeLimitReached);
                enumParams.Add("Enum_TraceDigitalData_VelocityLimitReached", (int)TraceDigitalDataEnum.VelocityLimitReached);
                enumParams.Add("Enum_TraceDigitalData_QuickStop", (int)TraceDigitalDataEnum.QuickStop);
                enumParams.Add("Enum_TraceDigitalData_LimitSwitchNegative", (int)TraceDigitalDataEnum.LimitSwitchNegative);
                enumParams.Add("Enum_TraceDigitalData_LimitSwitchPositive", (int)TraceDigitalDataEnum.LimitSwitchPositive);
                enumParams.Add("Enum_TraceDigitalData_HomingSwitch", (int)TraceDigitalDataEnum.HomingSwitch);
                enumParams.Add("Enum_TraceDigitalData_EncoderIndexPulse", (int)TraceDigitalDataEnum.EncoderIndexPulse);
                // Attached only after all eighteen entries are added.
                this.EnumEntries = enumParams;
            }

            /// <summary>
            /// Copy constructor delegating entirely to IntVar.
            /// </summary>
            public TraceDigitalDataT(TraceDigitalDataT source)
                : base(source)
            {
            }

            protected TraceDigitalDataT(TraceDigitalDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Casts the stored int to TraceDigitalDataEnum without checking it against the
            /// eighteen entries.
            /// </summary>
            public new TraceDigitalDataEnum Value
            {
                get { return (TraceDigitalDataEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with two TraceDisplayModesEnum entries, NewPage and CurrentPage. It is
        /// separate from TraceDisplayModeT further down, which wraps a different enum with three
        /// entries.
        /// </summary>
        public class TraceDisplayModesT : IntVar
        {
            public TraceDisplayModesT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumParams = new ParaEnum(false);
                // Keys here carry the Enum_TraceDisplayModes_ prefix; TraceDisplayModeT uses bare
                // member names instead.
                enumParams.Add("Enum_TraceDisplayModes_NewPage", (int)TraceDisplayModesEnum.NewPage);
                enumParams.Add("Enum_TraceDisplayModes_CurrentPage", (int)TraceDisplayModesEnum.CurrentPage);
                this.EnumEntries = enumParams;
            }

            /// <summary>
            /// Copy constructor; IntVar does the copying.
            /// </summary>
            public TraceDisplayModesT(TraceDisplayModesT source)
                : base(source)
            {
            }

            protected TraceDisplayModesT(TraceDisplayModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Typed view over TraceDisplayModesEnum. A TraceDisplayModeEnum value cannot be
            /// assigned here without a cast, and such a cast would go by number, not by name.
            /// </summary>
            public new TraceDisplayModesEnum Value
            {
                get { return (TraceDisplayModesEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with thirty-four TraceNumericDataEnum entries. It starts with Inactive,
        /// and most of the rest come in M1/M2 or X/Y pairs. No starting value is set.
        /// </summary>
        public class TraceNumericDataT : IntVar
        {
            public TraceNumericDataT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                // Every Add pairs an Enum_TraceNumericData_<Member> key with that member's
                // integer. A member left out here has no entry in the list, even though the Value
                // setter still accepts it.
                ParaEnum enumParams = new ParaEnum(false);
                enumParams.Add("Enum_TraceNumericData_Inactive", (int)TraceNumericDataEnum.Inactive);
                enumParams.Add("Enum_TraceNumericData_PositionActualM1", (int)TraceNumericDataEnum.PositionActualM1);
                enumParams.Add("Enum_TraceNumericData_PositionActualM2", (int)TraceNumericDataEnum.PositionActualM2);
                enumParams.Add("Enum_TraceNumericData_PositionSetpointM1", (int)TraceNumericDataEnum.PositionSetpointM1);
                enumParams.Add("Enum_TraceNumericData_PositionSetpointM2", (int)TraceNumericDataEnum.PositionSetpointM2);
                enumParams.Add("Enum_TraceNumericData_FollowingErrorM1", (int)TraceNumericDataEnum.FollowingErrorM1);
                enumParams.Add("Enum_TraceNumericData_FollowingErrorM2", (int)TraceNumericDataEnum.FollowingErrorM2);
                enumParams.Add("Enum_TraceNumericData_PositionActualX", (int)TraceNumericDataEnum.PositionActualX);
                enumParams.Add("Enum_TraceNumericData_PositionActualY", (int)TraceNumericDataEnum.PositionActualY);
                enumParams.Add("Enum_TraceNumericData_PositionSetpointX", (int)TraceNumericDataEnum.PositionSetpointX);
                enumParams.Add("Enum_TraceNumericData_PositionSetpointY", (int)TraceNumericDataEnum.PositionSetpointY);
                enumParams.Add("Enum_TraceNumericData_VelocityActualM1", (int)TraceNumericDataEnum.VelocityActualM1);
                enumParams.Add("Enum_TraceNumericData_VelocityActualM2", (int)TraceNumericDataEnum.VelocityActualM2);
                enumParams.Add("Enum_TraceNumericData_VelocitySetpointM1", (int)TraceNumericDataEnum.VelocitySetpointM1);
                enumParams.Add("Enum_TraceNumericData_VelocitySetpointM2", (int)TraceNumericDataEnum.VelocitySetpointM2);
                enumParams.Add("Enum_TraceNumericData_DeviationVelocityM1", (int)TraceNumericDataEnum.DeviationVelocityM1);
                enumParams.Add("Enum_TraceNumericData_DeviationVelocityM2", (int)TraceNumericDataEnum.DeviationVelocityM2);
                enumParams.Add("Enum_TraceNumericData_VelocitySetpointTrajectoryGeneratorM1", (int)TraceNumericDataEnum.VelocitySetpointTrajectoryGeneratorM1);
                enumParams.Add("Enum_TraceNumericData_VelocitySetpointTrajectoryGeneratorM2", (int)TraceNumericDataEnum.VelocitySetpointTrajectoryGeneratorM2);
                enumParams.Add("Enum_TraceNumericData_AccelerationSetpointM1", (int)TraceNumericDataEnum.AccelerationSetpointM1);
                enumParams.Add("Enum_TraceNumericData_AccelerationSetpointM2", (int)TraceNumericDataEnum.AccelerationSetpointM2);
                enumParams.Add("Enum_TraceNumericData_MotorCurrentActualM1", (int)TraceNumericDataEnum.MotorCurrentActualM1);
                enumParams.Add("Enum_TraceNumericData_MotorCurrentActualM2", (int)TraceNumericDataEnum.MotorCurrentActualM2);
                enumParams.Add("Enum_TraceNumericData_MotorCurrentSetpointM1", (int)TraceNumericDataEnum.MotorCurrentSetpointM1);
                enumParams.Add("Enum_TraceNumericData_MotorCurrentSetpointM2", (int)TraceNumericDataEnum.MotorCurrentSetpointM2);
                enumParams.Add("Enum_TraceNumericData_DeviationMotorCurrentM1", (int)TraceNumericDataEnum.DeviationMotorCurrentM1);
                enumParams.Add("Enum_TraceNumericData_DeviationMotorCurrentM2", (int)TraceNumericDataEnum.DeviationMotorCurrentM2);
                enumParams.Add("Enum_TraceNumericData_PowerStageTemperature", (int)TraceNumericDataEnum.PowerStageTemperature);
                enumParams.Add("Enum_TraceNumericData_RecordNumberActual", (int)TraceNumericDataEnum.RecordNumberActual);
                enumParams.Add("Enum_TraceNumericData_RecordNumberSetpoint", (int)TraceNumericDataEnum.RecordNumberSetpoint);
                enumParams.Add("Enum_TraceNumericData_ErrorActual", (int)TraceNumericDataEnum.ErrorActual);
                enumParams.Add("Enum_TraceNumericData_WarningActual", (int)TraceNumericDataEnum.WarningActual);
                enumParams.Add("Enum_TraceNumericData_I2TLevel", (int)TraceNumericDataEnum.I2TLevel);
                enumParams.Add("Enum_TraceNumericData_OperationMode", (int)TraceNumericDataEnum.OperationMode);
                // Attached only after all thirty-four entries are added.
                this.EnumEntries = enumParams;
            }
            
            /// <summary>
            /// Copy constructor that delegates to IntVar.
            /// </summary>
            public TraceNumericDataT(TraceNumericDataT source)
                : base(source)
            {
            }

            protected TraceNumericDataT(TraceNumericDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Unchecked cast between the stored int and TraceNumericDataEnum.
            /// </summary>
            public new TraceNumericDataEnum Value
            {
                get { return (TraceNumericDataEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with three TraceTriggerEdgesEnum entries: Rising, Trailing and Both. No
        /// starting value is set.
        /// </summary>
        public class TraceTriggerEdgesT : IntVar
        {
            public TraceTriggerEdgesT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumParams = new ParaEnum(false);
                enumParams.Add("Enum_TraceTriggerEdges_Rising", (int)TraceTriggerEdgesEnum.Rising);
                enumParams.Add("Enum_TraceTriggerEdges_Trailing", (int)TraceTriggerEdgesEnum.Trailing);
                enumParams.Add("Enum_TraceTriggerEdges_Both", (int)TraceTriggerEdgesEnum.Both);
                this.EnumEntries = enumParams;
            }
            
            /// <summary>
            /// Copy constructor; all copying is done by IntVar.
            /// </summary>
            public TraceTriggerEdgesT(TraceTriggerEdgesT source)
                : base(source)
            {
            }

            protected TraceTriggerEdgesT(TraceTriggerEdgesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Enum-typed view of the stored int. The getter returns out-of-list numbers as unnamed
            /// enum values.
            /// </summary>
            public new TraceTriggerEdgesEnum Value
            {
                get { return (TraceTriggerEdgesEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with six MotionModeEnum entries. No starting value is set.
        /// </summary>
        public class MotionModeT : IntVar
        {
            public MotionModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum typeMoModEnumEntries = new ParaEnum(false);
                // Unlike most types in this file, the keys are the bare member names, with no
                // Enum_ prefix.
                typeMoModEnumEntries.Add("None", (int)MotionModeEnum.None);
                typeMoModEnumEntries.Add("Homing", (int)MotionModeEnum.Homing);
                typeMoModEnumEntries.Add("Positioning", (int)MotionModeEnum.Positioning);
                typeMoModEnumEntries.Add("DemoSequence", (int)MotionModeEnum.DemoSequence);
                typeMoModEnumEntries.Add("Jogging", (int)MotionModeEnum.Jogging);
                typeMoModEnumEntries.Add("MovingManual", (int)MotionModeEnum.MovingManual);
                this.EnumEntries = typeMoModEnumEntries;
            }
            
            /// <summary>
            /// Copy constructor delegating to IntVar.
            /// </summary>
            public MotionModeT(MotionModeT source)
                : base(source)
            {
            }

            protected MotionModeT(MotionModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// MotionModeEnum view of the stored int. Homing here and Homing in ModeOfOperationT
            /// belong to different enums, so converting between them by cast goes by number, not
            /// name.
            /// </summary>
            public new MotionModeEnum Value
            {
                get { return (MotionModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with nine ModeOfOperationEnum entries, including four jogging
        /// directions for X and Y. No starting value is set.
        /// </summary>
        public class ModeOfOperationT : IntVar
        {
            public ModeOfOperationT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum typeMoOpEnumEntries = new ParaEnum(false);
                // Keys are bare member names, as in MotionModeT.
                typeMoOpEnumEntries.Add("None", (int)ModeOfOperationEnum.None);
                typeMoOpEnumEntries.Add("Position", (int)ModeOfOperationEnum.Position);
                typeMoOpEnumEntries.Add("Velocity", (int)ModeOfOperationEnum.Velocity);
                typeMoOpEnumEntries.Add("Torque", (int)ModeOfOperationEnum.Torque);
                typeMoOpEnumEntries.Add("Homing", (int)ModeOfOperationEnum.Homing);
                typeMoOpEnumEntries.Add("JoggingPositiveX", (int)ModeOfOperationEnum.JoggingPositiveX);
                typeMoOpEnumEntries.Add("JoggingNegativeX", (int)ModeOfOperationEnum.JoggingNegativeX);
                typeMoOpEnumEntries.Add("JoggingPositiveY", (int)ModeOfOperationEnum.JoggingPositiveY);
                typeMoOpEnumEntries.Add("JoggingNegativeY", (int)ModeOfOperationEnum.JoggingNegativeY);
                this.EnumEntries = typeMoOpEnumEntries;
            }
            
            /// <summary>
            /// Copy constructor; IntVar copies everything.
            /// </summary>
            public ModeOfOperationT(ModeOfOperationT source)
                : base(source)
            {
            }

            protected ModeOfOperationT(ModeOfOperationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Casts the stored int to ModeOfOperationEnum without a range check.
            /// </summary>
            public new ModeOfOperationEnum Value
            {
                get { return (ModeOfOperationEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            /// <summary>
            /// Raw int access to the same stored value.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with three NetworkIpModeEnum entries whose starting value is
        /// ConstantIp.
        /// </summary>
        public class NetworkIpModeT : IntVar
        {
            public NetworkIpModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum ipAdrModeEnumEntries = new ParaEnum(false);
                // Keys use the ParameterPage_NetworkSettings_ prefix instead of
                // Enum_NetworkIpMode_, so they do not follow the naming pattern of most other
                // types here.
                ipAdrModeEnumEntries.Add("ParameterPage_NetworkSettings_DhcpServer", (int)NetworkIpModeEnum.DhcpServer);
                ipAdrModeEnumEntries.Add("ParameterPage_NetworkSettings_DhcpClient", (int)NetworkIpModeEnum.DhcpClient);
                ipAdrModeEnumEntries.Add("ParameterPage_NetworkSettings_ConstantIp", (int)NetworkIpModeEnum.ConstantIp);
                this.EnumEntries = ipAdrModeEnumEntries;
                // Unlike the literal defaults in RotativeMeasurementsT and TeachTargetT, this
                // default is derived from the enum member. It follows ConstantIp if that member's
                // number changes, and ToString turns the integer into the decimal text that
                // SetValue receives.
                this.SetValue(((int)NetworkIpModeEnum.ConstantIp).ToString());
            }
            
            /// <summary>
            /// Copy constructor delegating to IntVar.
            /// </summary>
            public NetworkIpModeT(NetworkIpModeT source)
                : base(source)
            {
            }

            protected NetworkIpModeT(NetworkIpModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// NetworkIpModeEnum view of the stored int, hiding the base Value rather than
            /// overriding it.
            /// </summary>
            public new NetworkIpModeEnum Value
            {
                get { return (NetworkIpModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with ten TraceStatesEnum entries, from Init to Error. It starts at
        /// Idle.
        /// </summary>
        public class TraceStatesT : IntVar
        {
            public TraceStatesT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumParams = new ParaEnum(false);
                // Keys are bare state names, like MotionModeT and ModeOfOperationT.
                enumParams.Add("Init", (int)TraceStatesEnum.Init);
                enumParams.Add("Idle", (int)TraceStatesEnum.Idle);
                enumParams.Add("Start", (int)TraceStatesEnum.Start);
                enumParams.Add("Pretrigger", (int)TraceStatesEnum.Pretrigger);
                enumParams.Add("Running", (int)TraceStatesEnum.Running);
                enumParams.Add("WriteData", (int)TraceStatesEnum.WriteData);
                enumParams.Add("Finish", (int)TraceStatesEnum.Finish);
                enumParams.Add("GetData", (int)TraceStatesEnum.GetData);
                enumParams.Add("ResetMemory", (int)TraceStatesEnum.ResetMemory);
                enumParams.Add("Error", (int)TraceStatesEnum.Error);
                this.EnumEntries = enumParams;
                // Runs after the entry list is attached. The default is derived from
                // TraceStatesEnum.Idle, so it follows that member's number rather than a literal.
                this.SetValue(((int)TraceStatesEnum.Idle).ToString());
            }
            
            /// <summary>
            /// Copy constructor; all copying is left to IntVar.
            /// </summary>
            public TraceStatesT(TraceStatesT source)
                : base(source)
            {
            }

            protected TraceStatesT(TraceStatesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Casts the stored int to TraceStatesEnum. An integer outside the ten entries is
            /// returned unchanged as an unnamed value.
            /// </summary>
            public new TraceStatesEnum Value
            {
                get { return (TraceStatesEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with three TraceDisplayModeEnum entries: NewPage, SameViewReplace and
        /// SameViewOverlay. It is separate from TraceDisplayModesT above, and no starting value is
        /// set.
        /// </summary>
        public class TraceDisplayModeT : IntVar
        {
            public TraceDisplayModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumParams = new ParaEnum(false);
                // Keys are bare member names, while TraceDisplayModesT uses prefixed keys.
                enumParams.Add("NewPage", (int)TraceDisplayModeEnum.NewPage);
                enumParams.Add("SameViewReplace", (int)TraceDisplayModeEnum.SameViewReplace);
                enumParams.Add("SameViewOverlay", (int)TraceDisplayModeEnum.SameViewOverlay);
                this.EnumEntries = enumParams;
            }
            
            /// <summary>
            /// Copy constructor delegating to IntVar.
            /// </summary>
            public TraceDisplayModeT(TraceDisplayModeT source)
                : base(source)
            {
            }

            protected TraceDisplayModeT(TraceDisplayModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// TraceDisplayModeEnum view; the two NewPage members of the two trace display enums
            /// are not interchangeable without a cast.
            /// </summary>
            public new TraceDisplayModeEnum Value
            {
                get { return (TraceDisplayModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with three AxisSwitchPositionRegionEnum entries: Invalid, Critical and
        /// Valid. No starting value is set.
        /// </summary>
        public class AxisSwitchPositionRegionT : IntVar
        {
            public AxisSwitchPositionRegionT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum axisSwitchPositionRegionEnumEntries = new ParaEnum(false);
                // Keys are the type name joined to the member name, with no Enum_ prefix and no
                // separating underscore.
                axisSwitchPositionRegionEnumEntries.Add("AxisSwitchPositionRegionInvalid", (int)AxisSwitchPositionRegionEnum.Invalid);
                axisSwitchPositionRegionEnumEntries.Add("AxisSwitchPositionRegionCritical", (int)AxisSwitchPositionRegionEnum.Critical);
                axisSwitchPositionRegionEnumEntries.Add("AxisSwitchPositionRegionValid", (int)AxisSwitchPositionRegionEnum.Valid);
                this.EnumEntries = axisSwitchPositionRegionEnumEntries;
            }
            
            /// <summary>
            /// Copy constructor; IntVar does the copying.
            /// </summary>
            public AxisSwitchPositionRegionT(AxisSwitchPositionRegionT source)
                : base(source)
            {
            }

            protected AxisSwitchPositionRegionT(AxisSwitchPositionRegionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Unchecked cast between the stored int and AxisSwitchPositionRegionEnum.
            /// </summary>
            public new AxisSwitchPositionRegionEnum Value
            {
                get { return (AxisSwitchPositionRegionEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with eleven BusProtocolsEnum entries. No starting value is set.
        /// </summary>
        public class BusProtocolsT : IntVar
        {
            public BusProtocolsT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumParams = new ParaEnum(false);
                // Most keys here use short suffixes that differ from the member names; for
                // example, Enum_BusProtocols_PN is paired with PROFINET. Searching for a member
                // name therefore does not find its key.
                enumParams.Add("Enum_BusProtocols_Invalid", (int)BusProtocolsEnum.Invalid);
                enumParams.Add("Enum_BusProtocols_DIO", (int)BusProtocolsEnum.Digital_IO);
                // The key Enum_BusProtocols_TORNETOR is paired with the FHPP member. The pairing
                // comes from this Add call, not from matching names.
                enumParams.Add("Enum_BusProtocols_TORNETOR", (int)BusProtocolsEnum.FHPP);
                enumParams.Add("Enum_BusProtocols_SVE", (int)BusProtocolsEnum.StackValues_Ethernet);
                enumParams.Add("Enum_BusProtocols_Web", (int)BusProtocolsEnum.Web);
                enumParams.Add("Enum_BusProtocols_CO", (int)BusProtocolsEnum.CAN_open);
                enumParams.Add("Enum_BusProtocols_PB", (int)BusProtocolsEnum.PROFIBUS);
                enumParams.Add("Enum_BusProtocols_PN", (int)BusProtocolsEnum.PROFINET);
                enumParams.Add("Enum_BusProtocols_EC", (int)BusProtocolsEnum.EtherCAT);
                enumParams.Add("Enum_BusProtocols_EP", (int)BusProtocolsEnum.EtherNet_IP);
                enumParams.Add("Enum_BusProtocols_LK", (int)BusProtocolsEnum.LinK);
                // Attached after all eleven entries are added.
                this.EnumEntries = enumParams;
            }

            /// <summary>
            /// Copy constructor delegating to IntVar.
            /// </summary>
            public BusProtocolsT(BusProtocolsT source)
                : base(source)
            {
            }

            protected BusProtocolsT(BusProtocolsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Casts the stored int to BusProtocolsEnum; integers not in the eleven entries are not
            /// rejected.
            /// </summary>
            public new BusProtocolsEnum Value
            {
                get { return (BusProtocolsEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with three ControlInterfacesEnum entries: DigitalIO, CAN and Ethernet.
        /// No starting value is set.
        /// </summary>
        public class ControlInterfacesT : IntVar
        {
            public ControlInterfacesT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumParams = new ParaEnum(false);
                // Keys use the singular Enum_ControlInterface_ prefix, while the type and enum
                // names are plural.
                enumParams.Add("Enum_ControlInterface_DigitalIO", (int)ControlInterfacesEnum.DigitalIO);
                enumParams.Add("Enum_ControlInterface_CAN", (int)ControlInterfacesEnum.CAN);
                enumParams.Add("Enum_ControlInterface_Ethernet", (int)ControlInterfacesEnum.Ethernet);
                this.EnumEntries = enumParams;
            }

            /// <summary>
            /// Copy constructor; all copying happens in IntVar.
            /// </summary>
            public ControlInterfacesT(ControlInterfacesT source)
                : base(source)
            {
            }

            protected ControlInterfacesT(ControlInterfacesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// ControlInterfacesEnum view of the stored int, hiding IntVar.Value.
            /// </summary>
            public new ControlInterfacesEnum Value
            {
                get { return (ControlInterfacesEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Integer variable with three FlyingMeasureModeEnum entries: Deactivated, AfterReadOut and
        /// Immediately. No starting value is set.
        /// </summary>
        public class FlyingMeasureModeT : IntVar
        {
            public FlyingMeasureModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumParams = new ParaEnum(false);
                enumParams.Add("Enum_FlyingMeasureMode_Deactivated", (int)FlyingMeasureModeEnum.Deactivated);
                enumParams.Add("Enum_FlyingMeasureMode_AfterReadOut", (int)FlyingMeasureModeEnum.AfterReadOut);
                enumParams.Add("Enum_FlyingMeasureMode_Immediately", (int)FlyingMeasureModeEnum.Immediately);
                this.EnumEntries = enumParams;
            }
            /// <summary>
            /// Copy constructor delegating to IntVar.
            /// </summary>
            public FlyingMeasureModeT(FlyingMeasureModeT source)
                : base(source)
            {
            }

            protected FlyingMeasureModeT(FlyingMeasureModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Unchecked cast between the stored int and FlyingMeasureModeEnum.
            /// </summary>
            public new FlyingMeasureModeEnum Value
            {
                get { return (FlyingMeasureModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }
            /// <summary>
            /// Raw int access to the same stored value.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        /// <summary>
        /// Double-valued variable with no entry list, no starting value and no validator of its
        /// own. It is the base of TypeWorkspaceXLimitedT.
        /// </summary>
        public class TypePositionT : DoubleVar
        {
            /// <summary>
            /// Only the name reaches DoubleVar; this body just sets DefaultSaveData.
            /// </summary>
            public TypePositionT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
            }
            /// <summary>
            /// Copy constructor; DoubleVar does all the copying.
            /// </summary>
            public TypePositionT(TypePositionT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy form that forwards beginInit and excludeExpressions unchanged to
            /// DoubleVar. TypeWorkspaceXLimitedT's protected copy constructor goes through it.
            /// </summary>
            protected TypePositionT(TypePositionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Position variable restricted to the WorkspaceX range. The limit is not set in any
        /// constructor; it is added as a validator when DoInit runs.
        /// </summary>
        public class TypeWorkspaceXLimitedT : TypePositionT
        {
            /// <summary>
            /// Calls TypePositionT's naming constructor, which already sets DefaultSaveData, so the
            /// assignment below repeats a value that is already set.
            /// </summary>
            public TypeWorkspaceXLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;
            }
            /// <summary>
            /// Copy constructor that goes through TypePositionT's copy constructor. It does not add
            /// the validator; only DoInit below does that.
            /// </summary>
            public TypeWorkspaceXLimitedT(TypeWorkspaceXLimitedT source)
                : base(source)
            {
            }

            protected TypeWorkspaceXLimitedT(TypeWorkspaceXLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Initialization hook that receives the CalculatorFactory, which the validator needs
            /// in order to evaluate its expression.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialization runs first, so whatever TypePositionT and DoubleVar set up
                // during init exists before the validator is added.
                base.DoInit(calcFactory);
                // Adds a check that the value lies between the WorkspaceX Minimum and Maximum,
                // with both ends inclusive and joined by &. For example, with Minimum -50 and
                // Maximum 50, the values -50 and 50 pass and 50.1 fails. The third argument names
                // the variable path CmmoBase.Runtime.Configuration.Present, and the second
                // argument is an empty string.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.WorkspaceX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.WorkspaceX.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
    }
}
