/*
 * Builds a tree of named, saveable setting groups for a device's motor and axis: motor operation
 * mode, current limits and messages, brake delays, firmware feature flags, identification strings,
 * and axis setpoints, options, measurements and homing. Each group derives from GenBaseComplexVar.
 * Its name-and-factory constructor marks the group with DefaultSaveData, creates its children,
 * registers each with Add under a fixed string key, and sets Fixed last. Its copy constructors let
 * the base copy from a source and then call SetFields, which fetches the children from Members by
 * the same keys and casts them back into typed fields. Callers reach children through explicitly
 * implemented nested interfaces, and each interface's GetVar returns the concrete group.
 */
using Zallevia.EditorSDK.Data;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, EXCMVarsT.ICmmoBaseT
        {
            public partial class DeviceT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IDeviceT
            {
                public partial class MotorT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IMotorT
                {
                    public partial class BrakeControlT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.MotorT.IBrakeControlT
                    {
                        /// <summary>
                        /// Explicit implementation, so UnlockDelay is reachable only through an
                        /// IBrakeControlT reference; it hands back the stored unlockDelay field
                        /// itself.
                        /// </summary>
                        EXCMVarsT.TypeTimeLimitedT EXCMVarsT.CmmoBaseT.DeviceT.MotorT.IBrakeControlT.UnlockDelay { get { return unlockDelay; } }
                        /// <summary>
                        /// Returning this lets code that holds only the IBrakeControlT interface
                        /// get the concrete BrakeControlT without casting; the same pattern repeats
                        /// in every group below.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.MotorT.BrakeControlT EXCMVarsT.CmmoBaseT.DeviceT.MotorT.IBrakeControlT.GetVar() { return this; }
                    };
                    /// <summary>
                    /// Groups three children: the operation mode, the MotorCurrent subgroup and the
                    /// Messages subgroup, in that Add order.
                    /// </summary>
                    public class OperationT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.MotorT.IOperationT
                    {
                        /// <summary>
                        /// These typed fields only mirror entries in Members. They are set by the
                        /// Add expressions in the named constructor or by SetFields after a copy,
                        /// and are null until one of those runs.
                        /// </summary>
                        EXCMVarsT.MotorOperationModesT operationMode;
                        EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MotorCurrentT motorCurrent;
                        EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MessagesT messages;

                        /// <summary>
                        /// Passing varFactory down lets the nested MotorCurrentT and MessagesT
                        /// build their own children in the same way, so one call builds the whole
                        /// subtree.
                        /// </summary>
                        public OperationT(String name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            // The assignment inside Add makes the field and the Members entry the
                            // same object. The key "OperationMode" must stay identical to the one
                            // SetFields looks up.
                            Add(operationMode = new EXCMVarsT.MotorOperationModesT("OperationMode", varFactory));
                            Add(motorCurrent = new EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MotorCurrentT("MotorCurrent", varFactory));
                            Add(messages = new EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MessagesT("Messages", varFactory));
                            // Fixed is set only after every Add, so any new child must be added
                            // above this line.
                            Fixed = true;
                        }

                        /// <summary>
                        /// After base(source) this object's private fields are still null, because
                        /// a base constructor cannot assign them. SetFields then rebinds them from
                        /// the Members the base has filled under the same keys.
                        /// </summary>
                        public  OperationT( EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Forwards beginInit and excludeExpressions unchanged to the base, then
                        /// rebinds the fields exactly as the public copy constructor does.
                        /// </summary>
                        protected OperationT(EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT source, Boolean beginInit, Boolean excludeExpressions) : base(source,beginInit,excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Each lookup is paired with one Add key in the named constructor.
                        /// Renaming a key in only one place, or changing a child's class without
                        /// updating the cast, breaks copying: the cast throws InvalidCastException
                        /// when the stored entry has another type.
                        /// </summary>
                        private void SetFields()
                        {
                            operationMode = (EXCMVarsT.MotorOperationModesT)Members["OperationMode"];
                            motorCurrent = (EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MotorCurrentT)Members["MotorCurrent"];
                            messages = (EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MessagesT)Members["Messages"];
                        }

                        EXCMVarsT.MotorOperationModesT EXCMVarsT.CmmoBaseT.DeviceT.MotorT.IOperationT.OperationMode { get { return operationMode; } }

                        /// <summary>
                        /// Returns the concrete MotorCurrentT typed as IMotorCurrentT. A caller who
                        /// needs the class calls GetVar on the result.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.IMotorCurrentT EXCMVarsT.CmmoBaseT.DeviceT.MotorT.IOperationT.MotorCurrent { get { return motorCurrent; } }

                        EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.IMessagesT EXCMVarsT.CmmoBaseT.DeviceT.MotorT.IOperationT.Messages { get { return messages; } }

                        /// <summary>
                        /// Gives the concrete OperationT back to a caller holding IOperationT.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT EXCMVarsT.CmmoBaseT.DeviceT.MotorT.IOperationT.GetVar() { return this; }
                        /// <summary>
                        /// Holds a single voltage-limited child, UndervoltageControl.
                        /// </summary>
                        public class MessagesT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.IMessagesT
                        {
                            EXCMVarsT.TypeVoltageLimitedT undervoltageControl;

                            /// <summary>
                            /// Same build order as the enclosing groups: DefaultSaveData, then the
                            /// one Add, then Fixed.
                            /// </summary>
                            public MessagesT(String name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                Add(undervoltageControl = new EXCMVarsT.TypeVoltageLimitedT("UndervoltageControl", varFactory));
                                Fixed = true;
                            }

                            /// <summary>
                            /// Rebinds undervoltageControl after the base has copied the source's
                            /// members.
                            /// </summary>
                            public MessagesT( EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MessagesT source) : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Protected copy path carrying the base's beginInit and
                            /// excludeExpressions flags; the fields are rebound the same way.
                            /// </summary>
                            protected MessagesT(EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MessagesT source, Boolean beginInit, Boolean excludeExpressions) : base(source,beginInit,excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// The key "UndervoltageControl" must match the one used in the named
                            /// constructor.
                            /// </summary>
                            private void SetFields()
                            {
                                undervoltageControl = (EXCMVarsT.TypeVoltageLimitedT)Members["UndervoltageControl"];
                            }

                            /// <summary>
                            /// Hands out the stored voltage-limited child directly, not a wrapper.
                            /// </summary>
                            EXCMVarsT.TypeVoltageLimitedT EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.IMessagesT.UndervoltageControl { get { return undervoltageControl; } }

                            EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MessagesT EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.IMessagesT.GetVar() { return this; }
                        };
                        /// <summary>
                        /// Holds two children, a current limit (MaximumCurrent) and a user-limited
                        /// hold value (HoldForce), added in that order.
                        /// </summary>
                        public class MotorCurrentT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.IMotorCurrentT
                        {
                            EXCMVarsT.TypeCurrentLimitedT maximumCurrent;
                            EXCMVarsT.TypeHoldForceUserLimitedT holdForce;

                            /// <summary>
                            /// Both children receive varFactory from the enclosing OperationT,
                            /// which got it from its own creator.
                            /// </summary>
                            public MotorCurrentT(String name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                Add(maximumCurrent = new EXCMVarsT.TypeCurrentLimitedT("MaximumCurrent", varFactory));
                                Add(holdForce = new EXCMVarsT.TypeHoldForceUserLimitedT("HoldForce", varFactory));
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copying leaves both fields null until SetFields reads them back from
                            /// Members.
                            /// </summary>
                            public MotorCurrentT( EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MotorCurrentT source) : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Protected copy variant; forwards the base flags and then rebinds
                            /// both fields.
                            /// </summary>
                            protected MotorCurrentT(EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MotorCurrentT source, Boolean beginInit, Boolean excludeExpressions) : base(source,beginInit,excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Looks up both children by the keys used in the named constructor. A
                            /// mismatch in either key or type breaks copying.
                            /// </summary>
                            private void SetFields()
                            {
                                maximumCurrent = (EXCMVarsT.TypeCurrentLimitedT)Members["MaximumCurrent"];
                                holdForce = (EXCMVarsT.TypeHoldForceUserLimitedT)Members["HoldForce"];
                            }

                            /// <summary>
                            /// Exposes the stored current-limit child through the interface.
                            /// </summary>
                            EXCMVarsT.TypeCurrentLimitedT EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.IMotorCurrentT.MaximumCurrent { get { return maximumCurrent; } }

                            /// <summary>
                            /// Exposes the stored hold-value child through the interface.
                            /// </summary>
                            EXCMVarsT.TypeHoldForceUserLimitedT EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.IMotorCurrentT.HoldForce { get { return holdForce; } }

                            /// <summary>
                            /// Returns the concrete MotorCurrentT to a caller that only holds
                            /// IMotorCurrentT.
                            /// </summary>
                            EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MotorCurrentT EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.IMotorCurrentT.GetVar() { return this; }
                        };
                        /// <summary>
                        /// Read-only view of MessagesT. It has no setters, so callers change values
                        /// through the returned child objects, not by replacing them.
                        /// </summary>
                        public interface IMessagesT
                        {
                            EXCMVarsT.TypeVoltageLimitedT UndervoltageControl { get; }


                            /// <summary>
                            /// Counterpart of the explicit GetVar in MessagesT.
                            /// </summary>
                            EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MessagesT GetVar();

                        };

                        /// <summary>
                        /// Read-only view of MotorCurrentT, exposing the two child objects and a
                        /// way back to the concrete class.
                        /// </summary>
                        public interface IMotorCurrentT
                        {
                            EXCMVarsT.TypeCurrentLimitedT MaximumCurrent { get; }
                            EXCMVarsT.TypeHoldForceUserLimitedT HoldForce { get; }


                            /// <summary>
                            /// Counterpart of the explicit GetVar in MotorCurrentT.
                            /// </summary>
                            EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.MotorCurrentT GetVar();

                        };

                    };
                    /// <summary>
                    /// Read-only view of the brake settings: a lock delay and an unlock delay, both
                    /// time-limited values.
                    /// </summary>
                    public interface IBrakeControlT
                    {
                        EXCMVarsT.TypeTimeLimitedT LockDelay { get; }
                        EXCMVarsT.TypeTimeLimitedT UnlockDelay { get; }


                        /// <summary>
                        /// Lets interface holders reach the concrete BrakeControlT.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.MotorT.BrakeControlT GetVar();

                    };

                    /// <summary>
                    /// Unlike OperationMode, which is returned as its concrete type, MotorCurrent
                    /// and Messages are returned as their nested interfaces.
                    /// </summary>
                    public interface IOperationT
                    {
                        EXCMVarsT.MotorOperationModesT OperationMode { get; }

                        EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.IMotorCurrentT MotorCurrent { get; }

                        EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT.IMessagesT Messages { get; }


                        /// <summary>
                        /// Returns the concrete OperationT for code that needs more than the
                        /// interface.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.MotorT.OperationT GetVar();

                    };

                };
                /// <summary>
                /// Two Boolean feature flags, HomingForceLimit and HomingExecutionOrder. Only this
                /// group's named constructor sets both to true.
                /// </summary>
                public class FirmwareSupportedFeaturesT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IFirmwareSupportedFeaturesT
                {
                    /// <summary>
                    /// Plain BoolVar fields built from a name alone, without the varFactory used
                    /// for the typed children elsewhere.
                    /// </summary>
                    BoolVar homingForceLimit;
                    BoolVar homingExecutionOrder;

                    /// <summary>
                    /// varFactory is accepted to match the other groups' constructor shape, but
                    /// neither BoolVar uses it.
                    /// </summary>
                    public FirmwareSupportedFeaturesT(String name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        Add(homingForceLimit = new BoolVar("HomingForceLimit"));
                        Add(homingExecutionOrder = new BoolVar("HomingExecutionOrder"));
                        // Each flag is marked for saving after its Add and before Fixed. SetValue
                        // takes the text "true" and a null second argument, so a freshly built
                        // group starts with both features on.
                        homingExecutionOrder.DefaultSaveData = true;
                        homingExecutionOrder.SetValue("true", null);
                        homingForceLimit.DefaultSaveData = true;
                        homingForceLimit.SetValue("true", null);
                        Fixed = true;
                    }

                    /// <summary>
                    /// The named constructor is not run on this path, so the flags keep whatever
                    /// values the base copies from source rather than being reset to true.
                    /// </summary>
                    public  FirmwareSupportedFeaturesT( EXCMVarsT.CmmoBaseT.DeviceT.FirmwareSupportedFeaturesT source) : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Protected copy path; forwards the base flags and then rebinds the two
                    /// BoolVar fields.
                    /// </summary>
                    protected FirmwareSupportedFeaturesT(EXCMVarsT.CmmoBaseT.DeviceT.FirmwareSupportedFeaturesT source, Boolean beginInit, Boolean excludeExpressions) : base(source,beginInit,excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Adds nothing to initialization; it only calls the base DoInit with the same
                    /// calculator factory.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Both keys must match the names given to the BoolVar constructors above.
                    /// </summary>
                    private void SetFields()
                    {
                        homingForceLimit = (BoolVar)Members["HomingForceLimit"];
                        homingExecutionOrder = (BoolVar)Members["HomingExecutionOrder"];
                    }

                    /// <summary>
                    /// Hands out the HomingForceLimit flag object itself.
                    /// </summary>
                    BoolVar EXCMVarsT.CmmoBaseT.DeviceT.IFirmwareSupportedFeaturesT.HomingForceLimit { get { return homingForceLimit; } }

                    /// <summary>
                    /// Hands out the HomingExecutionOrder flag object itself.
                    /// </summary>
                    BoolVar EXCMVarsT.CmmoBaseT.DeviceT.IFirmwareSupportedFeaturesT.HomingExecutionOrder { get { return homingExecutionOrder; } }

                    /// <summary>
                    /// Returns the concrete FirmwareSupportedFeaturesT to an interface holder.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.FirmwareSupportedFeaturesT EXCMVarsT.CmmoBaseT.DeviceT.IFirmwareSupportedFeaturesT.GetVar() { return this; }
                };
                /// <summary>
                /// Five text values: hardware version, firmware version, serial number, minimal
                /// plug-in version and last plug-in version.
                /// </summary>
                public class InformationT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IInformationT
                {
                    StringVar hardwareVersion;
                    StringVar firmwareVersion;
                    StringVar serialNumber;
                    StringVar minimalPlugInVersion;
                    StringVar lastPlugInVersion;

                    /// <summary>
                    /// Creates and registers all five StringVars, then marks each one for saving.
                    /// No start text is assigned here, unlike the Boolean flags, so each string
                    /// keeps whatever StringVar starts with.
                    /// </summary>
                    public InformationT(String name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        Add(hardwareVersion = new StringVar("HardwareVersion"));
                        Add(firmwareVersion = new StringVar("FirmwareVersion"));
                        Add(serialNumber = new StringVar("SerialNumber"));
                        Add(minimalPlugInVersion = new StringVar("MinimalPlugInVersion"));
                        Add(lastPlugInVersion = new StringVar("LastPlugInVersion"));
                        lastPlugInVersion.DefaultSaveData = true;
                        minimalPlugInVersion.DefaultSaveData = true;
                        serialNumber.DefaultSaveData = true;
                        firmwareVersion.DefaultSaveData = true;
                        hardwareVersion.DefaultSaveData = true;
                        Fixed = true;
                    }

                    /// <summary>
                    /// Rebinds all five string fields after the base copies the source's members.
                    /// </summary>
                    public  InformationT( EXCMVarsT.CmmoBaseT.DeviceT.InformationT source) : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Protected copy variant with the base's beginInit and excludeExpressions
                    /// flags.
                    /// </summary>
                    protected InformationT(EXCMVarsT.CmmoBaseT.DeviceT.InformationT source, Boolean beginInit, Boolean excludeExpressions) : base(source,beginInit,excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Only forwards to the base DoInit.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Five lookups, one per Add in the named constructor. Each key must stay
                    /// spelled exactly as registered.
                    /// </summary>
                    private void SetFields()
                    {
                        hardwareVersion = (StringVar)Members["HardwareVersion"];
                        firmwareVersion = (StringVar)Members["FirmwareVersion"];
                        serialNumber = (StringVar)Members["SerialNumber"];
                        minimalPlugInVersion = (StringVar)Members["MinimalPlugInVersion"];
                        lastPlugInVersion = (StringVar)Members["LastPlugInVersion"];
                    }

                    /// <summary>
                    /// Every property in this block returns the stored StringVar object, so callers
                    /// read and write its text through that object.
                    /// </summary>
                    StringVar EXCMVarsT.CmmoBaseT.DeviceT.IInformationT.HardwareVersion { get { return hardwareVersion; } }

                    StringVar EXCMVarsT.CmmoBaseT.DeviceT.IInformationT.FirmwareVersion { get { return firmwareVersion; } }

                    StringVar EXCMVarsT.CmmoBaseT.DeviceT.IInformationT.SerialNumber { get { return serialNumber; } }

                    StringVar EXCMVarsT.CmmoBaseT.DeviceT.IInformationT.MinimalPlugInVersion { get { return minimalPlugInVersion; } }

                    StringVar EXCMVarsT.CmmoBaseT.DeviceT.IInformationT.LastPlugInVersion { get { return lastPlugInVersion; } }

                    /// <summary>
                    /// Returns the concrete InformationT to a caller that holds IInformationT.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.InformationT EXCMVarsT.CmmoBaseT.DeviceT.IInformationT.GetVar() { return this; }
                };
                public partial class AxisT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IAxisT
                {
                    /// <summary>
                    /// Four subgroup fields for Setpoints, Options, Homing and Measurements, kept
                    /// in step with Members.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT setpoints;
                    EXCMVarsT.CmmoBaseT.DeviceT.AxisT.OptionsT options;
                    EXCMVarsT.CmmoBaseT.DeviceT.AxisT.HomingT homing;
                    EXCMVarsT.CmmoBaseT.DeviceT.AxisT.MeasurementsT measurements;

                    /// <summary>
                    /// Builds the four subgroups in Add order Setpoints, Options, Homing,
                    /// Measurements. Each receives varFactory and builds its own children before
                    /// this group becomes Fixed.
                    /// </summary>
                    public AxisT(String name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        Add(setpoints = new EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT("Setpoints", varFactory));
                        Add(options = new EXCMVarsT.CmmoBaseT.DeviceT.AxisT.OptionsT("Options", varFactory));
                        Add(homing = new EXCMVarsT.CmmoBaseT.DeviceT.AxisT.HomingT("Homing", varFactory));
                        Add(measurements = new EXCMVarsT.CmmoBaseT.DeviceT.AxisT.MeasurementsT("Measurements", varFactory));
                        Fixed = true;
                    }

                    /// <summary>
                    /// base(source) copies the subgroups, and SetFields then points the four fields
                    /// at the copied entries.
                    /// </summary>
                    public  AxisT( EXCMVarsT.CmmoBaseT.DeviceT.AxisT source) : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Protected copy path; forwards the base flags and then rebinds the four
                    /// subgroup fields.
                    /// </summary>
                    protected AxisT(EXCMVarsT.CmmoBaseT.DeviceT.AxisT source, Boolean beginInit, Boolean excludeExpressions) : base(source,beginInit,excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Each cast names a nested class of AxisT. Moving or renaming one of those
                    /// classes requires the same change here and in the constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        setpoints = (EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT)Members["Setpoints"];
                        options = (EXCMVarsT.CmmoBaseT.DeviceT.AxisT.OptionsT)Members["Options"];
                        homing = (EXCMVarsT.CmmoBaseT.DeviceT.AxisT.HomingT)Members["Homing"];
                        measurements = (EXCMVarsT.CmmoBaseT.DeviceT.AxisT.MeasurementsT)Members["Measurements"];
                    }

                    /// <summary>
                    /// Returns the Setpoints subgroup typed as its interface.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.AxisT.ISetpointsT EXCMVarsT.CmmoBaseT.DeviceT.IAxisT.Setpoints { get { return setpoints; } }

                    EXCMVarsT.CmmoBaseT.DeviceT.AxisT.IOptionsT EXCMVarsT.CmmoBaseT.DeviceT.IAxisT.Options { get { return options; } }

                    EXCMVarsT.CmmoBaseT.DeviceT.AxisT.IHomingT EXCMVarsT.CmmoBaseT.DeviceT.IAxisT.Homing { get { return homing; } }

                    EXCMVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT EXCMVarsT.CmmoBaseT.DeviceT.IAxisT.Measurements { get { return measurements; } }

                    /// <summary>
                    /// Returns the concrete AxisT to an interface holder.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.AxisT EXCMVarsT.CmmoBaseT.DeviceT.IAxisT.GetVar() { return this; }
                    /// <summary>
                    /// A single unsigned integer, SwitchConfiguration, marked for saving with no
                    /// start value set here.
                    /// </summary>
                    public class OptionsT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.AxisT.IOptionsT
                    {
                        UIntVar switchConfiguration;

                        /// <summary>
                        /// varFactory goes unused because UIntVar is built from its name alone.
                        /// </summary>
                        public OptionsT(String name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            Add(switchConfiguration = new UIntVar("SwitchConfiguration"));
                            switchConfiguration.DefaultSaveData = true;
                            Fixed = true;
                        }

                        /// <summary>
                        /// Rebinds switchConfiguration from the members the base copied.
                        /// </summary>
                        public  OptionsT( EXCMVarsT.CmmoBaseT.DeviceT.AxisT.OptionsT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected copy variant; the field is rebound in the same way.
                        /// </summary>
                        protected OptionsT(EXCMVarsT.CmmoBaseT.DeviceT.AxisT.OptionsT source, Boolean beginInit, Boolean excludeExpressions) : base(source,beginInit,excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Only forwards to the base DoInit.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// The key must match the name passed to the UIntVar constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            switchConfiguration = (UIntVar)Members["SwitchConfiguration"];
                        }

                        /// <summary>
                        /// Exposes the stored UIntVar object directly.
                        /// </summary>
                        UIntVar EXCMVarsT.CmmoBaseT.DeviceT.AxisT.IOptionsT.SwitchConfiguration { get { return switchConfiguration; } }

                        /// <summary>
                        /// Returns the concrete OptionsT to an interface holder.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.AxisT.OptionsT EXCMVarsT.CmmoBaseT.DeviceT.AxisT.IOptionsT.GetVar() { return this; }
                    };
                    /// <summary>
                    /// Wraps a single nested DirectMode group, adding one level between AxisT and
                    /// the following-error limit.
                    /// </summary>
                    public class SetpointsT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.AxisT.ISetpointsT
                    {
                        EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT.DirectModeT directMode;

                        /// <summary>
                        /// Passes varFactory on to DirectModeT, whose following-error child needs
                        /// it.
                        /// </summary>
                        public SetpointsT(String name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            Add(directMode = new EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT.DirectModeT("DirectMode", varFactory));
                            Fixed = true;
                        }

                        /// <summary>
                        /// Rebinds directMode after the base copy.
                        /// </summary>
                        public  SetpointsT( EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected copy variant; forwards the base flags and rebinds directMode.
                        /// </summary>
                        protected SetpointsT(EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT source, Boolean beginInit, Boolean excludeExpressions) : base(source,beginInit,excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// The key "DirectMode" must match the Add in the named constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            directMode = (EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT.DirectModeT)Members["DirectMode"];
                        }

                        /// <summary>
                        /// Returns DirectModeT through its interface IDirectModeT.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT.IDirectModeT EXCMVarsT.CmmoBaseT.DeviceT.AxisT.ISetpointsT.DirectMode { get { return directMode; } }

                        EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT EXCMVarsT.CmmoBaseT.DeviceT.AxisT.ISetpointsT.GetVar() { return this; }
                        /// <summary>
                        /// Holds one position value, the maximum following error.
                        /// </summary>
                        public class DirectModeT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT.IDirectModeT
                        {
                            EXCMVarsT.TypePositionFollowingErrorLimitedT maxFollowingError;

                            /// <summary>
                            /// Same build order as the other groups: DefaultSaveData, the single
                            /// Add, then Fixed.
                            /// </summary>
                            public DirectModeT(String name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                Add(maxFollowingError = new EXCMVarsT.TypePositionFollowingErrorLimitedT("MaxFollowingError", varFactory));
                                Fixed = true;
                            }

                            /// <summary>
                            /// Rebinds maxFollowingError from the copied members.
                            /// </summary>
                            public  DirectModeT( EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT.DirectModeT source) : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Protected copy path; forwards the base flags and then rebinds the
                            /// field.
                            /// </summary>
                            protected DirectModeT(EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT.DirectModeT source, Boolean beginInit, Boolean excludeExpressions) : base(source,beginInit,excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// A mismatch between this key and the one in the constructor makes
                            /// copies fail at the cast.
                            /// </summary>
                            private void SetFields()
                            {
                                maxFollowingError = (EXCMVarsT.TypePositionFollowingErrorLimitedT)Members["MaxFollowingError"];
                            }

                            /// <summary>
                            /// Exposes the stored following-error object directly.
                            /// </summary>
                            EXCMVarsT.TypePositionFollowingErrorLimitedT EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT.IDirectModeT.MaxFollowingError { get { return maxFollowingError; } }

                            EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT.DirectModeT EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT.IDirectModeT.GetVar() { return this; }
                        };
                        /// <summary>
                        /// Read-only view of DirectModeT with a way back to the concrete class.
                        /// </summary>
                        public interface IDirectModeT
                        {
                            EXCMVarsT.TypePositionFollowingErrorLimitedT MaxFollowingError { get; }


                            EXCMVarsT.CmmoBaseT.DeviceT.AxisT.SetpointsT.DirectModeT GetVar();

                        };

                    };
                    /// <summary>
                    /// Holds a point-of-origin value and a zero-point position, added in that
                    /// order.
                    /// </summary>
                    public class MeasurementsT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT
                    {
                        EXCMVarsT.PointOfOriginT pointOfOrigin;
                        EXCMVarsT.TypePositionAxisZeroPointLimitedT axisZeroPoint;

                        /// <summary>
                        /// Both children receive the same varFactory the enclosing AxisT received.
                        /// </summary>
                        public MeasurementsT(String name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            Add(pointOfOrigin = new EXCMVarsT.PointOfOriginT("PointOfOrigin", varFactory));
                            Add(axisZeroPoint = new EXCMVarsT.TypePositionAxisZeroPointLimitedT("AxisZeroPoint", varFactory));
                            Fixed = true;
                        }

                        /// <summary>
                        /// Rebinds both measurement fields after the base copies the source.
                        /// </summary>
                        public  MeasurementsT( EXCMVarsT.CmmoBaseT.DeviceT.AxisT.MeasurementsT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected copy path; forwards the base flags and rebinds both
                        /// measurement fields.
                        /// </summary>
                        protected MeasurementsT(EXCMVarsT.CmmoBaseT.DeviceT.AxisT.MeasurementsT source, Boolean beginInit, Boolean excludeExpressions) : base(source,beginInit,excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Both keys must match the names given to the children in the named
                        /// constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            pointOfOrigin = (EXCMVarsT.PointOfOriginT)Members["PointOfOrigin"];
                            axisZeroPoint = (EXCMVarsT.TypePositionAxisZeroPointLimitedT)Members["AxisZeroPoint"];
                        }

                        /// <summary>
                        /// Hands out the stored point-of-origin object directly.
                        /// </summary>
                        EXCMVarsT.PointOfOriginT EXCMVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT.PointOfOrigin { get { return pointOfOrigin; } }

                        EXCMVarsT.TypePositionAxisZeroPointLimitedT EXCMVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT.AxisZeroPoint { get { return axisZeroPoint; } }

                        /// <summary>
                        /// Returns the concrete MeasurementsT to an interface holder.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.AxisT.MeasurementsT EXCMVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT.GetVar() { return this; }
                    };
                    public partial class HomingT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.AxisT.IHomingT
                    {
                        /// <summary>
                        /// Three homing subgroups, Method, Parameters and ExtraParameters, kept in
                        /// step with Members like every other group here.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.MethodT method;
                        EXCMVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.ParametersT parameters;
                        EXCMVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.ExtraParametersT extraParameters;

                        /// <summary>
                        /// Builds the three subgroups in order, each with varFactory, before
                        /// marking the group Fixed.
                        /// </summary>
                        public HomingT(String name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            Add(method = new EXCMVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.MethodT("Method", varFactory));
                            Add(parameters = new EXCMVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.ParametersT("Parameters", varFactory));
                            Add(extraParameters = new EXCMVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.ExtraParametersT("ExtraParameters", varFactory));
                            Fixed = true;
                        }

                        /// <summary>
                        /// As in the other groups, SetFields must run after base(source) so the
                        /// three fields point at the copied subgroups rather than staying null.
                        /// </summary>
                        public  HomingT( EXCMVarsT.CmmoBaseT.DeviceT.AxisT.HomingT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected variant passing beginInit and excludeExpressions through to
                        /// the base before rebinding.
                        /// </summary>
                        protected HomingT(EXCMVarsT.CmmoBaseT.DeviceT.AxisT.HomingT source, Boolean beginInit, Boolean excludeExpressions) : base(source,beginInit,excludeExpressions)
                        {
                            SetFields();
                        }
                    };
                };
            };
        };

    }
}
