/*
 * Builds the part of the configuration-variable tree that sits under the device controller and its
 * application data. It covers the Messages group (FollowingError and MotionComplete), the
 * ClosedLoop torque feed-forward numerator and denominator pairs, the Fieldbus contract, and the
 * ApplicationData children Settings, UsedFunctions and DigitalIO. Each concrete class creates its
 * children in its name-and-factory constructor, adds each one to the base complex-variable
 * collection under a string key, keeps a typed field for it, and sets Fixed last. The copy
 * constructors let the base copy build the member collection and then call SetFields, which looks
 * the children up again by the same keys. Callers reach the children through explicitly
 * implemented interfaces, and GetVar on each interface returns the concrete object.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.Common;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        /// <summary>
        /// class of Type CmmoBaseT
        /// </summary>
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            /// <summary>
            /// class of Type DeviceT
            /// </summary>
            public partial class DeviceT : GenBaseComplexVar, IDeviceT
            {
                /// <summary>
                /// class of Type ControllerT
                /// </summary>
                public partial class ControllerT : GenBaseComplexVar, IControllerT
                {
                    /// <summary>
                    /// Typed view of the Messages group. It exposes the FollowingError and
                    /// MotionComplete children through their own interfaces, and GetVar returns the
                    /// concrete MessagesT behind the interface reference.
                    /// </summary>
                    public interface IMessagesT
                    {
                        CmmoBaseT.DeviceT.ControllerT.MessagesT.IFollowingErrorT FollowingError
                        {
                            get;
                        }
                        //Node member "MotionComplete" consolidation is set
                        CmmoBaseT.DeviceT.ControllerT.MessagesT.IMotionCompleteT MotionComplete
                        {
                            get;
                        }
                        //parent function to get the instance of type MessagesT
                        MessagesT GetVar();
                    }

                    /// <summary>
                    /// class of Type MessagesT
                    /// </summary>
                    public partial class MessagesT : GenBaseComplexVar, IMessagesT
                    {
                        /// <summary>
                        /// Contract for the FollowingError node. Window and Delay are returned as
                        /// the concrete limited-variable classes rather than as interfaces, and
                        /// GetVar returns the implementing FollowingErrorT.
                        /// </summary>
                        public interface IFollowingErrorT
                        {
                            //Node member "Window" consolidation is set
                            TypePositionFollowingErrorLimitedT Window
                            {
                                get;
                            }
                            //Node member "Delay" consolidation is set
                            TypeTimeLimitedT Delay
                            {
                                get;
                            }
                            //parent function to get the instance of type FollowingErrorT
                            CmmoBaseT.DeviceT.ControllerT.MessagesT.FollowingErrorT GetVar();
                        }

                        /// <summary>
                        /// class of Type FollowingErrorT
                        /// </summary>
                        public class FollowingErrorT : GenBaseComplexVar, IFollowingErrorT
                        {
                            /// <summary>
                            /// Typed shortcut to the member stored under the key "Window". It is
                            /// the same object held in the base collection and is assigned either
                            /// by the constructor's Add line or by SetFields after a copy.
                            /// </summary>
                            private CMXHVarsT.TypePositionFollowingErrorLimitedT window;
                            /// <summary>
                            /// Typed shortcut to the member stored under the key "Delay", bound the
                            /// same way as window.
                            /// </summary>
                            private CMXHVarsT.TypeTimeLimitedT delay;

                            /// <summary>
                            /// Creates a fresh FollowingError node and passes the same variable
                            /// factory to both children. The name argument is the key a parent uses
                            /// for this node, just as this constructor uses "Window" and "Delay"
                            /// for its own children.
                            /// </summary>
                            public FollowingErrorT(string name, VariantFactory varFactory) : base(name)
                            {
                                // DefaultSaveData is set on the container itself before any child
                                // is created. Each child's settings are left to its own
                                // constructor.
                                base.DefaultSaveData = true;

                                // Each assignment inside Add stores the child in the private field
                                // and in the base collection in one step. The literal "Window"
                                // must match the key read in SetFields; if one is renamed without
                                // the other, a cloned node cannot rebind its field.
                                base.Add(window = new CMXHVarsT.TypePositionFollowingErrorLimitedT("Window", varFactory));
                                base.Add(delay = new CMXHVarsT.TypeTimeLimitedT("Delay", varFactory));
                                // Fixed is set only after both members have been added. Any new
                                // Add call belongs above this line so the node is complete when it
                                // is fixed.
                                Fixed = true;
                            }

                            //constructor to support the cloning process       
                            // not a factory  because it is used in an other object
                            public FollowingErrorT (FollowingErrorT source) : base (source)
                            {
                                // The base copy constructor provides this object's Members entries
                                // from source, but the private fields of the new object start as
                                // null. SetFields is what points window and delay at the copied
                                // members, so removing this call would leave both accessors
                                // returning null.
                                SetFields();
                            }

                            //overloaded constructor to support the cloning process       
                            // not a factory  because it is used in an other object
                            protected FollowingErrorT(FollowingErrorT source, bool beginInit, bool excludeExpressions) : 
                                base (source, beginInit, excludeExpressions)
                            {
                                // Performs the same rebinding as the public copy constructor.
                                // beginInit and excludeExpressions are passed only to the base
                                // copy and do not change which keys are looked up.
                                SetFields();
                            }       

                            /// <summary>
                            /// Rebinds the typed fields by key after a copy. The explicit casts
                            /// throw InvalidCastException if the entry under a key has a different
                            /// type, so the keys and types here must stay in step with the Add
                            /// calls in the name-and-factory constructor.
                            /// </summary>
                            private void SetFields()
                            {                      
                                window = (CMXHVarsT.TypePositionFollowingErrorLimitedT) Members["Window"];
                                delay = (CMXHVarsT.TypeTimeLimitedT) Members["Delay"];
                            }

                            /// <summary>
                            /// Explicit interface implementation, so Window can be read only
                            /// through an IFollowingErrorT reference and not directly on
                            /// FollowingErrorT.
                            /// </summary>
                            TypePositionFollowingErrorLimitedT IFollowingErrorT.Window
                            {
                                get
                                {
                                    return window;
                                }
                            }
                            /// <summary>
                            /// Also explicit, and it returns the Delay member bound by the
                            /// constructor or by SetFields.
                            /// </summary>
                            TypeTimeLimitedT IFollowingErrorT.Delay
                            {
                                get
                                {
                                    return delay;
                                }
                            }

                            /// <summary>
                            /// Returns this same instance typed as FollowingErrorT. Code that holds
                            /// only the interface can use it to reach the full variable object,
                            /// including members the interface does not declare.
                            /// </summary>
                            CmmoBaseT.DeviceT.ControllerT.MessagesT.FollowingErrorT IFollowingErrorT.GetVar()
                            {
                                return this;
                            }
                        }
                        /// <summary>
                        /// Contract for the MotionComplete node. VelocityWindow is declared as a
                        /// user-limited velocity variable, ForceWindow as a technical-limited force
                        /// variable, and GetVar returns the concrete MotionCompleteT.
                        /// </summary>
                        public interface IMotionCompleteT
                        {
                            //Node member "VelocityWindow" consolidation is set
                            TypeVelocityUserLimitedT VelocityWindow
                            {
                                get;
                            }
                            //Node member "ForceWindow" consolidation is set
                            TypeForceTechnicalLimitedT ForceWindow
                            {
                                get;
                            }
                            //parent function to get the instance of type MotionCompleteT
                            CmmoBaseT.DeviceT.ControllerT.MessagesT.MotionCompleteT GetVar();
                        }
                    }

                    /// <summary>
                    /// Contract for the ClosedLoop node. Its single child, TorqueFeedForeward, is
                    /// exposed through its own interface rather than the concrete class.
                    /// </summary>
                    public interface IClosedLoopT
                    {
                        //Node member "TorqueFeedForeward" consolidation is set
                        CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.ITorqueFeedForewardT TorqueFeedForeward
                        {
                            get;
                        }
                        //parent function to get the instance of type ClosedLoopT
                        CmmoBaseT.DeviceT.ControllerT.ClosedLoopT GetVar();
                    }

                    /// <summary>
                    /// class of Type ClosedLoopT
                    /// </summary>
                    public class ClosedLoopT : GenBaseComplexVar, IClosedLoopT
                    {
                        /// <summary>
                        /// Holds the only child of ClosedLoopT. Like every typed field in this
                        /// tree, it is valid only after the constructor or SetFields has run.
                        /// </summary>
                        private CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT torqueFeedForeward;

                        /// <summary>
                        /// Creates a ClosedLoop node with one nested TorqueFeedForeward child,
                        /// which receives the same factory so that its Base and Velocity children
                        /// are built with it too.
                        /// </summary>
                        public ClosedLoopT(string name, VariantFactory varFactory) : base(name)
                        {
                            base.DefaultSaveData = true;

                            // The key "TorqueFeedForeward", including its spelling, is the one
                            // SetFields reads back. Both places must change together.
                            base.Add(torqueFeedForeward = new CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT("TorqueFeedForeward", varFactory));
                            // Fixed is set after the single child has been added.
                            Fixed = true;
                        }

                        //constructor to support the cloning process       
                        // not a factory  because it is used in an other object
                        public ClosedLoopT (ClosedLoopT source) : base (source)
                        {
                            // Copy path: the base copy fills Members from source, and SetFields
                            // then fetches the TorqueFeedForeward entry so the field points at the
                            // copy's child instead of staying null.
                            SetFields();
                        }

                        //overloaded constructor to support the cloning process       
                        // not a factory  because it is used in an other object
                        protected ClosedLoopT(ClosedLoopT source, bool beginInit, bool excludeExpressions) : 
                            base (source, beginInit, excludeExpressions)
                        {
                            // Same rebinding for the overload that forwards beginInit and
                            // excludeExpressions to the base copy.
                            SetFields();
                        }       

                        /// <summary>
                        /// Looks up the one child by its key and casts it to the nested concrete
                        /// type. An entry of another type under that key would make the cast throw.
                        /// </summary>
                        private void SetFields()
                        {                      
                            torqueFeedForeward = (CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT) Members["TorqueFeedForeward"];
                        }

                        /// <summary>
                        /// Returns the concrete child typed as ITorqueFeedForewardT. This works
                        /// because TorqueFeedForewardT implements that interface.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.ITorqueFeedForewardT IClosedLoopT.TorqueFeedForeward
                        {
                            get
                            {
                                return torqueFeedForeward;
                            }
                        }

                        /// <summary>
                        /// Returns this instance so that callers holding IClosedLoopT can recover
                        /// the concrete ClosedLoopT.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT IClosedLoopT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// Contract for TorqueFeedForeward. Base and Velocity each expose a
                        /// Numerator and Denominator pair of UIntVar members through their own
                        /// interfaces.
                        /// </summary>
                        public interface ITorqueFeedForewardT
                        {
                            CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.IBaseT Base
                            {
                                get;
                            }
                            CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.IVelocityT Velocity
                            {
                                get;
                            }
                            CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT GetVar();
                        }

                        /// <summary>
                        /// class of Type TorqueFeedForewardT
                        /// </summary>
                        public class TorqueFeedForewardT : GenBaseComplexVar, ITorqueFeedForewardT
                        {
                            /// <summary>
                            /// Named _base with a leading underscore because base is a C# keyword
                            /// and cannot be used as a plain identifier.
                            /// </summary>
                            private CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.BaseT _base;
                            private CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.VelocityT velocity;

                            /// <summary>
                            /// Creates the TorqueFeedForeward node with two children of identical
                            /// shape, Base and Velocity. Each child creates its own Numerator and
                            /// Denominator variables and does not use the factory for them.
                            /// </summary>
                            public TorqueFeedForewardT(string name, VariantFactory varFactory) : base(name)
                            {
                                base.DefaultSaveData = true;

                                // Keys "Base" and "Velocity" here must match the lookups in
                                // SetFields, which run on every clone.
                                base.Add(_base = new CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.BaseT("Base", varFactory));
                                base.Add(velocity = new CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.VelocityT("Velocity", varFactory));
                                // Fixed is set only once both ratio children are in place.
                                Fixed = true;
                            }

                            //constructor to support the cloning process       
                            // not a factory  because it is used in an other object
                            public TorqueFeedForewardT (TorqueFeedForewardT source) : base (source)
                            {
                                // The clone gets its Members from the base copy, and SetFields
                                // then binds _base and velocity to those copied children.
                                SetFields();
                            }

                            //overloaded constructor to support the cloning process       
                            // not a factory  because it is used in an other object
                            protected TorqueFeedForewardT(TorqueFeedForewardT source, bool beginInit, bool excludeExpressions) : 
                                base (source, beginInit, excludeExpressions)
                            {
                                // Same as the public copy constructor, with the extra flags going
                                // only to the base copy.
                                SetFields();
                            }       

                            /// <summary>
                            /// Rebinds both children by key. The casts name the nested BaseT and
                            /// VelocityT classes, so moving either class would require changing
                            /// these casts as well.
                            /// </summary>
                            private void SetFields()
                            {                      
                                _base = (CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.BaseT) Members["Base"];
                                velocity = (CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.VelocityT) Members["Velocity"];
                            }

                            /// <summary>
                            /// Hands out the concrete BaseT typed as IBaseT through the explicit
                            /// implementation.
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.IBaseT ITorqueFeedForewardT.Base
                            {
                                get
                                {
                                    return _base;
                                }
                            }
                            /// <summary>
                            /// Hands out the concrete VelocityT typed as IVelocityT in the same
                            /// way.
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.IVelocityT ITorqueFeedForewardT.Velocity
                            {
                                get
                                {
                                    return velocity;
                                }
                            }

                            /// <summary>
                            /// Returns this instance for callers that hold only
                            /// ITorqueFeedForewardT.
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT ITorqueFeedForewardT.GetVar()
                            {
                                return this;
                            }

                            /// <summary>
                            /// Contract for the Base ratio: two unsigned integer variables,
                            /// Numerator and Denominator, plus GetVar for the concrete BaseT.
                            /// </summary>
                            public interface IBaseT
                            {
                                UIntVar Numerator
                                {
                                    get;
                                }
                                UIntVar Denominator
                                {
                                    get;
                                }
                                CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.BaseT GetVar();
                            }

                            /// <summary>
                            /// class of Type BaseT
                            /// </summary>
                            public class BaseT : GenBaseComplexVar, IBaseT
                            {
                                /// <summary>
                                /// Typed shortcuts to the two UIntVar members keyed "Numerator" and
                                /// "Denominator".
                                /// </summary>
                                private UIntVar numerator;
                                private UIntVar denominator;

                                /// <summary>
                                /// Creates the Base ratio node with two UIntVar children. Unlike
                                /// the composite nodes, it does not pass varFactory on; the UIntVar
                                /// constructors here take only a name.
                                /// </summary>
                                public BaseT(string name, VariantFactory varFactory) : base(name)
                                {
                                    base.DefaultSaveData = true;                                            
                                    // m is a scratch reference. After both Add lines it holds the
                                    // Denominator variable, because that is the last value
                                    // assigned to it.
                                    UIntVar m;         
                                    // The chained assignment sets numerator and m to the same new
                                    // UIntVar before it is added under the key "Numerator".
                                    base.Add(numerator = m = new UIntVar("Numerator"));
                                    base.Add(denominator = m = new UIntVar("Denominator"));
                                    // Because m refers to denominator at this point, this line and
                                    // the next together give both UIntVar members DefaultSaveData.
                                    // VelocityT does the same but names its two fields directly.
                                    m.DefaultSaveData = true;
                                    numerator.DefaultSaveData = true;
                                    // Fixed is set only after both variables have been added and
                                    // flagged.
                                    Fixed = true;
                                }

                                //constructor to support the cloning process       
                                // not a factory  because it is used in an other object
                                public BaseT (BaseT source) : base (source)
                                {
                                    // Binds numerator and denominator to the copied members, which
                                    // would otherwise stay null in the clone.
                                    SetFields();
                                }

                                //overloaded constructor to support the cloning process       
                                // not a factory  because it is used in an other object
                                protected BaseT(BaseT source, bool beginInit, bool excludeExpressions) : 
                                    base (source, beginInit, excludeExpressions)
                                {
                                    // Same rebinding for the overload that passes beginInit and
                                    // excludeExpressions on to the base.
                                    SetFields();
                                }

                                /// <summary>
                                /// Forwards to the base initialization with the same calculator
                                /// factory and adds no steps of its own.
                                /// </summary>
                                protected override void DoInit(CalculatorFactory calcFactory)
                                {
                                    base.DoInit(calcFactory);
                                }

                                /// <summary>
                                /// Fetches both ratio parts by key and casts them to UIntVar. The
                                /// keys must equal the names given to the UIntVar constructors
                                /// above.
                                /// </summary>
                                private void SetFields()
                                {                      
                                    numerator = (UIntVar) Members["Numerator"];
                                    denominator = (UIntVar) Members["Denominator"];
                                }

                                /// <summary>
                                /// Explicit accessor, reachable only through an IBaseT reference.
                                /// </summary>
                                UIntVar IBaseT.Numerator
                                {
                                    get
                                    {
                                        return numerator;
                                    }
                                }
                                UIntVar IBaseT.Denominator
                                {
                                    get
                                    {
                                        return denominator;
                                    }
                                }

                                /// <summary>
                                /// Returns this instance as the concrete BaseT for interface
                                /// holders.
                                /// </summary>
                                CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.BaseT IBaseT.GetVar()
                                {
                                    return this;
                                }
                            }

                            /// <summary>
                            /// Contract for the Velocity ratio, which has the same shape as IBaseT
                            /// but is a separate interface tied to VelocityT.
                            /// </summary>
                            public interface IVelocityT
                            {
                                UIntVar Numerator
                                {
                                    get;
                                }
                                UIntVar Denominator
                                {
                                    get;
                                }
                                CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.VelocityT GetVar();
                            }

                            /// <summary>
                            /// class of Type VelocityT
                            /// </summary>
                            public class VelocityT : GenBaseComplexVar, IVelocityT
                            {
                                /// <summary>
                                /// Typed shortcuts to Velocity's own Numerator and Denominator.
                                /// They are separate objects from those in BaseT, even though the
                                /// keys are the same.
                                /// </summary>
                                private UIntVar numerator;
                                private UIntVar denominator;

                                /// <summary>
                                /// Creates the Velocity ratio node with two UIntVar children. Like
                                /// BaseT, it does not use varFactory for them.
                                /// </summary>
                                public VelocityT(string name, VariantFactory varFactory) : base(name)
                                {
                                    base.DefaultSaveData = true;                                            
                                    // m receives both new variables in turn but is not used for
                                    // flagging here; the two lines below use the fields directly.
                                    UIntVar m;         
                                    base.Add(numerator = m = new UIntVar("Numerator"));
                                    base.Add(denominator = m = new UIntVar("Denominator"));
                                    // Both members get DefaultSaveData, which leaves them in the
                                    // same state BaseT reaches through its m reference.
                                    numerator.DefaultSaveData = true;
                                    denominator.DefaultSaveData = true;
                                    // Fixed is set after both ratio parts have been added and
                                    // flagged.
                                    Fixed = true;
                                }

                                //constructor to support the cloning process       
                                // not a factory  because it is used in an other object
                                public VelocityT (VelocityT source) : base (source)
                                {
                                    // The base copy provides the members, and SetFields binds the
                                    // typed fields to them.
                                    SetFields();
                                }

                                //overloaded constructor to support the cloning process       
                                // not a factory  because it is used in an other object
                                protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions) : 
                                    base (source, beginInit, excludeExpressions)
                                {
                                    // Same rebinding, with beginInit and excludeExpressions passed
                                    // only to the base.
                                    SetFields();
                                }

                                /// <summary>
                                /// Only delegates to the base initialization with the given
                                /// factory.
                                /// </summary>
                                protected override void DoInit(CalculatorFactory calcFactory)
                                {
                                    base.DoInit(calcFactory);
                                }

                                /// <summary>
                                /// Looks up both ratio parts by key. Because "Numerator" and
                                /// "Denominator" are resolved inside this node's own Members, they
                                /// do not collide with BaseT's keys of the same name.
                                /// </summary>
                                private void SetFields()
                                {                      
                                    numerator = (UIntVar) Members["Numerator"];
                                    denominator = (UIntVar) Members["Denominator"];
                                }

                                /// <summary>
                                /// Explicit accessor for the Velocity numerator.
                                /// </summary>
                                UIntVar IVelocityT.Numerator
                                {
                                    get
                                    {
                                        return numerator;
                                    }
                                }
                                /// <summary>
                                /// Explicit accessor for the Velocity denominator.
                                /// </summary>
                                UIntVar IVelocityT.Denominator
                                {
                                    get
                                    {
                                        return denominator;
                                    }
                                }

                                /// <summary>
                                /// Returns this instance as the concrete VelocityT.
                                /// </summary>
                                CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.ClosedLoopT.TorqueFeedForewardT.VelocityT IVelocityT.GetVar()
                                {
                                    return this;
                                }
                            }
                        }
                    }

                    /// <summary>
                    /// Contract for the Fieldbus node. Profile is typed as FhppProfilesT and
                    /// ProfileTemp as a LongVar, while CanOpen and ModbusTCP are exposed through
                    /// their interfaces, and GetVar returns the concrete FieldbusT.
                    /// </summary>
                    public interface IFieldbusT
                    {
                        FhppProfilesT Profile
                        {
                            get;
                        }
                        LongVar ProfileTemp
                        {
                            get;
                        }
                        //Node member "CanOpen" consolidation is set
                        CmmoBaseT.DeviceT.ControllerT.FieldbusT.ICanOpenT CanOpen
                        {
                            get;
                        }
                        //Node member "ModbusTCP" consolidation is set
                        CmmoBaseT.DeviceT.ControllerT.FieldbusT.IModbusTCPT ModbusTCP
                        {
                            get;
                        }
                        //parent function to get the instance of type FieldbusT
                        CmmoBaseT.DeviceT.ControllerT.FieldbusT GetVar();
                    }
                }

                /// <summary>
                /// class of Type ApplicationDataT
                /// </summary>
                public partial class ApplicationDataT : GenBaseComplexVar, IApplicationDataT
                {
                    /// <summary>
                    /// Typed shortcut to the ControlProfile child. Its type is declared directly in
                    /// CMXHVarsT, not nested in ApplicationDataT like the other three.
                    /// </summary>
                    private CMXHVarsT.ControlProfilesT controlProfile;
                    private CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.SettingsT settings;
                    private CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.UsedFunctionsT usedFunctions;
                    private CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.DigitalIOT digitalIO;

                    /// <summary>
                    /// Creates the ApplicationData node with four children, ControlProfile,
                    /// Settings, UsedFunctions and DigitalIO, each built with the same factory and
                    /// added under its own key.
                    /// </summary>
                    public ApplicationDataT(string name, VariantFactory varFactory) : base(name)
                    {
                        base.DefaultSaveData = true;

                        // The key strings used in these four Add lines are the ones SetFields
                        // reads back, so they must stay identical in both places.
                        base.Add(controlProfile = new CMXHVarsT.ControlProfilesT("ControlProfile", varFactory));
                        base.Add(settings = new CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.SettingsT("Settings", varFactory));
                        base.Add(usedFunctions = new CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.UsedFunctionsT("UsedFunctions", varFactory));
                        base.Add(digitalIO = new CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.DigitalIOT("DigitalIO", varFactory));
                        // Fixed is set after all four children have been added.
                        Fixed = true;
                    }

                    //constructor to support the cloning process       
                    // not a factory  because it is used in an other object
                    public ApplicationDataT (ApplicationDataT source) : base (source)
                    {
                        // Rebinds all four typed fields to the members the base copy produced from
                        // source.
                        SetFields();
                    }

                    //overloaded constructor to support the cloning process       
                    // not a factory  because it is used in an other object
                    protected ApplicationDataT(ApplicationDataT source, bool beginInit, bool excludeExpressions) : 
                        base (source, beginInit, excludeExpressions)
                    {
                        // Same rebinding for the overload with beginInit and excludeExpressions.
                        SetFields();
                    }       

                    /// <summary>
                    /// Resolves each of the four children by key and casts it to its concrete type.
                    /// A mismatch between key and type makes the cast throw InvalidCastException.
                    /// </summary>
                    private void SetFields()
                    {                      
                        controlProfile = (CMXHVarsT.ControlProfilesT) Members["ControlProfile"];
                        settings = (CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.SettingsT) Members["Settings"];
                        usedFunctions = (CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.UsedFunctionsT) Members["UsedFunctions"];
                        digitalIO = (CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.DigitalIOT) Members["DigitalIO"];
                    }

                    /// <summary>
                    /// Returns the concrete ControlProfilesT itself, while Settings, UsedFunctions
                    /// and DigitalIO are returned through interfaces.
                    /// </summary>
                    ControlProfilesT IApplicationDataT.ControlProfile
                    {
                        get
                        {
                            return controlProfile;
                        }
                    }
                    /// <summary>
                    /// Hands out the concrete SettingsT typed as ISettingsT.
                    /// </summary>
                    CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.ISettingsT IApplicationDataT.Settings
                    {
                        get
                        {
                            return settings;
                        }
                    }
                    CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.IUsedFunctionsT IApplicationDataT.UsedFunctions
                    {
                        get
                        {
                            return usedFunctions;
                        }
                    }
                    CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.IDigitalIOT IApplicationDataT.DigitalIO
                    {
                        get
                        {
                            return digitalIO;
                        }
                    }

                    /// <summary>
                    /// Returns this instance so interface holders can reach the concrete
                    /// ApplicationDataT.
                    /// </summary>
                    CmmoBaseT.DeviceT.ApplicationDataT IApplicationDataT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// class of Type SettingsT
                    /// </summary>
                    public class SettingsT : GenBaseComplexVar, ISettingsT
                    {
                        /// <summary>
                        /// Typed shortcut to the only Settings member, keyed "Load".
                        /// </summary>
                        private CMXHVarsT.TypeMassLimitedT load;

                        /// <summary>
                        /// Creates the Settings node with one mass-limited variable named Load,
                        /// built with the given factory.
                        /// </summary>
                        public SettingsT(string name, VariantFactory varFactory) : base(name)
                        {
                            base.DefaultSaveData = true;

                            // The key "Load" here must match the lookup in SetFields.
                            base.Add(load = new CMXHVarsT.TypeMassLimitedT("Load", varFactory));
                            // Fixed is set after the single member has been added.
                            Fixed = true;
                        }

                        //constructor to support the cloning process       
                        // not a factory  because it is used in an other object
                        public SettingsT (SettingsT source) : base (source)
                        {
                            // Binds load to the copied member so the accessor does not return null
                            // in the clone.
                            SetFields();
                        }

                        //overloaded constructor to support the cloning process       
                        // not a factory  because it is used in an other object
                        protected SettingsT(SettingsT source, bool beginInit, bool excludeExpressions) : 
                            base (source, beginInit, excludeExpressions)
                        {
                            // Same rebinding, with the extra flags going only to the base copy.
                            SetFields();
                        }       

                        /// <summary>
                        /// Looks up the Load member and casts it to TypeMassLimitedT.
                        /// </summary>
                        private void SetFields()
                        {                      
                            load = (CMXHVarsT.TypeMassLimitedT) Members["Load"];
                        }

                        /// <summary>
                        /// Explicit accessor, reachable through ISettingsT only.
                        /// </summary>
                        TypeMassLimitedT ISettingsT.Load
                        {
                            get
                            {
                                return load;
                            }
                        }

                        /// <summary>
                        /// Returns this instance as the concrete SettingsT.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.SettingsT ISettingsT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// class of Type UsedFunctionsT
                    /// </summary>
                    public class UsedFunctionsT : GenBaseComplexVar, IUsedFunctionsT
                    {
                        /// <summary>
                        /// Six boolean flags, one for each function listed in UsedFunctions, each
                        /// stored under a key equal to its name in PascalCase.
                        /// </summary>
                        private BoolVar recordSequence;
                        private BoolVar asymmetricRampGenerator;
                        private BoolVar positionComparator;
                        private BoolVar velocityComparator;
                        private BoolVar timeComparator;
                        private BoolVar forceComparator;

                        /// <summary>
                        /// Creates the UsedFunctions node with six BoolVar children that take only
                        /// a name and no factory.
                        /// </summary>
                        public UsedFunctionsT(string name, VariantFactory varFactory) : base(name)
                        {
                            base.DefaultSaveData = true;                                            
                            BoolVar b;
                            // Each chained assignment sets the field before Add stores the same
                            // BoolVar under its key, for example recordSequence under
                            // "RecordSequence".
                            base.Add(recordSequence = b = new BoolVar("RecordSequence"));
                            base.Add(asymmetricRampGenerator = b = new BoolVar("AsymmetricRampGenerator"));
                            base.Add(positionComparator = b = new BoolVar("PositionComparator"));
                            base.Add(velocityComparator = b = new BoolVar("VelocityComparator"));
                            base.Add(timeComparator = b = new BoolVar("TimeComparator"));
                            base.Add(forceComparator = b = new BoolVar("ForceComparator"));
                            // Each of the six flags added above gets DefaultSaveData here, in an
                            // order different from the Add order.
                            asymmetricRampGenerator.DefaultSaveData = true;
                            velocityComparator.DefaultSaveData = true;
                            positionComparator.DefaultSaveData = true;
                            recordSequence.DefaultSaveData = true;
                            forceComparator.DefaultSaveData = true;
                            timeComparator.DefaultSaveData = true;
                            // Fixed is set after all six flags have been added and flagged.
                            Fixed = true;
                        }

                        //constructor to support the cloning process       
                        // not a factory  because it is used in an other object
                        public UsedFunctionsT (UsedFunctionsT source) : base (source)
                        {
                            // Rebinds all six flag fields to the members the base copy produced.
                            SetFields();
                        }

                        //overloaded constructor to support the cloning process       
                        // not a factory  because it is used in an other object
                        protected UsedFunctionsT(UsedFunctionsT source, bool beginInit, bool excludeExpressions) : 
                            base (source, beginInit, excludeExpressions)
                        {
                            // Same rebinding for the overload with beginInit and
                            // excludeExpressions.
                            SetFields();
                        }

                        /// <summary>
                        /// Only delegates to the base initialization with the given calculator
                        /// factory.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Six lookups, one per flag. Each key must exactly match the name passed
                        /// to the matching BoolVar constructor, otherwise that flag's field is not
                        /// bound in a clone.
                        /// </summary>
                        private void SetFields()
                        {                      
                            recordSequence = (BoolVar) Members["RecordSequence"];
                            asymmetricRampGenerator = (BoolVar) Members["AsymmetricRampGenerator"];
                            positionComparator = (BoolVar) Members["PositionComparator"];
                            velocityComparator = (BoolVar) Members["VelocityComparator"];
                            timeComparator = (BoolVar) Members["TimeComparator"];
                            forceComparator = (BoolVar) Members["ForceComparator"];
                        }

                        /// <summary>
                        /// Explicit accessor. The five that follow have the same form, one for each
                        /// remaining flag.
                        /// </summary>
                        BoolVar IUsedFunctionsT.RecordSequence
                        {
                            get
                            {
                                return recordSequence;
                            }   
                        }
                        BoolVar IUsedFunctionsT.AsymmetricRampGenerator
                        {
                            get
                            {
                                return asymmetricRampGenerator;
                            }   
                        }
                        BoolVar IUsedFunctionsT.PositionComparator
                        {
                            get
                            {
                                return positionComparator;
                            }   
                        }
                        BoolVar IUsedFunctionsT.VelocityComparator
                        {
                            get
                            {
                                return velocityComparator;
                            }   
                        }
                        BoolVar IUsedFunctionsT.TimeComparator
                        {
                            get
                            {
                                return timeComparator;
                            }   
                        }
                        BoolVar IUsedFunctionsT.ForceComparator
                        {
                            get
                            {
                                return forceComparator;
                            }   
                        }

                        /// <summary>
                        /// Returns this instance as the concrete UsedFunctionsT.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.UsedFunctionsT IUsedFunctionsT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// class of Type DigitalIOT
                    /// </summary>
                    public partial class DigitalIOT : GenBaseComplexVar, IDigitalIOT
                    {
                        /// <summary>
                        /// dOUT6 and dOUT7 share one type, DigitalOutputMappingT, and are
                        /// distinguished only by their keys, "DOUT6" and "DOUT7".
                        /// </summary>
                        private CMXHVarsT.DigitalOutputMappingT dOUT6;
                        private CMXHVarsT.DigitalOutputMappingT dOUT7;
                        /// <summary>
                        /// Boolean member keyed "AutomaticSaveAfterTeach". It is the only member in
                        /// this file given an explicit starting value.
                        /// </summary>
                        private BoolVar automaticSaveAfterTeach;

                        /// <summary>
                        /// Creates the DigitalIO node with two output-mapping children built with
                        /// the factory and one BoolVar that is flagged and then given a value.
                        /// </summary>
                        public DigitalIOT(string name, VariantFactory varFactory) : base(name)
                        {
                            base.DefaultSaveData = true;

                            base.Add(dOUT6 = new CMXHVarsT.DigitalOutputMappingT("DOUT6", varFactory));
                            base.Add(dOUT7 = new CMXHVarsT.DigitalOutputMappingT("DOUT7", varFactory));
                            // The BoolVar is added before its value is set, so the value applies
                            // to the same object stored under the key.
                            base.Add(automaticSaveAfterTeach = new BoolVar("AutomaticSaveAfterTeach"));
                            automaticSaveAfterTeach.DefaultSaveData = true;
                            // Sets the flag from the string "true", so a newly constructed
                            // DigitalIO node starts with this flag true. The second argument is
                            // passed as null.
                            automaticSaveAfterTeach.SetValue("true", null);
                            // Fixed is set last, after the value above has been assigned.
                            Fixed = true;
                        }

                        //constructor to support the cloning process       
                        // not a factory  because it is used in an other object
                        public DigitalIOT (DigitalIOT source) : base (source)
                        {
                            // Binds all three fields to the members supplied by the base copy from
                            // source.
                            SetFields();
                        }

                        //overloaded constructor to support the cloning process       
                        // not a factory  because it is used in an other object
                        protected DigitalIOT(DigitalIOT source, bool beginInit, bool excludeExpressions) : 
                            base (source, beginInit, excludeExpressions)
                        {
                            // Same rebinding, with beginInit and excludeExpressions going only to
                            // the base.
                            SetFields();
                        }

                        /// <summary>
                        /// Delegates to the base initialization and adds nothing else.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Resolves the two output mappings and the boolean by key. The casts
                        /// expect DigitalOutputMappingT for both DOUT entries and BoolVar for the
                        /// flag.
                        /// </summary>
                        private void SetFields()
                        {                      
                            dOUT6 = (CMXHVarsT.DigitalOutputMappingT) Members["DOUT6"];
                            dOUT7 = (CMXHVarsT.DigitalOutputMappingT) Members["DOUT7"];
                            automaticSaveAfterTeach = (BoolVar) Members["AutomaticSaveAfterTeach"];
                        }

                        /// <summary>
                        /// Explicit accessor returning the DOUT6 mapping bound by the constructor
                        /// or by SetFields.
                        /// </summary>
                        CMXHVarsT.DigitalOutputMappingT IDigitalIOT.DOUT6
                        {
                            get
                            {
                                return dOUT6;
                            }
                        }
                    }
                }
            }
        }
    }
}
