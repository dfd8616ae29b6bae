/*
 * Builds a fixed tree of named editor variables under CmmoBase.Data for one drive configuration.
 * The motor branch holds the operation mode, current limits, undervoltage messages and brake
 * delays; the axis branch holds two input option groups, a calculated switch configuration and
 * measurement values. Each node's named constructor creates its children with Add, marks the node
 * for saving and then sets Fixed. Its copy constructors let the base constructor run and then
 * refill the typed private fields by looking up each child in Members under the same name. Reads
 * go through explicitly implemented interfaces, each with a GetVar that returns the concrete node,
 * and the only expression attached here is the one OptionsT.DoInit puts on SwitchConfiguration.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.Excm.IEXCMVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class DataT : GenBaseComplexVar, CmmoBaseT.IDataT
            {
                /// <summary>
                /// Explicit IDataT member that lets a caller holding only the interface reach the
                /// concrete DataT, for example to use members the interface does not expose.
                /// </summary>
                EXCMVarsT.CmmoBaseT.DataT CmmoBaseT.IDataT.GetVar()
                {
                    return this;
                }
                /// <summary>
                /// Motor branch of Data with the children Operation, BrakeControl and
                /// MotorValuesEditable; the names passed to Add here are also the keys SetFields
                /// uses, so the two must change together.
                /// </summary>
                public class MotorT : GenBaseComplexVar, DataT.IMotorT
                {
                    /// <summary>
                    /// Typed shortcuts to children held in Members; the named constructor assigns
                    /// them directly, SetFields assigns them in the copy constructors, and nothing
                    /// else in this class writes them.
                    /// </summary>
                    private OperationT operation;
                    private BrakeControlT brakeControl;
                    private BoolVar motorValuesEditable;

                    /// <summary>
                    /// Builds a fresh motor node; varFactory is handed down to the two child
                    /// groups, while the BoolVar is created from its name alone.
                    /// </summary>
                    public MotorT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // Set before any child is added, the same order every named constructor in
                        // this tree follows.
                        DefaultSaveData = true;

                        Add(operation = new OperationT("Operation", varFactory));
                        Add(brakeControl = new BrakeControlT("BrakeControl", varFactory));
                        // MotorValuesEditable is the one leaf in this tree given SaveMode
                        // EditorAsSource on top of DefaultSaveData; the other directly created
                        // leaf, SwitchConfiguration, only sets DefaultSaveData.
                        Add(motorValuesEditable = new BoolVar("MotorValuesEditable")); motorValuesEditable.DefaultSaveData = true; motorValuesEditable.SaveMode = Variable.SaveModes.EditorAsSource;

                        // Fixed comes after the last Add in every named constructor here, so the
                        // child list is complete when it is set.
                        Fixed = true;
                    }
                    /// <summary>
                    /// Copy constructor: the field declarations have no initializers, so after the
                    /// base constructor the private fields are still null, and SetFields fills them
                    /// from this node's own Members.
                    /// </summary>
                    public MotorT(MotorT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Same as the public copy constructor but forwards beginInit and
                    /// excludeExpressions to the base; the field refill afterwards is identical.
                    /// </summary>
                    protected MotorT(MotorT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Adds nothing to the base initialization; unlike OptionsT, the motor node
                    /// attaches no expression of its own.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Looks up each child by the name used with Add and casts it to the type
                    /// created there; if a type differs the cast throws InvalidCastException, and
                    /// if a name differs the child is not found under that key.
                    /// </summary>
                    void SetFields()
                    {
                        operation = (OperationT)Members["Operation"];
                        brakeControl = (BrakeControlT)Members["BrakeControl"];
                        motorValuesEditable = (BoolVar)Members["MotorValuesEditable"];
                    }

                    /// <summary>
                    /// Explicit interface properties, so these children can be read through IMotorT
                    /// only and not through a plain MotorT reference.
                    /// </summary>
                    CmmoBaseT.DataT.MotorT.IOperationT CmmoBaseT.DataT.IMotorT.Operation
                    {
                        get { return operation; }
                    }

                    CmmoBaseT.DataT.MotorT.IBrakeControlT CmmoBaseT.DataT.IMotorT.BrakeControl
                    {
                        get { return brakeControl; }
                    }

                    BoolVar CmmoBaseT.DataT.IMotorT.MotorValuesEditable
                    {
                        get { return motorValuesEditable; }
                    }

                    /// <summary>
                    /// Returns this node as its concrete MotorT for callers that hold it as
                    /// IMotorT.
                    /// </summary>
                    MotorT CmmoBaseT.DataT.IMotorT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Operation group under Motor, made of an operation mode selector, a
                    /// MotorCurrent group and a Messages group, built and refilled the same way as
                    /// MotorT.
                    /// </summary>
                    public class OperationT : GenBaseComplexVar, MotorT.IOperationT
                    {
                        private MotorOperationModesT operationMode;
                        private MotorCurrentT motorCurrent;
                        private MessagesT messages;

                        public OperationT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;

                            // The three children are added in this order and looked up under these
                            // same names in SetFields below.
                            Add(operationMode = new MotorOperationModesT("OperationMode", varFactory));
                            Add(motorCurrent = new MotorCurrentT("MotorCurrent", varFactory));
                            Add(messages = new MessagesT("Messages", varFactory));

                            Fixed = true;
                        }
                        /// <summary>
                        /// Copy constructor; SetFields fills the fields from this node's Members
                        /// once the base constructor has run.
                        /// </summary>
                        public OperationT(OperationT source)
                            : base(source)
                        {
                            SetFields();
                        }
                        protected OperationT(OperationT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Each cast must match the type added in the named constructor:
                        /// OperationMode is a MotorOperationModesT, the other two are the nested
                        /// group classes.
                        /// </summary>
                        void SetFields()
                        {
                            operationMode = (MotorOperationModesT)Members["OperationMode"];
                            motorCurrent = (MotorCurrentT)Members["MotorCurrent"];
                            messages = (MessagesT)Members["Messages"];
                        }

                        /// <summary>
                        /// OperationMode is exposed as the concrete MotorOperationModesT, while
                        /// MotorCurrent and Messages below are exposed through their nested
                        /// interfaces.
                        /// </summary>
                        MotorOperationModesT MotorT.IOperationT.OperationMode
                        {
                            get { return operationMode; }
                        }

                        MotorT.OperationT.IMotorCurrentT MotorT.IOperationT.MotorCurrent
                        {
                            get { return motorCurrent; }
                        }

                        MotorT.OperationT.IMessagesT MotorT.IOperationT.Messages
                        {
                            get { return messages; }
                        }

                        OperationT MotorT.IOperationT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// Read view of the motor current group: a limited maximum current and a
                        /// user-limited hold force, plus GetVar for the concrete node.
                        /// </summary>
                        public interface IMotorCurrentT
                        {
                            TypeCurrentLimitedT MaximumCurrent { get; }
                            TypeHoldForceUserLimitedT HoldForce { get; }

                            MotorCurrentT GetVar();
                        }
                        /// <summary>
                        /// Two-leaf group; both leaves are created with varFactory, and the group
                        /// is saved by default like its parent.
                        /// </summary>
                        public class MotorCurrentT : GenBaseComplexVar, MotorT.OperationT.IMotorCurrentT
                        {
                            private TypeCurrentLimitedT maximumCurrent;
                            private TypeHoldForceUserLimitedT holdForce;

                            /// <summary>
                            /// Creates MaximumCurrent before HoldForce; SetFields uses the same
                            /// names, but its lookup goes by name, not by position.
                            /// </summary>
                            public MotorCurrentT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;

                                Add(maximumCurrent = new TypeCurrentLimitedT("MaximumCurrent", varFactory));
                                Add(holdForce = new TypeHoldForceUserLimitedT("HoldForce", varFactory));

                                Fixed = true;
                            }
                            public MotorCurrentT(MotorCurrentT source)
                                : base(source)
                            {
                                SetFields();
                            }
                            protected MotorCurrentT(MotorCurrentT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// The keys MaximumCurrent and HoldForce must stay equal to the names
                            /// given in the named constructor.
                            /// </summary>
                            void SetFields()
                            {
                                maximumCurrent = (TypeCurrentLimitedT)Members["MaximumCurrent"];
                                holdForce = (TypeHoldForceUserLimitedT)Members["HoldForce"];
                            }

                            TypeCurrentLimitedT MotorT.OperationT.IMotorCurrentT.MaximumCurrent
                            {
                                get { return maximumCurrent; }
                            }

                            TypeHoldForceUserLimitedT MotorT.OperationT.IMotorCurrentT.HoldForce
                            {
                                get { return holdForce; }
                            }

                            MotorT.OperationT.MotorCurrentT MotorT.OperationT.IMotorCurrentT.GetVar()
                            {
                                return this;
                            }
                        }
                        /// <summary>
                        /// Read view of the Messages group, which carries only the undervoltage
                        /// control value.
                        /// </summary>
                        public interface IMessagesT
                        {
                            TypeVoltageLimitedT UndervoltageControl { get; }

                            MessagesT GetVar();
                        }
                        /// <summary>
                        /// Single-child group that still follows the full pattern of named
                        /// constructor, two copy constructors and SetFields, so copies also end up
                        /// with a filled field.
                        /// </summary>
                        public class MessagesT : GenBaseComplexVar, MotorT.OperationT.IMessagesT
                        {
                            private TypeVoltageLimitedT undervoltageControl;

                            public MessagesT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;

                                // UndervoltageControl is the only child, so Fixed below closes the
                                // group with one member.
                                Add(undervoltageControl = new TypeVoltageLimitedT("UndervoltageControl", varFactory));

                                Fixed = true;
                            }
                            public MessagesT(MessagesT source)
                                : base(source)
                            {
                                SetFields();
                            }
                            protected MessagesT(MessagesT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Fills the single field; without this call a copied MessagesT would
                            /// return null from UndervoltageControl, because nothing else assigns
                            /// the field in the copy path.
                            /// </summary>
                            void SetFields()
                            {
                                undervoltageControl = (TypeVoltageLimitedT)Members["UndervoltageControl"];
                            }

                            TypeVoltageLimitedT MotorT.OperationT.IMessagesT.UndervoltageControl
                            {
                                get { return undervoltageControl; }
                            }

                            MotorT.OperationT.MessagesT MotorT.OperationT.IMessagesT.GetVar()
                            {
                                return this;
                            }
                        }
                    }

                    /// <summary>
                    /// Read view of OperationT; its property types are the interfaces nested inside
                    /// OperationT, so they are named through MotorT.OperationT.
                    /// </summary>
                    public interface IOperationT
                    {
                        MotorOperationModesT OperationMode { get; }
                        MotorT.OperationT.IMotorCurrentT MotorCurrent { get; }
                        MotorT.OperationT.IMessagesT Messages { get; }

                        MotorT.OperationT GetVar();
                    }

                    /// <summary>
                    /// Read view of the brake group: a lock delay and an unlock delay, both of the
                    /// same limited time type.
                    /// </summary>
                    public interface IBrakeControlT
                    {
                        TypeTimeLimitedT LockDelay { get; }
                        TypeTimeLimitedT UnlockDelay { get; }

                        BrakeControlT GetVar();
                    }
                    /// <summary>
                    /// Brake group; both children share the type TypeTimeLimitedT, so only the
                    /// names LockDelay and UnlockDelay tell them apart, and swapping the two keys
                    /// in SetFields would not fail the cast but would swap the values the
                    /// properties return.
                    /// </summary>
                    public class BrakeControlT : GenBaseComplexVar, MotorT.IBrakeControlT
                    {
                        private TypeTimeLimitedT lockDelay;
                        private TypeTimeLimitedT unlockDelay;

                        /// <summary>
                        /// Adds LockDelay and then UnlockDelay before Fixed is set.
                        /// </summary>
                        public BrakeControlT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            TypeTimeLimitedT tl;

                            Add(tl = lockDelay = new TypeTimeLimitedT("LockDelay", varFactory));

                            Add(tl = unlockDelay = new TypeTimeLimitedT("UnlockDelay", varFactory));

                            Fixed = true;
                        }
                        public BrakeControlT(BrakeControlT source)
                            : base(source)
                        {
                            SetFields();
                        }
                        protected BrakeControlT(BrakeControlT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Each key must match its field: the LockDelay key feeds lockDelay and the
                        /// UnlockDelay key feeds unlockDelay.
                        /// </summary>
                        void SetFields()
                        {
                            lockDelay = (TypeTimeLimitedT)Members["LockDelay"];
                            unlockDelay = (TypeTimeLimitedT)Members["UnlockDelay"];
                        }

                        /// <summary>
                        /// Each delay property returns the field filled under the matching name.
                        /// </summary>
                        TypeTimeLimitedT MotorT.IBrakeControlT.LockDelay
                        {
                            get { return lockDelay; }
                        }

                        TypeTimeLimitedT MotorT.IBrakeControlT.UnlockDelay
                        {
                            get { return unlockDelay; }
                        }

                        MotorT.BrakeControlT MotorT.IBrakeControlT.GetVar()
                        {
                            return this;
                        }
                    }
                }
                public partial class AxisT : GenBaseComplexVar, CmmoBaseT.DataT.IAxisT
                {
                    /// <summary>
                    /// Typed shortcuts to the four axis groups Setpoints, Options, Homing and
                    /// Measurements, set by the named constructor or by SetFields.
                    /// </summary>
                    private SetpointsT setpoints;
                    private OptionsT options;
                    private HomingT homing;
                    private MeasurementsT measurements;

                    /// <summary>
                    /// Builds the four axis groups in the order Setpoints, Options, Homing,
                    /// Measurements, then fixes the child list.
                    /// </summary>
                    public AxisT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        Add(setpoints = new SetpointsT("Setpoints", varFactory));
                        Add(options = new OptionsT("Options", varFactory));
                        Add(homing = new HomingT("Homing", varFactory));
                        Add(measurements = new MeasurementsT("Measurements", varFactory));

                        Fixed = true;
                    }
                    /// <summary>
                    /// Copy constructor; fills the four group fields by name after the base
                    /// constructor has run.
                    /// </summary>
                    public AxisT(AxisT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    protected AxisT(AxisT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// All four casts must match the group types added in the named constructor,
                    /// and the keys are the names used with Add.
                    /// </summary>
                    void SetFields()
                    {
                        setpoints = (SetpointsT)Members["Setpoints"];
                        options = (OptionsT)Members["Options"];
                        homing = (HomingT)Members["Homing"];
                        measurements = (MeasurementsT)Members["Measurements"];
                    }

                    /// <summary>
                    /// Each group is exposed only through its interface type, by explicit
                    /// implementation.
                    /// </summary>
                    CmmoBaseT.DataT.AxisT.ISetpointsT CmmoBaseT.DataT.IAxisT.Setpoints
                    {
                        get { return setpoints; }
                    }

                    CmmoBaseT.DataT.AxisT.IOptionsT CmmoBaseT.DataT.IAxisT.Options
                    {
                        get { return options; }
                    }

                    CmmoBaseT.DataT.AxisT.IHomingT CmmoBaseT.DataT.IAxisT.Homing
                    {
                        get { return homing; }
                    }

                    CmmoBaseT.DataT.AxisT.IMeasurementsT CmmoBaseT.DataT.IAxisT.Measurements
                    {
                        get { return measurements; }
                    }

                    /// <summary>
                    /// Gives callers holding IAxisT the concrete AxisT.
                    /// </summary>
                    CmmoBaseT.DataT.AxisT CmmoBaseT.DataT.IAxisT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Option group of the axis: two input groups and an unsigned
                    /// SwitchConfiguration that gets a calculated expression in DoInit.
                    /// </summary>
                    public class OptionsT : GenBaseComplexVar, CmmoBaseT.DataT.AxisT.IOptionsT
                    {
                        private Input1T input1;
                        private Input2T input2;
                        private UIntVar switchConfiguration;

                        public OptionsT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;

                            Add(input1 = new Input1T("Input1", varFactory));
                            Add(input2 = new Input2T("Input2", varFactory));
                            // SwitchConfiguration is saved by default but, unlike
                            // MotorValuesEditable, keeps its default SaveMode.
                            Add(switchConfiguration = new UIntVar("SwitchConfiguration")); switchConfiguration.DefaultSaveData = true;

                            Fixed = true;
                        }
                        public OptionsT(OptionsT source)
                            : base(source)
                        {
                            SetFields();
                        }
                        protected OptionsT(OptionsT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Runs the base initialization first and only then attaches the
                        /// SwitchConfiguration expression, created through calcFactory, on top of
                        /// whatever the base set up.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                            // Passes four values to ConvertToSwitchConfiguration in the order
                            // Input1.Type, Input1.TypeSpecial, Input2.Type, Input2.TypeSpecial;
                            // the paths are full names from CmmoBase down, so renaming any node on
                            // them, such as Options, Input2 or TypeSpecial, needs the same change
                            // in this string, and SelectedType of either input is not part of it.
                            switchConfiguration.AddExpression(@"ConvertToSwitchConfiguration({CmmoBase.Data.Axis.Options.Input1.Type}, {CmmoBase.Data.Axis.Options.Input1.TypeSpecial}, {CmmoBase.Data.Axis.Options.Input2.Type}, {CmmoBase.Data.Axis.Options.Input2.TypeSpecial})", calcFactory);
                        }

                        /// <summary>
                        /// Fills the two input groups and the UIntVar by the names used in the
                        /// named constructor.
                        /// </summary>
                        void SetFields()
                        {
                            input1 = (Input1T)Members["Input1"];
                            input2 = (Input2T)Members["Input2"];
                            switchConfiguration = (UIntVar)Members["SwitchConfiguration"];
                        }

                        /// <summary>
                        /// The inputs are exposed through IInput1T and IInput2T, while
                        /// SwitchConfiguration is exposed as the UIntVar itself.
                        /// </summary>
                        CmmoBaseT.DataT.AxisT.OptionsT.IInput1T CmmoBaseT.DataT.AxisT.IOptionsT.Input1
                        {
                            get { return input1; }
                        }

                        CmmoBaseT.DataT.AxisT.OptionsT.IInput2T CmmoBaseT.DataT.AxisT.IOptionsT.Input2
                        {
                            get { return input2; }
                        }

                        UIntVar CmmoBaseT.DataT.AxisT.IOptionsT.SwitchConfiguration
                        {
                            get { return switchConfiguration; }
                        }

                        CmmoBaseT.DataT.AxisT.OptionsT CmmoBaseT.DataT.AxisT.IOptionsT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// Read view of the second input; it has the same three members as
                        /// IInput1T, but being its own interface it keeps Input1T and Input2T as
                        /// separate types.
                        /// </summary>
                        public interface IInput2T
                        {
                            AxisOptionsInputTypesT Type { get; }
                            AxisOptionsInputTypesSpecialT TypeSpecial { get; }
                            AxisOptionsInputSelectedTypeT SelectedType { get; }

                            OptionsT.Input2T GetVar();
                        }
                        /// <summary>
                        /// Second input group with Type, TypeSpecial and SelectedType, built
                        /// exactly like Input1T; its Type and TypeSpecial are the last two
                        /// arguments of the SwitchConfiguration expression.
                        /// </summary>
                        public class Input2T : GenBaseComplexVar, OptionsT.IInput2T
                        {
                            private AxisOptionsInputTypesT type;
                            private AxisOptionsInputTypesSpecialT typeSpecial;
                            private AxisOptionsInputSelectedTypeT selectedType;

                            /// <summary>
                            /// Adds the three children before Fixed; varFactory goes to each so
                            /// they can be built as their enumerated types.
                            /// </summary>
                            public Input2T(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;

                                Add(type = new AxisOptionsInputTypesT("Type", varFactory));
                                Add(typeSpecial = new AxisOptionsInputTypesSpecialT("TypeSpecial", varFactory));
                                Add(selectedType = new AxisOptionsInputSelectedTypeT("SelectedType", varFactory));

                                Fixed = true;
                            }
                            public Input2T(Input2T source)
                                : base(source)
                            {
                                SetFields();
                            }
                            protected Input2T(Input2T source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Each key is cast to the type used with Add for that name: Type,
                            /// TypeSpecial and SelectedType each have their own declared type.
                            /// </summary>
                            void SetFields()
                            {
                                type = (AxisOptionsInputTypesT)Members["Type"];
                                typeSpecial = (AxisOptionsInputTypesSpecialT)Members["TypeSpecial"];
                                selectedType = (AxisOptionsInputSelectedTypeT)Members["SelectedType"];
                            }

                            AxisOptionsInputTypesT OptionsT.IInput2T.Type
                            {
                                get { return type; }
                            }

                            AxisOptionsInputTypesSpecialT OptionsT.IInput2T.TypeSpecial
                            {
                                get { return typeSpecial; }
                            }

                            AxisOptionsInputSelectedTypeT OptionsT.IInput2T.SelectedType
                            {
                                get { return selectedType; }
                            }

                            OptionsT.Input2T OptionsT.IInput2T.GetVar()
                            {
                                return this;
                            }
                        }
                        /// <summary>
                        /// Read view of the first input group, matching IInput2T member for member.
                        /// </summary>
                        public interface IInput1T
                        {
                            AxisOptionsInputTypesT Type { get; }
                            AxisOptionsInputTypesSpecialT TypeSpecial { get; }
                            AxisOptionsInputSelectedTypeT SelectedType { get; }

                            OptionsT.Input1T GetVar();
                        }
                        /// <summary>
                        /// First input group; its Type and TypeSpecial are the first two arguments
                        /// of the SwitchConfiguration expression in OptionsT.DoInit.
                        /// </summary>
                        public class Input1T : GenBaseComplexVar, OptionsT.IInput1T
                        {
                            private AxisOptionsInputTypesT type;
                            private AxisOptionsInputTypesSpecialT typeSpecial;
                            private AxisOptionsInputSelectedTypeT selectedType;

                            /// <summary>
                            /// Same construction as Input2T: the three children are added, then
                            /// Fixed closes the group.
                            /// </summary>
                            public Input1T(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;

                                Add(type = new AxisOptionsInputTypesT("Type", varFactory));
                                Add(typeSpecial = new AxisOptionsInputTypesSpecialT("TypeSpecial", varFactory));
                                Add(selectedType = new AxisOptionsInputSelectedTypeT("SelectedType", varFactory));

                                Fixed = true;
                            }
                            public Input1T(Input1T source)
                                : base(source)
                            {
                                SetFields();
                            }
                            protected Input1T(Input1T source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Same lookup as Input2T.SetFields, but against this node's own
                            /// Members, so each input keeps its own leaves.
                            /// </summary>
                            void SetFields()
                            {
                                type = (AxisOptionsInputTypesT)Members["Type"];
                                typeSpecial = (AxisOptionsInputTypesSpecialT)Members["TypeSpecial"];
                                selectedType = (AxisOptionsInputSelectedTypeT)Members["SelectedType"];
                            }

                            AxisOptionsInputTypesT OptionsT.IInput1T.Type
                            {
                                get { return type; }
                            }

                            AxisOptionsInputTypesSpecialT OptionsT.IInput1T.TypeSpecial
                            {
                                get { return typeSpecial; }
                            }

                            AxisOptionsInputSelectedTypeT OptionsT.IInput1T.SelectedType
                            {
                                get { return selectedType; }
                            }

                            OptionsT.Input1T OptionsT.IInput1T.GetVar()
                            {
                                return this;
                            }
                        }
                    }
                    public partial class MeasurementsT : GenBaseComplexVar, CmmoBaseT.DataT.AxisT.IMeasurementsT
                    {
                        /// <summary>
                        /// Typed fields of the measurements group: a point-of-origin group, the
                        /// axis zero point, project zero points for X and Y, software limits split
                        /// into negative and positive for X and Y, and the feed constant with two
                        /// measured values.
                        /// </summary>
                        private PointOfOriginT pointOfOrigin;
                        private TypePositionAxisZeroPointLimitedT axisZeroPoint;
                        private TypeProjectZeroPointLimitedXT projectZeroPointX;
                        private TypeProjectZeroPointLimitedYT projectZeroPointY;
                        /// <summary>
                        /// The negative and positive software limits each have an X and a Y field,
                        /// and each of the four has its own type.
                        /// </summary>
                        private TypePositionSoftwareLimitNegativeLimitedXT softwareLimitNegativeX;
                        private TypePositionSoftwareLimitNegativeLimitedYT softwareLimitNegativeY;
                        private TypePositionSoftwareLimitPositiveLimitedXT softwareLimitPositiveX;
                        private TypePositionSoftwareLimitPositiveLimitedYT softwareLimitPositiveY;
                        /// <summary>
                        /// The configured feed constant has a type separate from the two measured
                        /// values below.
                        /// </summary>
                        private TypeFeedConstantLimitedT feedConstant;
                        /// <summary>
                        /// feedConstantMeasuredM1 and feedConstantMeasuredM2 share
                        /// TypeFeedConstantMeasuredLimitedT, so only their names tell them apart.
                        /// </summary>
                        private TypeFeedConstantMeasuredLimitedT feedConstantMeasuredM1;
                        private TypeFeedConstantMeasuredLimitedT feedConstantMeasuredM2;
                    }
                }
            }
        }
    }
}
