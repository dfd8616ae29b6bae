using System;
using System.Collections;

using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR {
    /// <summary>
    /// This class contains constants.
    /// </summary>
    [CodeCoverageExcluded]
    public partial class Constants {
        /// <summary>
        /// Initializes a new instance of the <see cref="Constants"></see> class.
        /// </summary>
        public Constants() { }
                
        /// <summary>
        /// This class contains enums.
        /// </summary>
        [CodeCoverageExcluded]
        public class Enums {
            /// <summary>
            /// Initializes a new instance of the <see cref="Enums"></see> class.
            /// </summary>
            public Enums() { }

            /// <summary>
            /// Selects the analog entry type.
            /// </summary>
            public enum AnalogEntryType {
                /// <summary>Input.</summary>
                Input = 0,
                /// <summary>Output.</summary>
                Output
            }

            /// <summary>
            /// Analog Mode Current
            /// </summary>
            public enum AnalogModeCurrent {
                /// <summary>Invalid enumeration entry.</summary>
                InvalidEnumEntry = 0,
                /// <summary>Entry 0 to 20.</summary>
                Entry0to20 = 20,
                /// <summary>Entry 4 to 20.</summary>
                Entry4to20 = 22,
            }

            /// <summary>
            /// Analog Mode Voltage
            /// </summary>
            public enum AnalogModeVoltage {
                /// <summary>Entry 0-10.</summary>
                Entry0to10 = 0,
                /// <summary>Entry +- 10.</summary>
                PlusMinus10,
            }

            /// <summary>
            /// Axis type
            /// </summary>
            public enum AxisType {
                /// <summary>Linear Axis.</summary>
                LIN = 0,
                /// <summary>Rotary Axis.</summary>
                ROT
            }

            /// <summary>
            /// CAN bus baudrate.
            /// </summary>
            public enum CANBaudrate {
                /// <summary>Invalid enumeration entry.</summary>
                InvalidEnumEntry = 0,
                /// <summary>125 kBit/s</summary>
                Entry125 = 125,

                /// <summary>250 kBit/s</summary>
                Entry250 = 250,

                /// <summary>500 kBit/s</summary>
                Entry500 = 500,

                /// <summary>1000 kBit/s</summary>
                Entry1000 = 1000,
            }

            /// <summary>
            /// CIFNData
            /// </summary>
            public enum CIFNData {
                /// <summary>Within the feature group the function does not exist.</summary>
                NoFunction = 0,
                
                /// <summary>Manufacturer, type and software of the FCC and proportional directional valve.</summary>
                Identification,

                /// <summary>The actual pressure setpoint is read and the proprtional directional control valve is activated.</summary>
                DirectValveControl,

                /// <summary>device identification.</summary>
                MOTIDI,

                /// <summary>device identification as filename.</summary>
                MOTIDW,

                /// <summary>Device transfers its actual pressure setpoints to the master program.</summary>
                DrucksollwertAusgeben
            }

            /// <summary>
            /// Controller interface.
            /// </summary>
            public enum ControllerInterface {
                /// <summary>StandAlone.</summary>
                StandAlone = 0,
                /// <summary>IO.</summary>
                IO,
                /// <summary>IOProfibus.</summary>
                IOProfibus,
                /// <summary>Profibus.</summary>
                Profibus
            }

            /// <summary>
            /// Controller type.
            /// </summary>
            public enum ControllerType {
                /// <summary>PAS.</summary>
                PAS = 0,
                /// <summary>SAS.</summary>
                SAS,
                /// <summary>SST.</summary>
                SST
            }

            /// <summary>
            /// Device CMXR the type
            /// </summary>
            public enum DeviceType {
                /// <summary>Multipol.</summary>
                Multipol = 0,
                /// <summary>Can.</summary>
                Can,
                /// <summary>Profibus.</summary>
                Profibus,
                /// <summary>DeviceNet.</summary>
                DeviceNet
            }

            /// <summary>
            /// Encoder evaluations.
            /// </summary>
            public enum EncoderEvaluation {
                /// <summary>Invalid enumeration entry.</summary>
                InvalidEnumEntry = 0,
                /// <summary>Once.</summary>
                Once,
                /// <summary>Twice.</summary>
                Twice,
                /// <summary>FourTimes.</summary>
                FourTimes,
                /// <summary>UnsignedCounter.</summary>
                UnsignedCounter,
                /// <summary>SignedCounter.</summary>
                SignedCounter
            }

            /// <summary>
            /// Digital input encoder
            /// </summary>
            public enum EncoderType {
                /// <summary>+24 V.</summary>
                Entry24V = 0,
                /// <summary>RS 422.</summary>
                RS422
            }

            /// <summary>
            /// FHPP mode.
            /// </summary>
            public enum FHPPMode {
                /// <summary>Record selection.</summary>
                RecordSelection = 0x00,
                /// <summary>Direct mode.</summary>
                DirectMode = 0x40,
                /// <summary>Setup mode.</summary>
                SetupMode = 0x80,
                /// <summary>Parameter transfer.</summary>
                ParametersTransfer = 0xC0
            }

            /// <summary>
            /// FHPP request id.
            /// </summary>
            public enum FHPPRequestID {
                /// <summary>No request.</summary>
                NoRequest = 0,
                /// <summary>Read parameter.</summary>
                ReadParameter = 6,
                /// <summary>Write parameter.</summary>
                WriteParameter = 8,
                /// <summary>Read minimum.</summary>
                ReadMinimum = 19,
                /// <summary>Read maximum.</summary>
                ReadMaximum = 20
            }

            /// <summary>
            /// Handling type.
            /// </summary>
            public enum HandlingType {
                /// <summary>2 axles lines x/z.</summary>
                TwoAxesLinesXZ = 0,
                /// <summary>2 axles lines y/z.</summary>
                TwoAxesLinesYZ,
                /// <summary>2 axles plane xy.</summary>
                TwoAxesPlaneXY,
                /// <summary>3 axles cube.</summary>
                ThreeAxesCube,
                /// <summary>Tripod.</summary>
                Tripod,
                /// <summary>Interpolated.</summary>
                Interpolated,
            }

            /// <summary>
            /// Operation Mode TORNETOR ModeOfOperationIndex
            /// </summary>
            public enum ModeOfOperationIndex {
                /// <summary>Unknown.</summary>
                Unknown = -1,
                /// <summary>Nothing.</summary>
                Nothing = 0,
                /// <summary>Homing.</summary>
                Homing,
                /// <summary>Profile positioning.</summary>
                ProfilePositioning,
                /// <summary>Interpolated positioning.</summary>
                InterpolatedPositioning,
                /// <summary>Profile velocity.</summary>
                ProfileVelocity,
                /// <summary>Force.</summary>
                Force,
                /// <summary>Profile torque.</summary>
                ProfileTorque,
                /// <summary>Synchronisation.</summary>
                Synchronisation,
                /// <summary>LinkOfPositionSets.</summary>
                LinkOfPositionSets,
                /// <summary>Demo Program.</summary>
                Demo,
                /// <summary>ContinuousPositioning.</summary>
                ContinuousPositioning,
                /// <summary>Record selection.</summary>
                RecordSelection,
                /// <summary>Direct Mode.</summary>
                DirectMode,
                /// <summary>Commissioning.</summary>
                Commissioning,
                /// <summary>Parameter Channel Active.</summary>
                ParameterChannelActive
            }

            /// <summary>
            /// Input entry type.
            /// </summary>
            public enum NameListEntryType {
                /// <summary>Input.</summary>
                Input = 0,
                /// <summary>Output.</summary>
                Output,
                /// <summary>InputFixed.</summary>
                InputFixed,
                /// <summary>OutputFixed.</summary>
                OutputFixed
            }

            /// <summary>
            /// Operating mode.
            /// </summary>
            public enum OperatingMode {
                /// <summary>Profibus.</summary>
                Profibus = 0,
                /// <summary>Io.</summary>
                Io
            }

            /// <summary>
            /// Option Cards
            /// </summary>
            public enum OptionCardType {
                /// <summary>None.</summary>
                None = -1,
                /// <summary>Profibus.</summary>
                Profibus = 0,
                /// <summary>IO_8.</summary>
                IO8,
                /// <summary>IO_16.</summary>
                IO16,
                /// <summary>IO_14.</summary>
                IO14,
                /// <summary>AnalogVoltage.</summary>
                AnalogVoltage,
                /// <summary>AnalogCurrent.</summary>
                AnalogCurrent,
                /// <summary>Encoder.</summary>
                Encoder,
            }

            /// <summary>
            /// Peripheral device type.
            /// </summary>
            public enum PeripheralDeviceType {
                /// <summary>Cyclic IO.</summary>
                CyclicIO = 0,
                /// <summary>Acyclic.</summary>
                Acyclic
            }

            /// <summary>
            /// PeripheralIOCount
            /// </summary>
            public enum PeripheralIOCount {
                /// <summary>Invalid enumeration entry.</summary>
                InvalidEnumEntry = 0,
                /// <summary>0 input(s) and 16 output(s).</summary>
                Entry0I16Q = 10016,
                /// <summary>0 input(s) and 32 output(s).</summary>
                Entry0I32Q = 10032,
                /// <summary>16 input(s) and 0 output(s).</summary>
                Entry16I0Q = 11600,
                /// <summary>16 input(s) and 16 output(s).</summary>
                Entry16I16Q = 11616,
                /// <summary>16 input(s) and 32 output(s).</summary>
                Entry16I32Q = 11632,
                /// <summary>32 input(s) and 0 output(s).</summary>
                Entry32I0Q = 13200,
                /// <summary>32 input(s) and 16 output(s).</summary>
                Entry32I16Q = 13216,
                /// <summary>32 input(s) and 32 output(s).</summary>
                Entry32I32Q = 13232,
            }

            /// <summary>
            /// Profibus bus interface.
            /// </summary>
            public enum ProfibusInterface {
                /// <summary>Entry_1.</summary>
                Entry1 = 0,
                /// <summary>Entry_2.</summary>
                Entry2 = 1
            }

            /// <summary>
            /// Program names for loading/saving.
            /// </summary>
            public enum ProgramNames {
                /// <summary>Invalid enumeration entry.</summary>
                InvalidEnumEntry = 0,
                /// <summary>Correct program name, see ProgramNameDependentStrings.</summary>
                y = -1,
            }

            /// <summary>
            /// Project names for loading/saving.
            /// </summary>
            public enum ProjectNames {
                /// <summary>Invalid enumeration entry.</summary>
                InvalidEnumEntry = 0,
                /// <summary>Correct program name, see ProgramNameDependentStrings.</summary>
                y = -1,
            }

            /// <summary>
            /// SIF NData
            /// </summary>
            public enum SIFNData {
                /// <summary>Within the feature group the function does not exist.</summary>
                NoFunction = 0,

                /// <summary>Manufacturer, type and software of the FCC and proportional directional valve.</summary>
                Identification,

                /// <summary>The actual pressure setpoint is read and the proprtional directional control valve is activated.</summary>
                DirectValveControl,

                /// <summary>The selected integrated force regulation is not active,the force acts in the increased direction.</summary>
                SECAC1,

                /// <summary>The selected integrated force regulation is not active,the force acts in the decreased direction.</summary>
                SECAC2,
            }

            /// <summary>
            /// Tripod size
            /// </summary>
            public enum TripodSize {
                /// <summary> 360mm length.</summary>
                Entry360 = 0,
                /// <summary> 500mm length.</summary>
                Entry500 = 1,
                /// <summary>750mm length.</summary>
                Entry750 = 2,
                /// <summary>1100mm length.</summary>
                Entry1100 = 3,
            }
        }

        /// <summary>
        /// This class contains types.
        /// </summary>
        public partial class Types {
            /// <summary>
            /// Initializes a new instance of the <see cref="Types"></see> class.
            /// </summary>
            public Types() { }

            /// <summary>
            /// Base type.
            /// </summary>
            public class BaseType : IArrayElementMarker {
                /// <summary>Parent base type, null if it is the root variable.</summary>
                private BaseType parent;

                /// <summary>Name of this type (only this type, without parent's type).</summary>
                private string name;

                /// <summary>If true this type is an element of an array type.</summary>
                private bool isArrayElement = false;

                bool IArrayElementMarker.IsArrayElement {
                    get { return this.isArrayElement; }
                    set { this.isArrayElement = value; }
                }

                /// <summary>
                /// Initializes a new instance of the <see cref="BaseType"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this base type.</param>
                public BaseType(BaseType parent, string name) {
                    this.parent = parent;
                    this.name = name;
                }

                /// <summary>
                /// Gets the parent.
                /// </summary>
                /// <value>
                /// Parent.
                /// </value>
                public BaseType Parent {
                    get { return this.parent; }
                }

                /// <summary>
                /// Gets the name of this base type.
                /// </summary>
                /// <value>
                /// Name of this base type.
                /// </value>
                public string Name {
                    get { return this.name; }
                }

                /// <summary>
                /// Gets the fullname of this base type (absolut path from root variable).
                /// </summary>
                /// <value>
                /// Fullname.
                /// </value>
                public string Fullname {
                    get {
                        if (this.parent != null) {
                            if (this.isArrayElement) {
                                return this.parent.Fullname + this.name;
                            }
                            return this.parent.Fullname + "." + this.name;
                        }
                        return this.name;
                    }
                }

                /// <summary>
                /// Check the variable is valid.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// If true valid.
                /// </returns>
                public bool IsValid(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.IsValid(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Check the variable is valid.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// If true valid.
                /// </returns>
                public bool IsValid(VariableCollection variableCollection) {
                    return variableCollection[this.Fullname].Valid;
                }

                /// <summary>
                /// Alls the variables inside this type are validate and put into the cache.
                /// Validating a complex variable sets all contained variables valid.
                /// Validating a variable array sets all containig variables valid.
                /// </summary>
                /// <param name="serviceProvider">The service provider.</param>
                /// <returns>
                /// Returns true if the variable is valid.
                /// </returns>
                public bool Validate(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.Validate(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Alls the variables inside this type are validate and put into the cache.
                /// Validating a complex variable sets all contained variables valid.
                /// Validating a variable array sets all containig variables valid.
                /// </summary>
                /// <param name="variableCollection">The variable collection.</param>
                /// <returns>
                /// Returns true if the variable is valid.
                /// </returns>
                public bool Validate(VariableCollection variableCollection) {
                    return variableCollection[this.Fullname].Validate();
                }

                /// <summary>
                /// Suspends variable value changed events.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                public void SuspendValueChangedEvents(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    this.SuspendValueChangedEvents(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Suspends variable value changed events.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                public void SuspendValueChangedEvents(VariableCollection variableCollection) {
                    variableCollection[this.Fullname].SuspendValueChangedEvents();
                }

                /// <summary>
                /// Resumes variable value changed events.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                public void ResumeValueChangedEvents(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    this.ResumeValueChangedEvents(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Resumes variable value changed events.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                public void ResumeValueChangedEvents(VariableCollection variableCollection) {
                    variableCollection[this.Fullname].ResumeValueChangedEvents();
                }

                /// <summary>
                /// Resumes variable value changed events.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <param name="triggerSuspendedEvents">if true triggers events caused during suspend state periode.</param>
                public void ResumeValueChangedEvents(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, bool triggerSuspendedEvents) {
                    this.ResumeValueChangedEvents(serviceProvider.GlobalVariables, triggerSuspendedEvents);
                }

                /// <summary>
                /// Resumes variable value changed events.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <param name="triggerSuspendedEvents">if true triggers events caused during suspend state periode.</param>
                public void ResumeValueChangedEvents(VariableCollection variableCollection, bool triggerSuspendedEvents) {
                    variableCollection[this.Fullname].ResumeValueChangedEvents(triggerSuspendedEvents);
                }

                /// <summary>
                /// Get event wrapper of this variable for suspended variable object.
                /// Suspended variable object cannot call events directly.
                /// </summary>
                /// <param name="variables">The variables.</param>
                /// <returns>
                /// Event wrapper object.
                /// </returns>
                public IVariableEvents Events(VariableCollection variables) {
                    if (variables == null) {
                        throw new ArgumentNullException("variables");
                    }
                    return new EventWrapper(variables, this);
                }

                /// <summary>
                /// Get event wrapper of this variable for suspended variable object.
                /// Suspended variable object cannot call events directly.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Event wrapper object.
                /// </returns>
                public IVariableEvents Events(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    if (serviceProvider == null) {
                        throw new ArgumentNullException("serviceProvider");
                    }
                    return this.Events(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Wraps the event of the SuspendedVariable object.
                /// </summary>
                private class EventWrapper : IVariableEvents {
                    /// <summary>Variables.</summary>
                    private VariableCollection variables;

                    /// <summary>Cd variable.</summary>
                    private BaseType variable;

                    /// <summary>
                    /// Occurs after a valid variable value has been changed.
                    /// Receives notification when the variable is set to any value (including NULL), or after the ChangeValue
                    /// method is called.
                    /// In case of asynchronous input, the method is called in the value thread environment.
                    /// </summary>
                    public event EventHandler ValueChanged {
                        add {
                            this.variables[this.variable.Fullname].ValueChanged += value;
                        }

                        remove {
                            this.variables[this.variable.Fullname].ValueChanged -= value;
                        }
                    }

                    /// <summary>
                    /// Occurs before a valid variable value will be changed. Value is not changing due to validation state.
                    /// Receives event when using SetValue.
                    /// In case of asynchronous input, the method is called in the value thread environment.
                    /// </summary>
                    public event Variable.VariableChangingEventHandler ValueChanging {
                        add {
                            this.variables[this.variable.Fullname].ValueChanging += value;
                        }

                        remove {
                            this.variables[this.variable.Fullname].ValueChanging -= value;
                        }
                    }

                    /// <summary>
                    /// Occurs after a valid variable value has been changed in async mode. Sets the variable synchronously to the UI thread.
                    /// Receives notification when the variable is set to any value (including NULL), or after the ChangeValue
                    /// method is called.
                    /// </summary>
                    public event EventHandler AsyncValueChanged {
                        add {
                            this.variables[this.variable.Fullname].AsyncValueChanged += value;
                        }

                        remove {
                            this.variables[this.variable.Fullname].AsyncValueChanged -= value;
                        }
                    }

                    /// <summary>
                    /// Occurs synchr. if variable validation has been changed. This event occurs in the context of
                    /// the UI thread. Validation events are synchronized with UI events to allow
                    /// better integration with external code.
                    /// Warning: Not all validation changes invokes ValueChanged or AsyncValueChanged events!
                    /// </summary>
                    public event EventHandler ValidChanged {
                        add {
                            this.variables[this.variable.Fullname].ValidChanged += value;
                        }

                        remove {
                            this.variables[this.variable.Fullname].ValidChanged -= value;
                        }
                    }

                    /// <summary>
                    /// Occurs asynchr. if variable validation has been changed. This event occurs in the context of
                    /// the variable thread.
                    /// </summary>
                    public event EventHandler AsyncValidChanged {
                        add {
                            this.variables[this.variable.Fullname].AsyncValidChanged += value;
                        }

                        remove {
                            this.variables[this.variable.Fullname].AsyncValidChanged -= value;
                        }
                    }

                    /// <summary>
                    /// Occurs at validation of the variable.
                    /// </summary>
                    public event Variable.ValdiatingEventHandler Validating {
                        add {
                            this.variables[this.variable.Fullname].Validating += value;
                        }

                        remove {
                            this.variables[this.variable.Fullname].Validating -= value;
                        }
                    }

                    /// <summary>
                    /// Occurs after parent has been changed.
                    /// </summary>
                    public event EventHandler ParentChanged {
                        add {
                            this.variables[this.variable.Fullname].ParentChanged += value;
                        }

                        remove {
                            this.variables[this.variable.Fullname].ParentChanged -= value;
                        }
                    }

                    /// <summary>
                    /// Occurs after init start.
                    /// </summary>
                    public event EventHandler InitStarted {
                        add {
                            this.variables[this.variable.Fullname].InitStarted += value;
                        }

                        remove {
                            this.variables[this.variable.Fullname].InitStarted -= value;
                        }
                    }

                    /// <summary>
                    /// Occurs after init finished.
                    /// </summary>
                    public event EventHandler InitFinished {
                        add {
                            this.variables[this.variable.Fullname].InitFinished += value;
                        }

                        remove {
                            this.variables[this.variable.Fullname].InitFinished -= value;
                        }
                    }

                    /// <summary>
                    /// Initializes a new instance of the <see cref="EventWrapper"/> class.
                    /// </summary>
                    /// <param name="variables">The variables.</param>
                    /// <param name="variable">The variable.</param>
                    public EventWrapper(VariableCollection variables, BaseType variable) {
                        this.variables = variables;
                        this.variable = variable;
                    }
                }
            }

            /// <summary>
            /// Array complex type.
            /// </summary>
            public class ArrayType : BaseType {
                /// <summary>
                /// Initializes a new instance of the <see cref="ArrayType"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this base type.</param>
                public ArrayType(BaseType parent, string name) : base(parent, name) { }

                /// <summary>
                /// Gets the number of variables in this array.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Number of variables in this array.
                /// </returns>
                public int GetCount(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.GetCount(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Gets the number of variables in this array.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Number of variables in this array.
                /// </returns>
                public int GetCount(VariableCollection variableCollection) {
                    return ((ArrayVar)variableCollection[this.Fullname]).Count;
                }

                /// <summary>
                /// Clears this array from variables.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                public void Clear(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    this.Clear(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Clears this array from variables.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                public void Clear(VariableCollection variableCollection) {
                    ((ArrayVar)variableCollection[this.Fullname]).Clear();
                }

                /// <summary>
                /// Gets the variable of this type.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Variable.
                /// </returns>
                public ArrayVar GetVariable(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.GetVariable(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Gets the variable of this type.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Variable.
                /// </returns>
                public ArrayVar GetVariable(VariableCollection variableCollection) {
                    return (ArrayVar)variableCollection[this.Fullname];
                }

                /// <summary>
                /// Provides an enumeration of the variables objects in the array.
                /// </summary>
                public abstract class Enumerable : IEnumerable, IEnumerator {
                    /// <summary>Variable collection.</summary>
                    protected VariableCollection variableCollection;

                    /// <summary>Array.</summary>
                    protected ArrayType array;

                    /// <summary>Enumerator.</summary>
                    protected IEnumerator enumerator;

                    /// <summary>
                    /// Initializes a new instance of the System.Collections.Generic.ICollection class.
                    /// </summary>
                    /// <param name="variableCollection">Variable collection.</param>
                    /// <param name="array">Array.</param>
                    public Enumerable(VariableCollection variableCollection, ArrayType array) {
                        this.variableCollection = variableCollection;
                        this.array = array;
                        this.enumerator = ((ArrayVar)variableCollection[array.Fullname]).GetEnumerator();
                    }

                    /// <summary>
                    /// Gets the enumerator.
                    /// </summary>
                    /// <returns>
                    /// Enumerator.
                    /// </returns>
                    public IEnumerator GetEnumerator() {
                        return this;
                    }

                    /// <summary>
                    /// Gets the current object.
                    /// </summary>
                    /// <value>
                    /// Current object.
                    /// </value>
                    public abstract object Current { get; }

                    /// <summary>
                    /// Sets the enumerator to its initial position, which is before the first element in the collection.
                    /// </summary>
                    public void Reset() {
                        this.enumerator.Reset();
                    }

                    /// <summary>
                    /// Advances the enumerator to the next element of the collection.
                    /// </summary>
                    /// <returns>
                    /// If the enumerator was successfully advanced to the next element, true; if the enumerator
                    /// has passed the end of the collection, false.
                    /// </returns>
                    public bool MoveNext() {
                        return this.enumerator.MoveNext();
                    }
                }
            }

            /// <summary>
            /// Complex type.
            /// </summary>
            public class ComplexType : BaseType {
                /// <summary>
                /// Initializes a new instance of the <see cref="ComplexType"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this complex type.</param>
                public ComplexType(BaseType parent, string name) : base(parent, name) { }

                /// <summary>
                /// Gets the variable of this type.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Variable.
                /// </returns>
                public ComplexVar GetVariable(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.GetVariable(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Gets the variable of this type.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Variable.
                /// </returns>
                public ComplexVar GetVariable(VariableCollection variableCollection) {
                    return (ComplexVar)variableCollection[this.Fullname];
                }
            }
            
            /// <summary>
            /// Simple type.
            /// </summary>
            public class SimpleType : BaseType {
                /// <summary>
                /// Initializes a new instance of the <see cref="SimpleType"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this simple type.</param>
                public SimpleType(BaseType parent, string name) : base(parent, name) { }

                /// <summary>
                /// Gets the variable of this type.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Variable.
                /// </returns>
                public SimpleVar GetVariable(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.GetVariable(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Gets the variable of this type.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Variable.
                /// </returns>
                public SimpleVar GetVariable(VariableCollection variableCollection) {
                    return (SimpleVar)variableCollection[this.Fullname];
                }
            }

            /// <summary>
            /// Simple type of bool.
            /// </summary>
            public class SimpleTypeBool : SimpleType {
                /// <summary>
                /// Initializes a new instance of the <see cref="SimpleTypeBool"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this simple type.</param>
                public SimpleTypeBool(BaseType parent, string name) : base(parent, name) { }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public bool GetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.GetValue(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public bool GetValue(VariableCollection variableCollection) {
                    return variableCollection[this.Fullname].Value.BoolValue;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <param name="value">value.</param>
                public void SetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, bool value) {
                    this.SetValue(serviceProvider.GlobalVariables, value);
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <param name="value">value.</param>
                public void SetValue(VariableCollection variableCollection, bool value) {
                    variableCollection[this.Fullname].Value = value;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="suspendTable">suspended variable.</param>
                /// <param name="value">value.</param>
                public void SetValue(SuspendedVariableTable suspendTable, bool value) {
                    suspendTable.SuspendVariable(this.Fullname).Value = value;
                }
            }

            /// <summary>
            /// Simple type of int.
            /// </summary>
            public class SimpleTypeInt : SimpleType {
                /// <summary>
                /// Initializes a new instance of the <see cref="SimpleTypeInt"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this simple type.</param>
                public SimpleTypeInt(BaseType parent, string name) : base(parent, name) { }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public int GetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.GetValue(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public int GetValue(VariableCollection variableCollection) {
                    return variableCollection[this.Fullname].Value.IntValue;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <param name="value">value.</param>
                public void SetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, int value) {
                    this.SetValue(serviceProvider.GlobalVariables, value);
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <param name="value">value.</param>
                public void SetValue(VariableCollection variableCollection, int value) {
                    variableCollection[this.Fullname].Value = value;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="suspendTable">suspended variable.</param>
                /// <param name="value">value.</param>
                public void SetValue(SuspendedVariableTable suspendTable, int value) {
                    suspendTable.SuspendVariable(this.Fullname).Value = value;
                }
            }

            /// <summary>
            /// Simple type of uint.
            /// </summary>
            public class SimpleTypeUint : SimpleType {
                /// <summary>
                /// Initializes a new instance of the <see cref="SimpleTypeUint"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this simple type.</param>
                public SimpleTypeUint(BaseType parent, string name) : base(parent, name) { }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public uint GetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.GetValue(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public uint GetValue(VariableCollection variableCollection) {
                    return variableCollection[this.Fullname].Value.UIntValue;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <param name="value">value.</param>
                public void SetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, uint value) {
                    this.SetValue(serviceProvider.GlobalVariables, value);
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <param name="value">value.</param>
                public void SetValue(VariableCollection variableCollection, uint value) {
                    variableCollection[this.Fullname].Value = value;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="suspendTable">suspended variable.</param>
                /// <param name="value">value.</param>
                public void SetValue(SuspendedVariableTable suspendTable, uint value) {
                    suspendTable.SuspendVariable(this.Fullname).Value = value;
                }
            }

            /// <summary>
            /// Simple type of long.
            /// </summary>
            public class SimpleTypeLong : SimpleType {
                /// <summary>
                /// Initializes a new instance of the <see cref="SimpleTypeLong"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this simple type.</param>
                public SimpleTypeLong(BaseType parent, string name) : base(parent, name) { }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public long GetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.GetValue(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public long GetValue(VariableCollection variableCollection) {
                    return variableCollection[this.Fullname].Value.LongValue;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <param name="value">value.</param>
                public void SetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, long value) {
                    this.SetValue(serviceProvider.GlobalVariables, value);
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <param name="value">value.</param>
                public void SetValue(VariableCollection variableCollection, long value) {
                    variableCollection[this.Fullname].Value = value;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="suspendTable">suspended variable.</param>
                /// <param name="value">value.</param>
                public void SetValue(SuspendedVariableTable suspendTable, long value) {
                    suspendTable.SuspendVariable(this.Fullname).Value = value;
                }
            }

            /// <summary>
            /// Simple type of double.
            /// </summary>
            public class SimpleTypeDouble : SimpleType {
                /// <summary>
                /// Initializes a new instance of the <see cref="SimpleTypeDouble"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this simple type.</param>
                public SimpleTypeDouble(BaseType parent, string name) : base(parent, name) { }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public double GetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.GetValue(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public double GetValue(VariableCollection variableCollection) {
                    return variableCollection[this.Fullname].Value.DoubleValue;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <param name="value">value.</param>
                public void SetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, double value) {
                    this.SetValue(serviceProvider.GlobalVariables, value);
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <param name="value">value.</param>
                public void SetValue(VariableCollection variableCollection, double value) {
                    variableCollection[this.Fullname].Value = value;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="suspendTable">suspended variable.</param>
                /// <param name="value">value.</param>
                public void SetValue(SuspendedVariableTable suspendTable, double value) {
                    suspendTable.SuspendVariable(this.Fullname).Value = value;
                }
            }

            /// <summary>
            /// Simple type of decimal.
            /// </summary>
            public class SimpleTypeDecimal : SimpleType {
                /// <summary>
                /// Initializes a new instance of the <see cref="SimpleTypeDecimal"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this simple type.</param>
                public SimpleTypeDecimal(BaseType parent, string name) : base(parent, name) { }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public decimal GetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.GetValue(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public decimal GetValue(VariableCollection variableCollection) {
                    return variableCollection[this.Fullname].Value.DecimalValue;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <param name="value">value.</param>
                public void SetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, decimal value) {
                    this.SetValue(serviceProvider.GlobalVariables, value);
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <param name="value">value.</param>
                public void SetValue(VariableCollection variableCollection, decimal value) {
                    variableCollection[this.Fullname].Value = value;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="suspendTable">suspended variable.</param>
                /// <param name="value">value.</param>
                public void SetValue(SuspendedVariableTable suspendTable, decimal value) {
                    suspendTable.SuspendVariable(this.Fullname).Value = value;
                }
            }

            /// <summary>
            /// Simple type of string.
            /// </summary>
            public class SimpleTypeString : SimpleType {
                /// <summary>
                /// Initializes a new instance of the <see cref="SimpleTypeString"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this simple type.</param>
                public SimpleTypeString(BaseType parent, string name) : base(parent, name) { }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public string GetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.GetValue(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Gets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Value.
                /// </returns>
                public string GetValue(VariableCollection variableCollection) {
                    return variableCollection[this.Fullname].Value.StringValue;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <param name="value">value.</param>
                public void SetValue(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, string value) {
                    this.SetValue(serviceProvider.GlobalVariables, value);
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <param name="value">value.</param>
                public void SetValue(VariableCollection variableCollection, string value) {
                    variableCollection[this.Fullname].Value = value;
                }

                /// <summary>
                /// Sets the value.
                /// </summary>
                /// <param name="suspendTable">suspended variable.</param>
                /// <param name="value">value.</param>
                public void SetValue(SuspendedVariableTable suspendTable, string value) {
                    suspendTable.SuspendVariable(this.Fullname).Value = value;
                }
            }

            /// <summary>
            /// Simple type of variant (any type).
            /// </summary>
            public class SimpleTypeVariant : SimpleType {
                /// <summary>
                /// Initializes a new instance of the <see cref="SimpleTypeVariant"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this simple type.</param>
                public SimpleTypeVariant(BaseType parent, string name) : base(parent, name) { }
            }

            /// <summary>
            /// Sequence List
            /// </summary>
            public class SequenceList : ComplexType {
                /// <summary>HasItems.</summary>
                public SimpleTypeBool HasItems;

                /// <summary>Remove button enabled.</summary>
                public SimpleTypeBool RemoveButtonEnabled;

                /// <summary>Add button enabled.</summary>
                public SimpleTypeBool AddButtonEnabled;

                /// <summary>Insert button enabled.</summary>
                public SimpleTypeBool InsertButtonEnabled;
                
                /// <summary>Repeat sequence</summary>
                public SimpleTypeBool RepeatSequence;

                /// <summary>Repeat interval.</summary>
                public SimpleTypeDouble RepeatInterval;

                /// <summary>Sequence startet.</summary>
                public SimpleTypeBool SequenceStarted;

                /// <summary>List.</summary>
                public InnerTypeList List;

                /// <summary>
                /// Gets the value from.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <param name="source">source type.</param>
                public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, SequenceList source) {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }

                /// <summary>
                /// Gets the value from.
                /// </summary>
                /// <param name="variableCollection">The variable collection.</param>
                /// <param name="source">source type.</param>
                public void GetValueFrom(VariableCollection variableCollection, SequenceList source) {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// Gets the value from.
                /// </summary>
                /// <param name="targetVariableCollection">variable collection object (target).</param>
                /// <param name="source">source type object.</param>
                /// <param name="sourceVariableCollection">variable collection object (source).</param>
                public void GetValueFrom(VariableCollection targetVariableCollection, SequenceList source, VariableCollection sourceVariableCollection) {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }

                /// <summary>
                /// Initializes a new instance of the <see cref="SequenceList"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this type.</param>
                public SequenceList(BaseType parent, string name) : base(parent, name) {
                    this.HasItems = new SimpleTypeBool(this, "HasItems");

                    this.RemoveButtonEnabled = new SimpleTypeBool(this, "RemoveButtonEnabled");

                    this.AddButtonEnabled = new SimpleTypeBool(this, "AddButtonEnabled");

                    this.InsertButtonEnabled = new SimpleTypeBool(this, "InsertButtonEnabled");

                    this.RepeatSequence = new SimpleTypeBool(this, "RepeatSequence");

                    this.RepeatInterval = new SimpleTypeDouble(this, "RepeatInterval");

                    this.SequenceStarted = new SimpleTypeBool(this, "SequenceStarted");

                    this.List = new InnerTypeList(this, "List");
                }

                /// <summary>
                /// Inner type list.
                /// </summary>
                public class InnerTypeList : ArrayType {
                    /// <summary>
                    /// Gets the item type.
                    /// One index per listed value.
                    /// </summary>
                    /// <param name="i">The list index.</param>
                    /// <returns>
                    /// Item.
                    /// </returns>
                    public InnerTypeSequenceItem this[int i] {
                        get {
                            var t = new InnerTypeSequenceItem(this, "[" + i + "]");
                            ((IArrayElementMarker)t).IsArrayElement = true;
                            return t;
                        }
                    }

                    /// <summary>
                    /// Adds a new item to this list.
                    /// </summary>
                    /// <param name="serviceProvider">service provider.</param>
                    /// <returns>
                    /// Item.
                    /// </returns>
                    public InnerTypeSequenceItem AddNew(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                        return this.AddNew(serviceProvider.GlobalVariables);
                    }

                    /// <summary>
                    /// Adds a new item to this list.
                    /// </summary>
                    /// <param name="variableCollection">variable collection.</param>
                    /// <returns>
                    /// Item.
                    /// </returns>
                    public InnerTypeSequenceItem AddNew(VariableCollection variableCollection) {
                        Variable var = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
                        return new InnerTypeSequenceItem(this, var.Name);
                    }

                    /// <summary>
                    /// Gets the enumerator.
                    /// </summary>
                    /// <param name="serviceProvider">service provider.</param>
                    /// <returns>
                    /// Enumerator.
                    /// </returns>
                    public IEnumerable GetEnumerator(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                        return this.GetEnumerator(serviceProvider.GlobalVariables);
                    }

                    /// <summary>
                    /// Gets the enumerator.
                    /// </summary>
                    /// <param name="variableCollection">variable collection.</param>
                    /// <returns>
                    /// Enumerator.
                    /// </returns>
                    public IEnumerable GetEnumerator(VariableCollection variableCollection) {
                        return new LocalEnumerable(variableCollection, this);
                    }

                    /// <summary>
                    /// Gets the value from.
                    /// </summary>
                    /// <param name="serviceProvider">service provider.</param>
                    /// <param name="source">source type.</param>
                    public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeList source) {
                        this.GetValueFrom(serviceProvider.GlobalVariables, source);
                    }

                    /// <summary>
                    /// Gets the value from.
                    /// </summary>
                    /// <param name="variableCollection">The variable collection.</param>
                    /// <param name="source">source type.</param>
                    public void GetValueFrom(VariableCollection variableCollection, InnerTypeList source) {
                        this.GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// Gets the value from.
                    /// </summary>
                    /// <param name="targetVariableCollection">variable collection object (target).</param>
                    /// <param name="source">source type object.</param>
                    /// <param name="sourceVariableCollection">variable collection object (source).</param>
                    public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeList source, VariableCollection sourceVariableCollection) {
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }

                    /// <summary>
                    /// Initializes a new instance of the <see cref="InnerTypeList"/> class.
                    /// </summary>
                    /// <param name="parent">The parent.</param>
                    /// <param name="name">The name of this type.</param>
                    public InnerTypeList(BaseType parent, string name) : base(parent, name) { }

                    /// <summary>
                    /// Type of one list item
                    /// </summary>
                    public class InnerTypeSequenceItem : ComplexType {
                        /// <summary>Origin name.</summary>
                        public SimpleTypeString Name;
                        
                        /// <summary>Position.</summary>
                        public SimpleTypeInt Position;
                        
                        /// <summary>Absolute movement.</summary>
                        public SimpleTypeBool AbsoluteMovement;

                        /// <summary>Delay time.</summary>
                        public SimpleTypeDouble DelayTime;

                        /// <summary>Comment.</summary>
                        public SimpleTypeString Comment;

                        /// <summary>
                        /// Gets the value from.
                        /// </summary>
                        /// <param name="serviceProvider">service provider.</param>
                        /// <param name="source">source type.</param>
                        public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeSequenceItem source) {
                            this.GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                        /// <summary>
                        /// Gets the value from.
                        /// </summary>
                        /// <param name="variableCollection">The variable collection.</param>
                        /// <param name="source">source type.</param>
                        public void GetValueFrom(VariableCollection variableCollection, InnerTypeSequenceItem source) {
                            this.GetValueFrom(variableCollection, source, variableCollection);
                        }

                        /// <summary>
                        /// Gets the value from.
                        /// </summary>
                        /// <param name="targetVariableCollection">variable collection object (target).</param>
                        /// <param name="source">source type object.</param>
                        /// <param name="sourceVariableCollection">variable collection object (source).</param>
                        public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeSequenceItem source, VariableCollection sourceVariableCollection) {
                            targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }

                        /// <summary>
                        /// Initializes a new instance of the <see cref="InnerTypeSequenceItem"/> class.
                        /// </summary>
                        /// <param name="parent">The parent.</param>
                        /// <param name="name">The name of this type.</param>
                        public InnerTypeSequenceItem(BaseType parent, string name) : base(parent, name) {
                            this.Name = new SimpleTypeString(this, "Name");

                            this.Position = new SimpleTypeInt(this, "Position");

                            this.AbsoluteMovement = new SimpleTypeBool(this, "AbsoluteMovement");

                            this.DelayTime = new SimpleTypeDouble(this, "DelayTime");

                            this.Comment = new SimpleTypeString(this, "Comment");
                        }
                    }
                    
                    /// <summary>
                    /// Enumeration of the variables objects in the array.
                    /// </summary>
                    public class LocalEnumerable : Enumerable {
                        /// <summary>
                        /// Initializes a new instance of the <see cref="LocalEnumerable"/> class.
                        /// </summary>
                        /// <param name="variableCollection">Variable collection.</param>
                        /// <param name="array">Array.</param>
                        public LocalEnumerable(VariableCollection variableCollection, ArrayType array) : base(variableCollection, array) { }

                        /// <summary>
                        /// Gets the current object.
                        /// </summary>
                        /// <value>
                        /// Current object.
                        /// </value>
                        public override object Current {
                            get {
                                Variable var = (Variable)this.enumerator.Current;
                                return new InnerTypeSequenceItem(this.array, var.Name);
                            }
                        }
                    }
                }
            }
            
            /// <summary>
            /// Sync list item
            /// </summary>
            public class SyncListItem : ComplexType {
                /// <summary>Index.</summary>
                public InnerTypeIndex Index;

                /// <summary>ParameterName.</summary>
                public SimpleTypeString ParameterName;

                /// <summary>DisplayValue.</summary>
                public SimpleTypeString DisplayValue;

                /// <summary>DeviceValue.</summary>
                public SimpleTypeString DeviceValue;

                /// <summary>DisplayValueDetails.</summary>
                public SimpleTypeString DisplayValueDetails;

                /// <summary>DeviceValueDetails.</summary>
                public SimpleTypeString DeviceValueDetails;

                /// <summary>Upload.</summary>
                public SimpleTypeInt Upload;
                
                /// <summary>
                /// Gets the value from.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <param name="source">source type.</param>
                public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, SyncListItem source) {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }

                /// <summary>
                /// Gets the value from.
                /// </summary>
                /// <param name="variableCollection">The variable collection.</param>
                /// <param name="source">source type.</param>
                public void GetValueFrom(VariableCollection variableCollection, SyncListItem source) {
                    this.GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// Gets the value from.
                /// </summary>
                /// <param name="targetVariableCollection">variable collection object (target).</param>
                /// <param name="source">source type object.</param>
                /// <param name="sourceVariableCollection">variable collection object (source).</param>
                public void GetValueFrom(VariableCollection targetVariableCollection, SyncListItem source, VariableCollection sourceVariableCollection) {
                    targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }

                /// <summary>
                /// Initializes a new instance of the <see cref="SyncListItem"/> class.
                /// </summary>
                /// <param name="parent">The parent.</param>
                /// <param name="name">The name of this type.</param>
                public SyncListItem(BaseType parent, string name) : base(parent, name) {
                    this.Index = new InnerTypeIndex(this, "Index");

                    this.ParameterName = new SimpleTypeString(this, "ParameterName");

                    this.DisplayValue = new SimpleTypeString(this, "DisplayValue");

                    this.DeviceValue = new SimpleTypeString(this, "DeviceValue");

                    this.DisplayValueDetails = new SimpleTypeString(this, "DisplayValueDetails");

                    this.DeviceValueDetails = new SimpleTypeString(this, "DeviceValueDetails");

                    this.Upload = new SimpleTypeInt(this, "Upload");
                }

                /// <summary>
                /// SyncListItemIndex type.
                /// </summary>
                public class InnerTypeIndex : ComplexType {
                    /// <summary>Page.</summary>
                    public SimpleTypeInt Page;

                    /// <summary>Variable.</summary>
                    public SimpleTypeInt Variable;

                    /// <summary>
                    /// Gets the value from.
                    /// </summary>
                    /// <param name="serviceProvider">service provider.</param>
                    /// <param name="source">source type.</param>
                    public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeIndex source) {
                        this.GetValueFrom(serviceProvider.GlobalVariables, source);
                    }

                    /// <summary>
                    /// Gets the value from.
                    /// </summary>
                    /// <param name="variableCollection">The variable collection.</param>
                    /// <param name="source">source type.</param>
                    public void GetValueFrom(VariableCollection variableCollection, InnerTypeIndex source) {
                        this.GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// Gets the value from.
                    /// </summary>
                    /// <param name="targetVariableCollection">variable collection object (target).</param>
                    /// <param name="source">source type object.</param>
                    /// <param name="sourceVariableCollection">variable collection object (source).</param>
                    public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeIndex source, VariableCollection sourceVariableCollection) {
                        targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }

                    /// <summary>
                    /// Initializes a new instance of the <see cref="InnerTypeIndex"/> class.
                    /// </summary>
                    /// <param name="parent">The parent.</param>
                    /// <param name="name">The name of this type.</param>
                    public InnerTypeIndex(BaseType parent, string name) : base(parent, name) {
                        this.Page = new SimpleTypeInt(this, "Page");

                        this.Variable = new SimpleTypeInt(this, "Variable");
                    }
                }
            }

            /// <summary>
            /// Sync list.
            /// </summary>
            public partial class SyncListType : ArrayType {
                /// <summary>
                /// Gets the item type.
                /// One index per listed value.
                /// </summary>
                /// <param name="i">The list index.</param>
                /// <returns>
                /// Item.
                /// </returns>
                public SyncListItem this[int i] {
                    get {
                        var t = new SyncListItem(this, "[" + i + "]");
                        ((IArrayElementMarker)t).IsArrayElement = true;
                        return t;
                    }
                }

                /// <summary>
                /// Adds a new item to this list.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Item.
                /// </returns>
                public SyncListItem AddNew(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.AddNew(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Adds a new item to this list.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Item.
                /// </returns>
                public SyncListItem AddNew(VariableCollection variableCollection) {
                    Variable var = ((ArrayVar)variableCollection[this.Fullname]).AddNew();
                    return new SyncListItem(this, var.Name);
                }

                /// <summary>
                /// Gets the enumerator.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <returns>
                /// Enumerator.
                /// </returns>
                public IEnumerable GetEnumerator(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) {
                    return this.GetEnumerator(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Gets the enumerator.
                /// </summary>
                /// <param name="variableCollection">variable collection.</param>
                /// <returns>
                /// Enumerator.
                /// </returns>
                public IEnumerable GetEnumerator(VariableCollection variableCollection) {
                    return new LocalEnumerable(variableCollection, this);
                }

                /// <summary>
                /// Gets the value from.
                /// </summary>
                /// <param name="serviceProvider">service provider.</param>
                /// <param name="source">source type.</param>
                public void GetValueFrom(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, SyncListType source) {
                    this.GetValueFrom(serviceProvider.GlobalVariables, source);
                }
            }
        }
    }
}
