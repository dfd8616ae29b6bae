/*
 * Defines part of a nested tree of editor variables for a device's status I/O bus and its device
 * data. The tree is built on the SDK's complex-variable base class and exposed through narrow
 * interfaces that only have getters. Each concrete class keeps typed references to its children in
 * private fields. The name-based constructor creates each child, registers it with Add, sets save
 * defaults and sets Fixed last. The copy constructors leave child population to the base class and
 * then call SetFields, which reads each field back from Members by name. Both paths therefore
 * depend on the child-name strings and the SetFields lookup keys matching exactly.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
    
    
    public partial class CMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMOSTVarsT {
        
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.ICmmoBaseT {
            
            public partial class DeviceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.IDeviceT {
                
                public partial class StatusT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DeviceT.IStatusT {
                    
                    public partial class IOBusT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IIOBusT {
                        
                        public partial class InputsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT {

                            /// <summary>
                            /// Explicit interface implementation, so this getter is reachable only
                            /// through an IInputsT reference and not on InputsT itself. It returns
                            /// the stored BoolVar child object, not a bool, so the caller receives
                            /// the variable object and works with its value through it.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.Mode {
                                get {
                                    return this.mode;
                                }
                            }

                            /// <summary>
                            /// Same pattern as Mode: it returns the child object held in its field.
                            /// The field and the Members entry must refer to the same instance, or
                            /// callers of this getter and code walking Members would see different
                            /// variables.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.Homing {
                                get {
                                    return this.homing;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.BrakeControl {
                                get {
                                    return this.brakeControl;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.ControlEnable {
                                get {
                                    return this.controlEnable;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.Reset {
                                get {
                                    return this.reset;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.ReferenceInput {
                                get {
                                    return this.referenceInput;
                                }
                            }

                            /// <summary>
                            /// Returns the field unchanged and does no lookup in Members, so the
                            /// result depends entirely on the field having been bound by whichever
                            /// constructor built this object.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.OpenBrakeDeleteDistance {
                                get {
                                    return this.openBrakeDeleteDistance;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.FlyingMeasure {
                                get {
                                    return this.flyingMeasure;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.SwitchInput1 {
                                get {
                                    return this.switchInput1;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.SwitchInput2 {
                                get {
                                    return this.switchInput2;
                                }
                            }

                            /// <summary>
                            /// StoInput1 and StoInput2 are exposed as two separate children with
                            /// their own getters, and nothing in this code combines them into one
                            /// value.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.StoInput1 {
                                get {
                                    return this.stoInput1;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.StoInput2 {
                                get {
                                    return this.stoInput2;
                                }
                            }

                            /// <summary>
                            /// Returns this same instance typed as InputsT. Code holding only the
                            /// IInputsT view can reach the full class this way, without a cast and
                            /// without getting a copy.
                            /// </summary>
                            CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.InputsT CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.GetVar() {
                                return this;
                            }
                        }
                        
                        /// <summary>
                        /// Holds nineteen boolean status children, each with its own private field,
                        /// and exposes each one only through IOutputsT. Fields are bound either
                        /// directly in the name constructor or by SetFields after a copy. Adding,
                        /// removing or renaming a child means changing the field, the constructor
                        /// creation, the save-flag line, SetFields and the interface getter
                        /// together.
                        /// </summary>
                        public  class OutputsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT {
                            
                            /// <summary>
                            /// Backing field for the MotionComplete child. Like every field below,
                            /// it is assigned in the name constructor and again in SetFields, and
                            /// in both cases it ends up holding the object registered under that
                            /// member name.
                            /// </summary>
                            private Zallevia.EditorSDK.Data.BoolVar motionComplete;
                            
                            /// <summary>
                            /// The seven OnPositionNumber fields are interleaved with other flags
                            /// rather than grouped. The declaration order, the creation order in
                            /// the constructor and the SetFields order all follow that same
                            /// interleaving.
                            /// </summary>
                            private Zallevia.EditorSDK.Data.BoolVar onPositionNumber1;
                            
                            private Zallevia.EditorSDK.Data.BoolVar ackStart;
                            
                            private Zallevia.EditorSDK.Data.BoolVar ackTeach;
                            
                            private Zallevia.EditorSDK.Data.BoolVar onPositionNumber2;
                            
                            private Zallevia.EditorSDK.Data.BoolVar stopped;
                            
                            private Zallevia.EditorSDK.Data.BoolVar onPositionNumber3;
                            
                            private Zallevia.EditorSDK.Data.BoolVar onMove;
                            
                            private Zallevia.EditorSDK.Data.BoolVar onPositionNumber4;
                            
                            private Zallevia.EditorSDK.Data.BoolVar torqueLimitReached;
                            
                            private Zallevia.EditorSDK.Data.BoolVar onPositionNumber5;
                            
                            /// <summary>
                            /// Named only by number. This code gives it no role beyond being one
                            /// more boolean child registered under the name Configurable1.
                            /// </summary>
                            private Zallevia.EditorSDK.Data.BoolVar configurable1;
                            
                            private Zallevia.EditorSDK.Data.BoolVar onPositionNumber6;
                            
                            private Zallevia.EditorSDK.Data.BoolVar configurable2;
                            
                            private Zallevia.EditorSDK.Data.BoolVar onPositionNumber7;
                            
                            private Zallevia.EditorSDK.Data.BoolVar inZone;
                            
                            private Zallevia.EditorSDK.Data.BoolVar referenced;
                            
                            private Zallevia.EditorSDK.Data.BoolVar ready;
                            
                            /// <summary>
                            /// Last field declared and last child created and added in the name
                            /// constructor. The save flags are set only after this child exists.
                            /// </summary>
                            private Zallevia.EditorSDK.Data.BoolVar alarm;

                            /// <summary>
                            /// Builds the full child set from scratch. It sets the container's own
                            /// save default, creates each BoolVar under its member name, stores it
                            /// in its field and registers it with Add. It then marks every child
                            /// for default saving and sets Fixed last.
                            /// </summary>
                            public OutputsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                    base(name) {
                                // Applies to the container only. The children do not yet exist at
                                // this point, and their own DefaultSaveData flags are set one by
                                // one further down.
                                this.DefaultSaveData = true;
                                // A single local is reused for every child. Each chained
                                // assignment stores the new object both in its field and in tmp,
                                // and Add then registers that same object, so the field and the
                                // registered member are one instance.
                                Zallevia.EditorSDK.Data.BoolVar tmp;
                                // The string passed here becomes the member name, and SetFields
                                // looks the child up with the identical literal. The two must be
                                // changed together, or the copy path would look for a member that
                                // the name constructor never created.
                                this.motionComplete = tmp = new Zallevia.EditorSDK.Data.BoolVar("MotionComplete");
                                this.Add(tmp);
                                this.onPositionNumber1 = tmp = new Zallevia.EditorSDK.Data.BoolVar("OnPositionNumber1");
                                this.Add(tmp);
                                this.ackStart = tmp = new Zallevia.EditorSDK.Data.BoolVar("AckStart");
                                this.Add(tmp);
                                this.ackTeach = tmp = new Zallevia.EditorSDK.Data.BoolVar("AckTeach");
                                this.Add(tmp);
                                this.onPositionNumber2 = tmp = new Zallevia.EditorSDK.Data.BoolVar("OnPositionNumber2");
                                this.Add(tmp);
                                this.stopped = tmp = new Zallevia.EditorSDK.Data.BoolVar("Stopped");
                                this.Add(tmp);
                                this.onPositionNumber3 = tmp = new Zallevia.EditorSDK.Data.BoolVar("OnPositionNumber3");
                                this.Add(tmp);
                                this.onMove = tmp = new Zallevia.EditorSDK.Data.BoolVar("OnMove");
                                this.Add(tmp);
                                this.onPositionNumber4 = tmp = new Zallevia.EditorSDK.Data.BoolVar("OnPositionNumber4");
                                this.Add(tmp);
                                this.torqueLimitReached = tmp = new Zallevia.EditorSDK.Data.BoolVar("TorqueLimitReached");
                                this.Add(tmp);
                                this.onPositionNumber5 = tmp = new Zallevia.EditorSDK.Data.BoolVar("OnPositionNumber5");
                                this.Add(tmp);
                                this.configurable1 = tmp = new Zallevia.EditorSDK.Data.BoolVar("Configurable1");
                                this.Add(tmp);
                                this.onPositionNumber6 = tmp = new Zallevia.EditorSDK.Data.BoolVar("OnPositionNumber6");
                                this.Add(tmp);
                                this.configurable2 = tmp = new Zallevia.EditorSDK.Data.BoolVar("Configurable2");
                                this.Add(tmp);
                                this.onPositionNumber7 = tmp = new Zallevia.EditorSDK.Data.BoolVar("OnPositionNumber7");
                                this.Add(tmp);
                                this.inZone = tmp = new Zallevia.EditorSDK.Data.BoolVar("InZone");
                                this.Add(tmp);
                                this.referenced = tmp = new Zallevia.EditorSDK.Data.BoolVar("Referenced");
                                this.Add(tmp);
                                this.ready = tmp = new Zallevia.EditorSDK.Data.BoolVar("Ready");
                                this.Add(tmp);
                                this.alarm = tmp = new Zallevia.EditorSDK.Data.BoolVar("Alarm");
                                this.Add(tmp);
                                // Each of the nineteen children gets DefaultSaveData set to true,
                                // and each field appears exactly once in this block although the
                                // order differs from the creation order. A newly added child needs
                                // a line here as well as in creation, SetFields and the interface.
                                this.torqueLimitReached.DefaultSaveData = true;
                                this.onPositionNumber6.DefaultSaveData = true;
                                this.onPositionNumber4.DefaultSaveData = true;
                                this.motionComplete.DefaultSaveData = true;
                                this.ackStart.DefaultSaveData = true;
                                this.referenced.DefaultSaveData = true;
                                this.configurable1.DefaultSaveData = true;
                                this.onPositionNumber3.DefaultSaveData = true;
                                this.onPositionNumber1.DefaultSaveData = true;
                                this.configurable2.DefaultSaveData = true;
                                this.onPositionNumber7.DefaultSaveData = true;
                                this.inZone.DefaultSaveData = true;
                                this.onPositionNumber5.DefaultSaveData = true;
                                this.onMove.DefaultSaveData = true;
                                this.alarm.DefaultSaveData = true;
                                this.ackTeach.DefaultSaveData = true;
                                this.onPositionNumber2.DefaultSaveData = true;
                                this.stopped.DefaultSaveData = true;
                                this.ready.DefaultSaveData = true;
                                // Set only after the last Add and the last flag change. All the
                                // construction work above therefore happens while Fixed is still
                                // unset on this object.
                                this.Fixed = true;
                            }

                            /// <summary>
                            /// Copy path. The base constructor receives the source and is left to
                            /// fill this object's members. This class's fields stay null until
                            /// SetFields binds them from Members, because no code in this class
                            /// assigns them before that.
                            /// </summary>
                            public OutputsT(CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.OutputsT source) : 
                                    base(source) {
                                // Must run after the base constructor has finished, because every
                                // field is read back from Members by name. Without this call each
                                // explicit getter would return null.
                                this.SetFields();
                            }

                            /// <summary>
                            /// Protected variant that passes beginInit and excludeExpressions
                            /// straight to the base constructor. It then rebinds fields exactly as
                            /// the public copy constructor does, so both copy routes end with the
                            /// same field bindings.
                            /// </summary>
                            protected OutputsT(CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.OutputsT source, bool beginInit, bool excludeExpressions) : 
                                    base(source, beginInit, excludeExpressions) {
                                this.SetFields();
                            }

                            /// <summary>
                            /// Overrides the initialization hook only to forward calcFactory to the
                            /// base implementation. No setup specific to the output children
                            /// happens here.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Rebinds every field from Members by name after a copy. Each explicit
                            /// cast requires the stored member to be a BoolVar: a member of another
                            /// type throws InvalidCastException, while a null entry leaves the
                            /// field null. The keys are the same literals the name constructor uses
                            /// when creating children.
                            /// </summary>
                            private void SetFields() {
                                // Example: after copying an OutputsT built by the name
                                // constructor, Members holds a BoolVar under MotionComplete, so
                                // this line makes the field point at that member of this object.
                                this.motionComplete = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["MotionComplete"]));
                                this.onPositionNumber1 = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["OnPositionNumber1"]));
                                this.ackStart = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["AckStart"]));
                                this.ackTeach = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["AckTeach"]));
                                this.onPositionNumber2 = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["OnPositionNumber2"]));
                                this.stopped = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["Stopped"]));
                                this.onPositionNumber3 = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["OnPositionNumber3"]));
                                this.onMove = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["OnMove"]));
                                this.onPositionNumber4 = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["OnPositionNumber4"]));
                                this.torqueLimitReached = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["TorqueLimitReached"]));
                                this.onPositionNumber5 = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["OnPositionNumber5"]));
                                this.configurable1 = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["Configurable1"]));
                                this.onPositionNumber6 = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["OnPositionNumber6"]));
                                this.configurable2 = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["Configurable2"]));
                                this.onPositionNumber7 = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["OnPositionNumber7"]));
                                this.inZone = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["InZone"]));
                                this.referenced = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["Referenced"]));
                                this.ready = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["Ready"]));
                                this.alarm = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["Alarm"]));
                            }

                            /// <summary>
                            /// Returns whichever object the active constructor path bound. That is
                            /// the instance stored in Members under MotionComplete, because both
                            /// the name constructor and SetFields take the field from that same
                            /// object.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.MotionComplete {
                                get {
                                    return this.motionComplete;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.OnPositionNumber1 {
                                get {
                                    return this.onPositionNumber1;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.AckStart {
                                get {
                                    return this.ackStart;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.AckTeach {
                                get {
                                    return this.ackTeach;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.OnPositionNumber2 {
                                get {
                                    return this.onPositionNumber2;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.Stopped {
                                get {
                                    return this.stopped;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.OnPositionNumber3 {
                                get {
                                    return this.onPositionNumber3;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.OnMove {
                                get {
                                    return this.onMove;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.OnPositionNumber4 {
                                get {
                                    return this.onPositionNumber4;
                                }
                            }

                            /// <summary>
                            /// Like every getter here, it does no lookup of its own. A field left
                            /// unbound because of a mismatched key in SetFields would surface here
                            /// as a null result rather than an exception from this getter.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.TorqueLimitReached {
                                get {
                                    return this.torqueLimitReached;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.OnPositionNumber5 {
                                get {
                                    return this.onPositionNumber5;
                                }
                            }

                            /// <summary>
                            /// The interface exposes the numbered configurable flags under the same
                            /// names they are registered with, Configurable1 and Configurable2.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.Configurable1 {
                                get {
                                    return this.configurable1;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.OnPositionNumber6 {
                                get {
                                    return this.onPositionNumber6;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.Configurable2 {
                                get {
                                    return this.configurable2;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.OnPositionNumber7 {
                                get {
                                    return this.onPositionNumber7;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.InZone {
                                get {
                                    return this.inZone;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.Referenced {
                                get {
                                    return this.referenced;
                                }
                            }

                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.Ready {
                                get {
                                    return this.ready;
                                }
                            }

                            /// <summary>
                            /// Last getter in declaration order. It returns the field bound from
                            /// the Alarm member.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.Alarm {
                                get {
                                    return this.alarm;
                                }
                            }

                            /// <summary>
                            /// Returns this instance typed as OutputsT. Callers holding only
                            /// IOutputsT can reach the concrete class, and with it the members
                            /// inherited from the complex-variable base, without casting.
                            /// </summary>
                            CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.OutputsT CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.GetVar() {
                                return this;
                            }
                        }
                        
                        /// <summary>
                        /// View of the input flags with getters only. Every member hands out a
                        /// BoolVar object rather than a bool, and GetVar converts the view back to
                        /// the concrete InputsT. A class implementing it must supply all
                        /// twenty-five flag getters plus GetVar.
                        /// </summary>
                        public  interface IInputsT {
                            
                            /// <summary>
                            /// The seven PositionNumber flags are spread through the list, with
                            /// jog, start, teach and stop flags between them. Member order in an
                            /// interface does not affect how implementations bind to it, since C#
                            /// matches members by name and type.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar PositionNumber1 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar PositionNumber2 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar PositionNumber3 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar PositionNumber4 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar JogPositive {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar PositionNumber5 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar JogNegative {
                                get;
                            }
                            
                            /// <summary>
                            /// Start and Teach on the input side are paired with AckStart and
                            /// AckTeach on the output side by name only. Nothing in this code links
                            /// their values.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar Start {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar Teach {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar PositionNumber6 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar Stopover {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar Stop {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar PositionNumber7 {
                                get;
                            }
                            
                            /// <summary>
                            /// Mode through StoInput2 are the getters whose explicit
                            /// implementations appear in the InputsT part of this file, each
                            /// returning the matching private field.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar Mode {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar Homing {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar BrakeControl {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar ControlEnable {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar Reset {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar ReferenceInput {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar OpenBrakeDeleteDistance {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar FlyingMeasure {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar SwitchInput1 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar SwitchInput2 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar StoInput1 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar StoInput2 {
                                get;
                            }

                            /// <summary>
                            /// Returns the concrete InputsT. The implementation in this file
                            /// returns the same instance, so the result is the object behind the
                            /// interface and not a copy.
                            /// </summary>
                            CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.InputsT GetVar();
                        }
                        
                        /// <summary>
                        /// View, with getters only, of the nineteen output flags that OutputsT
                        /// implements explicitly. The property names here match the member-name
                        /// strings OutputsT registers, but the getters return fields, so the
                        /// binding goes through SetFields and the constructor rather than through
                        /// these names.
                        /// </summary>
                        public  interface IOutputsT {
                            
                            /// <summary>
                            /// Each property's type is BoolVar, so any implementer must return the
                            /// variable object itself.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar MotionComplete {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar OnPositionNumber1 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar AckStart {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar AckTeach {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar OnPositionNumber2 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar Stopped {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar OnPositionNumber3 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar OnMove {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar OnPositionNumber4 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar TorqueLimitReached {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar OnPositionNumber5 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar Configurable1 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar OnPositionNumber6 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar Configurable2 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar OnPositionNumber7 {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar InZone {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar Referenced {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar Ready {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar Alarm {
                                get;
                            }
                            
                            /// <summary>
                            /// Gives back the concrete OutputsT behind this view. In OutputsT it
                            /// returns this, so a caller can move between the interface view and
                            /// the full object freely.
                            /// </summary>
                            CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.OutputsT GetVar();
                        }
                    }
                    
                    /// <summary>
                    /// Top view of the I/O bus. It gives access to the input and output views and,
                    /// through GetVar, to the IOBusT object itself. Both child properties return
                    /// interface types, so callers reach the concrete children only through their
                    /// own GetVar.
                    /// </summary>
                    public  interface IIOBusT {
                        
                        /// <summary>
                        /// Returns the IInputsT view. A caller needing the concrete InputsT calls
                        /// GetVar on the result.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT Inputs {
                            get;
                        }
                        
                        /// <summary>
                        /// Returns the IOutputsT view, which exposes the nineteen output flags
                        /// through getters only.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT Outputs {
                            get;
                        }

                        /// <summary>
                        /// Returns the concrete IOBusT so code holding the interface can reach the
                        /// full object.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT GetVar();
                    }
                }
                
                public partial class DataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT {
                    
                    /// <summary>
                    /// Integer record number. Apart from the container itself, this child and its
                    /// string counterpart are the only ones whose DefaultSaveData the constructor
                    /// sets.
                    /// </summary>
                    private Zallevia.EditorSDK.Data.IntVar recordNumber;
                    
                    /// <summary>
                    /// Text form kept as its own StringVar child under RecordNumberString, separate
                    /// from the integer child. No code shown here derives one from the other.
                    /// </summary>
                    private Zallevia.EditorSDK.Data.StringVar recordNumberString;
                    
                    /// <summary>
                    /// Target and actual values share a type for each quantity. Position, velocity,
                    /// acceleration and force each come as a target and actual pair built from the
                    /// same typed class.
                    /// </summary>
                    private CMMOSTVarsT.TypePositionT targetPosition;
                    
                    private CMMOSTVarsT.TypePositionT actualPosition;
                    
                    private CMMOSTVarsT.TypeVelocityT targetVelocity;
                    
                    private CMMOSTVarsT.TypeVelocityT actualVelocity;
                    
                    private CMMOSTVarsT.TypeAccelerationT targetAcceleration;
                    
                    private CMMOSTVarsT.TypeAccelerationT actualAcceleration;
                    
                    private CMMOSTVarsT.TypeForceT targetForce;
                    
                    private CMMOSTVarsT.TypeForceT actualForce;
                    
                    /// <summary>
                    /// The only current child, so the constructor builds and adds it in one
                    /// expression without a typed temporary.
                    /// </summary>
                    private CMMOSTVarsT.TypeCurrentT motorCurrent;
                    
                    /// <summary>
                    /// Uses the position type. It is created with the same TypePositionT class as
                    /// the target and actual positions and is bound by the same kind of cast in
                    /// SetFields.
                    /// </summary>
                    private CMMOSTVarsT.TypePositionT contouringError;
                    
                    /// <summary>
                    /// Power stage and CPU temperatures share TypeTemperatureT and are created
                    /// consecutively through the same temporary.
                    /// </summary>
                    private CMMOSTVarsT.TypeTemperatureT powerStageTemperature;
                    
                    private CMMOSTVarsT.TypeTemperatureT cpuTemperature;
                    
                    /// <summary>
                    /// Intermediate circuit and logic voltages are both TypeVoltageT children,
                    /// distinguished only by the member names they are registered under.
                    /// </summary>
                    private CMMOSTVarsT.TypeVoltageT intermediateCircuitVoltage;
                    
                    private CMMOSTVarsT.TypeVoltageT logicVoltage;
                    
                    /// <summary>
                    /// A single child of its own type, added in one expression the same way as
                    /// MotorCurrent.
                    /// </summary>
                    private CMMOSTVarsT.TypeI2TLevelT i2TLevel;
                    
                    /// <summary>
                    /// Nested complex child of type DiagnosisT, declared inside DataT. It is
                    /// created with the same factory as the typed quantity children and is the last
                    /// child added.
                    /// </summary>
                    private CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT diagnosis;

                    /// <summary>
                    /// Builds every data child in a fixed order and passes varFactory to each typed
                    /// quantity child and to the diagnosis child. It then marks the two
                    /// record-number children for default saving and sets Fixed last.
                    /// </summary>
                    public DataT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                            base(name) {
                        // Marks the container itself for default saving before any child is added.
                        // The children's flags are handled separately below.
                        this.DefaultSaveData = true;
                        // SaveMode is set on the container only. The constructor does not touch
                        // the children's own save modes.
                        this.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.AllSaveModes;
                        // Each simple child is created, stored and added in one expression. The
                        // value of an assignment is the assigned object, so Add receives the same
                        // instance the field holds.
                        this.Add(this.recordNumber = new Zallevia.EditorSDK.Data.IntVar("RecordNumber"));
                        this.Add(this.recordNumberString = new Zallevia.EditorSDK.Data.StringVar("RecordNumberString"));
                        // A typed local for each quantity type lets one chained assignment both
                        // set the field and feed Add. tmp1 is declared here and reused later for
                        // ContouringError because that child has the same type.
                        CMMOSTVarsT.TypePositionT tmp1;
                        // Every typed child receives the factory passed into this constructor, so
                        // all of them are built by the one factory the caller supplied.
                        this.targetPosition = tmp1 = new CMMOSTVarsT.TypePositionT("TargetPosition", varFactory);
                        this.Add(tmp1);
                        this.actualPosition = tmp1 = new CMMOSTVarsT.TypePositionT("ActualPosition", varFactory);
                        this.Add(tmp1);
                        CMMOSTVarsT.TypeVelocityT tmp2;
                        this.targetVelocity = tmp2 = new CMMOSTVarsT.TypeVelocityT("TargetVelocity", varFactory);
                        this.Add(tmp2);
                        this.actualVelocity = tmp2 = new CMMOSTVarsT.TypeVelocityT("ActualVelocity", varFactory);
                        this.Add(tmp2);
                        CMMOSTVarsT.TypeAccelerationT tmp3;
                        this.targetAcceleration = tmp3 = new CMMOSTVarsT.TypeAccelerationT("TargetAcceleration", varFactory);
                        this.Add(tmp3);
                        this.actualAcceleration = tmp3 = new CMMOSTVarsT.TypeAccelerationT("ActualAcceleration", varFactory);
                        this.Add(tmp3);
                        CMMOSTVarsT.TypeForceT tmp4;
                        this.targetForce = tmp4 = new CMMOSTVarsT.TypeForceT("TargetForce", varFactory);
                        this.Add(tmp4);
                        this.actualForce = tmp4 = new CMMOSTVarsT.TypeForceT("ActualForce", varFactory);
                        this.Add(tmp4);
                        // Only one current-typed child exists, so no temporary is declared for it.
                        this.Add(this.motorCurrent = new CMMOSTVarsT.TypeCurrentT("MotorCurrent", varFactory));
                        // Reuses tmp1 from the position pair. The local only carries the new
                        // object to Add, and whatever it held before is overwritten here.
                        this.contouringError = tmp1 = new CMMOSTVarsT.TypePositionT("ContouringError", varFactory);
                        this.Add(tmp1);
                        CMMOSTVarsT.TypeTemperatureT tmp5;
                        this.powerStageTemperature = tmp5 = new CMMOSTVarsT.TypeTemperatureT("PowerStageTemperature", varFactory);
                        this.Add(tmp5);
                        this.cpuTemperature = tmp5 = new CMMOSTVarsT.TypeTemperatureT("CpuTemperature", varFactory);
                        this.Add(tmp5);
                        CMMOSTVarsT.TypeVoltageT tmp6;
                        this.intermediateCircuitVoltage = tmp6 = new CMMOSTVarsT.TypeVoltageT("IntermediateCircuitVoltage", varFactory);
                        this.Add(tmp6);
                        this.logicVoltage = tmp6 = new CMMOSTVarsT.TypeVoltageT("LogicVoltage", varFactory);
                        this.Add(tmp6);
                        // Created and added inline. Its member name I2TLevel is the key SetFields
                        // uses to bind the i2TLevel field.
                        this.Add(this.i2TLevel = new CMMOSTVarsT.TypeI2TLevelT("I2TLevel", varFactory));
                        // The diagnosis child is added last. Its name must match the Diagnosis key
                        // in SetFields, and its type must match the cast there.
                        this.Add(this.diagnosis = new CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT("Diagnosis", varFactory));
                        // Only these two children are flagged in this constructor. The typed
                        // children keep whatever DefaultSaveData their own constructors give them.
                        this.recordNumber.DefaultSaveData = true;
                        this.recordNumberString.DefaultSaveData = true;
                        // Set after the last Add and the last flag change, so every child is
                        // registered before Fixed becomes true.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy path. The base constructor takes the source and fills this object's
                    /// members, and the typed fields stay null until SetFields runs.
                    /// </summary>
                    public DataT(CMMOSTVarsT.CmmoBaseT.DeviceT.DataT source) : 
                            base(source) {
                        // Required so that every private field, including diagnosis, points at the
                        // member held by this object's Members collection.
                        this.SetFields();
                    }

                    /// <summary>
                    /// Protected copy variant that forwards beginInit and excludeExpressions to the
                    /// base constructor, then binds fields exactly as the public copy constructor
                    /// does.
                    /// </summary>
                    protected DataT(CMMOSTVarsT.CmmoBaseT.DeviceT.DataT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Forwards calcFactory to the base initialization without adding any
                    /// DataT-specific work.
                    /// </summary>
                    protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Rebinds all eighteen fields by member name. Each cast must match the type
                    /// the name constructor used for that name, or an InvalidCastException results;
                    /// a null member leaves the field null.
                    /// </summary>
                    private void SetFields() {
                        // The IntVar cast must agree with the IntVar created under RecordNumber in
                        // the name constructor.
                        this.recordNumber = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["RecordNumber"]));
                        this.recordNumberString = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["RecordNumberString"]));
                        // Three keys map to TypePositionT: TargetPosition, ActualPosition and
                        // ContouringError, matching the three children the constructor creates
                        // with that class.
                        this.targetPosition = ((CMMOSTVarsT.TypePositionT)(this.Members["TargetPosition"]));
                        this.actualPosition = ((CMMOSTVarsT.TypePositionT)(this.Members["ActualPosition"]));
                        this.targetVelocity = ((CMMOSTVarsT.TypeVelocityT)(this.Members["TargetVelocity"]));
                        this.actualVelocity = ((CMMOSTVarsT.TypeVelocityT)(this.Members["ActualVelocity"]));
                        this.targetAcceleration = ((CMMOSTVarsT.TypeAccelerationT)(this.Members["TargetAcceleration"]));
                        this.actualAcceleration = ((CMMOSTVarsT.TypeAccelerationT)(this.Members["ActualAcceleration"]));
                        this.targetForce = ((CMMOSTVarsT.TypeForceT)(this.Members["TargetForce"]));
                        this.actualForce = ((CMMOSTVarsT.TypeForceT)(this.Members["ActualForce"]));
                        this.motorCurrent = ((CMMOSTVarsT.TypeCurrentT)(this.Members["MotorCurrent"]));
                        this.contouringError = ((CMMOSTVarsT.TypePositionT)(this.Members["ContouringError"]));
                        this.powerStageTemperature = ((CMMOSTVarsT.TypeTemperatureT)(this.Members["PowerStageTemperature"]));
                        this.cpuTemperature = ((CMMOSTVarsT.TypeTemperatureT)(this.Members["CpuTemperature"]));
                        this.intermediateCircuitVoltage = ((CMMOSTVarsT.TypeVoltageT)(this.Members["IntermediateCircuitVoltage"]));
                        this.logicVoltage = ((CMMOSTVarsT.TypeVoltageT)(this.Members["LogicVoltage"]));
                        this.i2TLevel = ((CMMOSTVarsT.TypeI2TLevelT)(this.Members["I2TLevel"]));
                        // The cast uses the nested DiagnosisT type. It requires the member stored
                        // under Diagnosis to be that class, which the name constructor creates and
                        // the copy path takes from whatever the base copy placed there.
                        this.diagnosis = ((CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT)(this.Members["Diagnosis"]));
                    }

                    /// <summary>
                    /// Explicit implementation of IDataT.RecordNumber. It returns the IntVar child
                    /// object itself and is reachable only through an IDataT reference.
                    /// </summary>
                    Zallevia.EditorSDK.Data.IntVar CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.RecordNumber {
                        get {
                            return this.recordNumber;
                        }
                    }
                }
            }
        }
    }
}
