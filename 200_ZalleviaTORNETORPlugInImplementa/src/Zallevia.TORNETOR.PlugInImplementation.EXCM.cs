/*
 * Defines part of a drive plug-in's tree of named configuration variables. It covers the
 * control-interface settings (a selector plus a CANopen group and an Ethernet group), the trace
 * trigger settings with their validation rules, and a set of identification fields. Each composite
 * type adds its children under fixed name strings in its constructor, marks itself Fixed, and
 * keeps typed fields pointing at those children. The copy constructors let the base class copy the
 * source, then call SetFields to look up the same names in Members again, so every name used in a
 * constructor must match the key SetFields reads. Read-only interfaces expose the children through
 * explicit implementations, and GetVar hands back the concrete instance.
 */
using System.Collections;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm {
    public partial class EXCMVarsT :
        Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT,
        IEXCMVarsT, IDrivesVarsT, IPlugInVars {

        public partial class CmmoBaseT : GenBaseComplexVar, EXCMVarsT.ICmmoBaseT {
            public partial class DataT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IDataT {
                /// <summary>
                /// Composite variable for the control-interface settings: an interface selector
                /// plus the CANopen and Ethernet sub-groups. All three are added unconditionally,
                /// so both sub-groups exist whatever the selector holds.
                /// </summary>
                public class ControlInterfaceT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.IControlInterfaceT {
                    /// <summary>
                    /// Read-only view of the Ethernet group; callers that need the concrete type
                    /// call GetVar instead of casting.
                    /// </summary>
                    public interface IControlViaEthernetT {
                        EXCMVarsT.TypeNetworkPortLimitedT Port { get; }
                        ControlViaEthernetT GetVar();
                    }

                    /// <summary>
                    /// Composite variable holding only the network port used when the drive is
                    /// controlled over Ethernet.
                    /// </summary>
                    public class ControlViaEthernetT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.ControlInterfaceT.IControlViaEthernetT {
                        /// <summary>
                        /// Typed shortcut to the child registered as "Port"; set directly by the
                        /// name/factory constructor and by SetFields on copies.
                        /// </summary>
                        private EXCMVarsT.TypeNetworkPortLimitedT port;

                        /// <summary>
                        /// DefaultSaveData is set before the child is added and Fixed only after,
                        /// so the group is marked Fixed once its single member is in place.
                        /// </summary>
                        public ControlViaEthernetT(string name, VariantFactory varFactory) : base(name) {
                            DefaultSaveData = true;
                            Add(port = new EXCMVarsT.TypeNetworkPortLimitedT("Port", varFactory));
                            Fixed = true;
                        }

                        /// <summary>
                        /// The base copies the member tree, but this field starts out null in the
                        /// new object. SetFields re-binds it to the copy's own "Port" child, so the
                        /// copy never points at the source's port.
                        /// </summary>
                        public ControlViaEthernetT(ControlViaEthernetT source) : base(source) {
                            SetFields();
                        }

                        /// <summary>
                        /// Same re-binding as the public copy constructor; beginInit and
                        /// excludeExpressions go unchanged to the base copy.
                        /// </summary>
                        protected ControlViaEthernetT(ControlViaEthernetT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                            SetFields();
                        }

                        /// <summary>
                        /// Looks up the key used in the constructor; the cast throws
                        /// InvalidCastException if a member of another type sits under "Port".
                        /// </summary>
                        private void SetFields() {
                            port = (EXCMVarsT.TypeNetworkPortLimitedT)Members["Port"];
                        }

                        /// <summary>
                        /// Explicit implementation, so Port is reachable only through an
                        /// IControlViaEthernetT reference.
                        /// </summary>
                        EXCMVarsT.TypeNetworkPortLimitedT EXCMVarsT.CmmoBaseT.DataT.ControlInterfaceT.IControlViaEthernetT.Port {
                            get { return port; }
                        }

                        /// <summary>
                        /// Returns the instance itself, giving interface holders the concrete type
                        /// without a cast.
                        /// </summary>
                        ControlViaEthernetT EXCMVarsT.CmmoBaseT.DataT.ControlInterfaceT.IControlViaEthernetT.GetVar() {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Read-only view of the CANopen settings: baud rate, node ID and profile.
                    /// </summary>
                    public interface ICanOpenT {
                        EXCMVarsT.CanOpenBaudratesT Baudrate { get; }
                        EXCMVarsT.TypeCanOpenNodeIdLimitedT CanID { get; }
                        EXCMVarsT.CanOpenProfilesT Profile { get; }
                        CanOpenT GetVar();
                    }

                    /// <summary>
                    /// Composite variable grouping the three CANopen parameters, each built from
                    /// the shared variant factory.
                    /// </summary>
                    public class CanOpenT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.ControlInterfaceT.ICanOpenT {
                        private EXCMVarsT.CanOpenBaudratesT baudrate;
                        private EXCMVarsT.TypeCanOpenNodeIdLimitedT canID;
                        private EXCMVarsT.CanOpenProfilesT profile;

                        /// <summary>
                        /// Children are added in the order Baudrate, CanID, Profile, and Fixed is
                        /// set only after the last Add.
                        /// </summary>
                        public CanOpenT(string name, VariantFactory varFactory) : base(name) {
                            DefaultSaveData = true;
                            Add(baudrate = new EXCMVarsT.CanOpenBaudratesT("Baudrate", varFactory));
                            Add(canID = new EXCMVarsT.TypeCanOpenNodeIdLimitedT("CanID", varFactory));
                            Add(profile = new EXCMVarsT.CanOpenProfilesT("Profile", varFactory));
                            Fixed = true;
                        }

                        public CanOpenT(CanOpenT source) : base(source) {
                            SetFields();
                        }

                        protected CanOpenT(CanOpenT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                            SetFields();
                        }

                        /// <summary>
                        /// The three keys must match the names passed to the constructors above; a
                        /// renamed child would break copies, not new instances.
                        /// </summary>
                        private void SetFields() {
                            baudrate = (EXCMVarsT.CanOpenBaudratesT)Members["Baudrate"];
                            canID = (EXCMVarsT.TypeCanOpenNodeIdLimitedT)Members["CanID"];
                            profile = (EXCMVarsT.CanOpenProfilesT)Members["Profile"];
                        }

                        EXCMVarsT.CanOpenBaudratesT EXCMVarsT.CmmoBaseT.DataT.ControlInterfaceT.ICanOpenT.Baudrate {
                            get { return baudrate; }
                        }

                        EXCMVarsT.TypeCanOpenNodeIdLimitedT EXCMVarsT.CmmoBaseT.DataT.ControlInterfaceT.ICanOpenT.CanID {
                            get { return canID; }
                        }

                        EXCMVarsT.CanOpenProfilesT EXCMVarsT.CmmoBaseT.DataT.ControlInterfaceT.ICanOpenT.Profile {
                            get { return profile; }
                        }

                        CanOpenT EXCMVarsT.CmmoBaseT.DataT.ControlInterfaceT.ICanOpenT.GetVar() {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Selector variable built from the ControlInterfacesT type; it sits beside the
                    /// two sub-groups rather than replacing them.
                    /// </summary>
                    private EXCMVarsT.ControlInterfacesT controlInterface;
                    private CanOpenT canOpen;
                    private ControlViaEthernetT controlViaEthernet;

                    /// <summary>
                    /// Builds the selector and both nested groups from one factory, so the nested
                    /// constructors run before Fixed is set here.
                    /// </summary>
                    public ControlInterfaceT(string name, VariantFactory varFactory) : base(name) {
                        DefaultSaveData = true;
                        Add(controlInterface = new EXCMVarsT.ControlInterfacesT("ControlInterface", varFactory));
                        Add(canOpen = new CanOpenT("CanOpen", varFactory));
                        Add(controlViaEthernet = new ControlViaEthernetT("ControlViaEthernet", varFactory));
                        Fixed = true;
                    }

                    public ControlInterfaceT(ControlInterfaceT source) : base(source) {
                        SetFields();
                    }

                    protected ControlInterfaceT(ControlInterfaceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                        SetFields();
                    }

                    /// <summary>
                    /// Casts to the nested concrete classes, so the copied children under "CanOpen"
                    /// and "ControlViaEthernet" must be of those exact types.
                    /// </summary>
                    private void SetFields() {
                        controlInterface = (EXCMVarsT.ControlInterfacesT)Members["ControlInterface"];
                        canOpen = (CanOpenT)Members["CanOpen"];
                        controlViaEthernet = (ControlViaEthernetT)Members["ControlViaEthernet"];
                    }

                    EXCMVarsT.ControlInterfacesT EXCMVarsT.CmmoBaseT.DataT.IControlInterfaceT.ControlInterface {
                        get { return controlInterface; }
                    }

                    /// <summary>
                    /// Hands out the concrete child typed as its interface, which keeps the child's
                    /// setters out of the interface's reach.
                    /// </summary>
                    ICanOpenT EXCMVarsT.CmmoBaseT.DataT.IControlInterfaceT.CanOpen {
                        get { return canOpen; }
                    }

                    IControlViaEthernetT EXCMVarsT.CmmoBaseT.DataT.IControlInterfaceT.ControlViaEthernet {
                        get { return controlViaEthernet; }
                    }

                    ControlInterfaceT EXCMVarsT.CmmoBaseT.DataT.IControlInterfaceT.GetVar() {
                        return this;
                    }
                }

                public partial class TraceT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.ITraceT {
                    /// <summary>
                    /// Read-only view of the trace configuration: channels, timing settings,
                    /// trigger, display mode and an active flag.
                    /// </summary>
                    public interface IConfigurationT {
                        EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT Channel { get; }
                        EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT TraceSettings { get; }
                        EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT Trigger { get; }
                        EXCMVarsT.TraceDisplayModeT DisplayMode { get; }
                        BoolVar TraceActive { get; }
                        ConfigurationT GetVar();
                    }

                    public partial class ConfigurationT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT {
                        /// <summary>
                        /// Channel collection view: enumerable, indexable by position, with
                        /// GetCount giving the number of channels.
                        /// </summary>
                        public interface IChannelT : IEnumerable {
                            EXCMVarsT.ITraceChannelT this[int index] { get; }
                            int GetCount();
                            ChannelT GetVar();
                        }

                        /// <summary>
                        /// Timing view: resolution, duration and delay use limited time types,
                        /// while the two value counts are plain IntVars.
                        /// </summary>
                        public interface ITraceSettingsT {
                            EXCMVarsT.TypeTimeTraceResolutionLimitedT Resolution { get; }
                            EXCMVarsT.TypeTimeTraceDurationLimitedT Duration { get; }
                            EXCMVarsT.TypeTimeTraceDelayLimitedT Delay { get; }
                            IntVar ValueCount { get; }
                            IntVar ValueCountDelay { get; }
                            TraceSettingsT GetVar();
                        }

                        /// <summary>
                        /// Trigger view; which of DigitalData or NumericData takes part is decided
                        /// by DataType in the validators below.
                        /// </summary>
                        public interface ITriggerT {
                            EXCMVarsT.TraceDataTypesT DataType { get; }
                            EXCMVarsT.TraceDigitalDataT DigitalData { get; }
                            EXCMVarsT.TraceNumericDataT NumericData { get; }
                            DoubleVar Threshold { get; }
                            EXCMVarsT.TraceTriggerEdgesT Edge { get; }
                            EXCMVarsT.TraceTriggerModesT Mode { get; }
                            TriggerT GetVar();
                        }

                        public partial class TriggerT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT {
                            /// <summary>
                            /// The numeric-data validator applies only when the parent's DataType
                            /// is 0, and the digital-data validators only when it is 1.
                            /// </summary>
                            private EXCMVarsT.TraceDataTypesT dataType;
                            private EXCMVarsT.TraceDigitalDataT digitalData;
                            private EXCMVarsT.TraceNumericDataT numericData;
                            /// <summary>
                            /// Trigger level whose allowed range depends on the code held in
                            /// numericData; the limit set is chosen per code in DoInit.
                            /// </summary>
                            private DoubleVar threshold;
                            private EXCMVarsT.TraceTriggerEdgesT edge;
                            private EXCMVarsT.TraceTriggerModesT mode;

                            /// <summary>
                            /// Calls the base first, then attaches validators. threshold,
                            /// numericData and digitalData must already be assigned here, or the
                            /// AddValidator calls throw NullReferenceException.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory) {
                                base.DoInit(calcFactory);
                                // Each Validator gets a check expression, a message key (empty for
                                // all threshold validators), a condition, a flag and the factory.
                                // This one and the next two use the Position.Trace limits.
                                // Example: with Configuration.Present true and NumericData equal
                                // to 0x1003800, a threshold of 5 passes only when Minimum <= 5 <=
                                // Maximum.
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003800)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003C00)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1006000)", true, calcFactory));
                                // These three codes check the threshold against Velocity.Trace
                                // limits. Each condition tests only Configuration.Present and
                                // NumericData, not DataType.
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003900)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003D00)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1006100)", true, calcFactory));
                                // This single code uses the Velocity.UserNegative limits, and the
                                // next one the Acceleration.UserNegative limits, instead of a
                                // Trace limit set.
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1016E00)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.UserNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.UserNegative.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1004800)", true, calcFactory));
                                // These three codes use the Current.Trace limits.
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003A00)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003E00)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1006200)", true, calcFactory));
                                // Of the three force codes, 0x1003B00 and 0x1006300 use
                                // Force.Trace, while 0x1003F00 in between uses Force.ForceRecord.
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003B00)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.ForceRecord.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.ForceRecord.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003F00)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1006300)", true, calcFactory));
                                // Single-code checks against the intermediate-circuit voltage
                                // limits and, on the next line, the temperature limits.
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1004100)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Temperature.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Temperature.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1004200)", true, calcFactory));
                                // Both codes here share the RecordNumber limits, and the two after
                                // them share the WarningError limits.
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.RecordNumber.Minimum} & {this} <= {CmmoBase.Runtime.Limits.RecordNumber.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1008D00)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.RecordNumber.Minimum} & {this} <= {CmmoBase.Runtime.Limits.RecordNumber.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1001F00)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.WarningError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.WarningError.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x100BF00)", true, calcFactory));
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.WarningError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.WarningError.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x100D500)", true, calcFactory));
                                // This code is checked against the I2TLevel limits. A NumericData
                                // code that matches none of these conditions gets no threshold
                                // check at all.
                                threshold.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.I2TLevel.Minimum} & {this} <= {CmmoBase.Runtime.Limits.I2TLevel.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1011F00)", true, calcFactory));
                                // Unlike the range checks, this code checks the threshold with the
                                // IsValidOperationMode function on the value itself.
                                threshold.AddValidator(new Validator("IsValidOperationMode(this)", "", "CmmoBase.Runtime.Configuration.Present & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1007900)", true, calcFactory));
                                // When DataType is 0 and Motor.Operation.OperationMode is 1, seven
                                // codes are rejected: two position codes, two velocity codes and
                                // three force codes. The codes 0x1003C00 and 0x1003D00, which
                                // share those limit sets above, are not in the list and stay
                                // allowed.
                                numericData.AddValidator(new Validator("{this} != 0x1003800 & {this} != 0x1006000 & {this} != 0x1003900 & {this} != 0x1006100 & {this} != 0x1003B00 & {this} != 0x1003F00 & {this} != 0x1006300", "ErrorProvider_ValidTraceConfiguration", "{parent.DataType} == 0 & {CmmoBase.Data.Motor.Operation.OperationMode} == 1", true, calcFactory));
                                // With a digital trigger and no encoder configured, 0x3000004 is
                                // rejected.
                                digitalData.AddValidator(new Validator("{this} != 0x3000004", "ErrorProvider_ValidTraceConfiguration", "{parent.DataType} == 1 & !{CmmoBase.Data.Configuration.Motor.HasEncoder}", true, calcFactory));
                                // 0x3000000 is rejected unless Input1 or Input2 has Type 1; the
                                // next two lines repeat this for Type 2 with 0x3000001 and Type 3
                                // with 0x3000002. Example: Input1.Type 2 and Input2.Type 0 make
                                // this condition true, so 0x3000000 fails, while 0x3000001 passes.
                                digitalData.AddValidator(new Validator("{this} != 0x3000000", "ErrorProvider_ValidTraceConfiguration", "{parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 1 & {CmmoBase.Data.Axis.Options.Input2.Type} != 1)", true, calcFactory));
                                digitalData.AddValidator(new Validator("{this} != 0x3000001", "ErrorProvider_ValidTraceConfiguration", "{parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 2 & {CmmoBase.Data.Axis.Options.Input2.Type} != 2)", true, calcFactory));
                                digitalData.AddValidator(new Validator("{this} != 0x3000002", "ErrorProvider_ValidTraceConfiguration", "{parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 3 & {CmmoBase.Data.Axis.Options.Input2.Type} != 3)", true, calcFactory));
                            }

                            /// <summary>
                            /// Re-binds all six fields by name after a copy. DoInit depends on
                            /// threshold, numericData and digitalData from here, so the keys must
                            /// match the child names.
                            /// </summary>
                            private void SetFields() {
                                dataType = (EXCMVarsT.TraceDataTypesT)Members["DataType"];
                                digitalData = (EXCMVarsT.TraceDigitalDataT)Members["DigitalData"];
                                numericData = (EXCMVarsT.TraceNumericDataT)Members["NumericData"];
                                threshold = (DoubleVar)Members["Threshold"];
                                edge = (EXCMVarsT.TraceTriggerEdgesT)Members["Edge"];
                                mode = (EXCMVarsT.TraceTriggerModesT)Members["Mode"];
                            }

                            /// <summary>
                            /// The trigger getters are explicit implementations, so plain TriggerT
                            /// references do not show these properties.
                            /// </summary>
                            EXCMVarsT.TraceDataTypesT EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.DataType {
                                get { return dataType; }
                            }

                            EXCMVarsT.TraceDigitalDataT EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.DigitalData {
                                get { return digitalData; }
                            }

                            EXCMVarsT.TraceNumericDataT EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.NumericData {
                                get { return numericData; }
                            }

                            DoubleVar EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.Threshold {
                                get { return threshold; }
                            }

                            EXCMVarsT.TraceTriggerEdgesT EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.Edge {
                                get { return edge; }
                            }

                            EXCMVarsT.TraceTriggerModesT EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.Mode {
                                get { return mode; }
                            }

                            /// <summary>
                            /// Returns the instance itself, giving ITriggerT holders the concrete
                            /// TriggerT.
                            /// </summary>
                            TriggerT EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT.GetVar() {
                                return this;
                            }
                        }
                    }
                }

                public partial class IdentificationT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.IIdentificationT {
                    /// <summary>
                    /// Typed identification fields: productType is a LongVar, busProtocol uses
                    /// BusProtocolsT, and the others are IntVars.
                    /// </summary>
                    private LongVar productType;
                    private IntVar motorTechnology;
                    private IntVar nominalCurrent;
                    private IntVar inputVoltage;
                    private EXCMVarsT.BusProtocolsT busProtocol;
                    private IntVar switchInputOutput;
                    private IntVar countPhases;
                    private IntVar panel;
                    private IntVar measuringUnit;
                    private IntVar design;
                    private IntVar flangeSize;
                    private IntVar constructionSize;
                    private IntVar electricConnection;
                    private IntVar brake;
                }
            }
        }
    }
}
