/*
 * Supplies the field binding and interface accessors for the Limits node of the CMMO-ST variable
 * tree, and defines the Force, NetworkPort, TorqueFeedForward and Mass limit groups with their
 * Minimum and Maximum children. Each group's name-and-factory constructor creates its children,
 * passes them to Add, writes default bounds as strings with SetValue and then sets Fixed. The copy
 * constructors build no children; they rely on the GenBaseComplexVar base to populate Members and
 * then call SetFields, which reads each child back by name into a typed private field. Callers
 * reach the children through explicitly implemented interface properties, and each GetVar hands
 * back the same object as its concrete class.
 */
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    /// <summary>
    /// Class contains variables required for the CMMO-ST PlugIn core.
    /// </summary>
    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
    {
        //START - VARIABLE STRUCTURE ... DO NOT CHANGE/DELETE THIS LINE!!!
        //VARIABLE STRUCTURE

        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {

            public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
            {

                public partial class LimitsT : GenBaseComplexVar, ILimitsT
                {

                    /// <summary>
                    /// Binds each typed LimitsT field to the entry with the matching key in
                    /// Members, casting it to its concrete class. Each key must equal the name the
                    /// child was created with; if an entry of another class sits under a key, the
                    /// cast throws InvalidCastException. It has to run after Members is filled, the
                    /// same order the nested groups keep in their copy constructors.
                    /// </summary>
                    private void SetFields()
                    {
                        position = (PositionT)Members["Position"];
                        velocity = (VelocityT)Members["Velocity"];
                        acceleration = (AccelerationT)Members["Acceleration"];
                        // Force binds to the ForceT class below. That object also owns the
                        // ForceRecord, RecordMessage and Trace sub-groups, which this line does
                        // not bind; ForceT.SetFields does that for its own fields.
                        force = (ForceT)Members["Force"];
                        current = (CurrentT)Members["Current"];
                        torque = (TorqueT)Members["Torque"];
                        voltage = (VoltageT)Members["Voltage"];
                        temperature = (TemperatureT)Members["Temperature"];
                        // Mass binds to the MassT class below, whose name constructor gives it a
                        // default Maximum of 50000.0.
                        mass = (MassT)Members["Mass"];
                        time = (TimeT)Members["Time"];
                        smoothing = (SmoothingT)Members["Smoothing"];
                        gain = (GainT)Members["Gain"];
                        velocityControlGain = (VelocityControlGainT)Members["VelocityControlGain"];
                        canOpenNodeId = (CanOpenNodeIdT)Members["CanOpenNodeId"];
                        // NetworkPort binds to the NetworkPortT class below, whose default bounds
                        // are 1 and 65535.
                        networkPort = (NetworkPortT)Members["NetworkPort"];
                        connectionTimeout = (ConnectionTimeoutT)Members["ConnectionTimeout"];
                        followingSet = (FollowingSetT)Members["FollowingSet"];
                        recordNumber = (RecordNumberT)Members["RecordNumber"];
                        warningError = (WarningErrorT)Members["WarningError"];
                        i2TLevel = (I2TLevelT)Members["I2TLevel"];
                        operationMode = (OperationModeT)Members["OperationMode"];
                        // TorqueFeedForward binds to the TorqueFeedForwardT class below, whose
                        // only default is a Maximum of 1000.
                        torqueFeedForward = (TorqueFeedForwardT)Members["TorqueFeedForward"];
                        feedConstant = (FeedConstantT)Members["FeedConstant"];
                    }

                    #region ILimitsT Members

                    /// <summary>
                    /// Every ILimitsT property is an explicit interface implementation, so it can
                    /// be reached only through an ILimitsT reference, not through a LimitsT
                    /// variable. Each returns its field unchanged, typed as the child's interface.
                    /// </summary>
                    IPositionT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.Position
                    {
                        get { return position; }
                    }

                    IVelocityT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.Velocity
                    {
                        get { return velocity; }
                    }

                    IAccelerationT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.Acceleration
                    {
                        get { return acceleration; }
                    }

                    IForceT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.Force
                    {
                        get { return force; }
                    }

                    ICurrentT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.Current
                    {
                        get { return current; }
                    }

                    ITorqueT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.Torque
                    {
                        get { return torque; }
                    }

                    IVoltageT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.Voltage
                    {
                        get { return voltage; }
                    }

                    ITemperatureT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.Temperature
                    {
                        get { return temperature; }
                    }

                    IMassT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.Mass
                    {
                        get { return mass; }
                    }

                    ITimeT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.Time
                    {
                        get { return time; }
                    }

                    ISmoothingT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.Smoothing
                    {
                        get { return smoothing; }
                    }

                    IGainT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.Gain
                    {
                        get { return gain; }
                    }

                    IVelocityControlGainT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.VelocityControlGain
                    {
                        get { return velocityControlGain; }
                    }

                    ICanOpenNodeIdT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.CanOpenNodeId
                    {
                        get { return canOpenNodeId; }
                    }

                    INetworkPortT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.NetworkPort
                    {
                        get { return networkPort; }
                    }

                    IConnectionTimeoutT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.ConnectionTimeout
                    {
                        get { return connectionTimeout; }
                    }

                    IFollowingSetT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.FollowingSet
                    {
                        get { return followingSet; }
                    }

                    IRecordNumberT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.RecordNumber
                    {
                        get { return recordNumber; }
                    }

                    IWarningErrorT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.WarningError
                    {
                        get { return warningError; }
                    }

                    II2TLevelT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.I2TLevel
                    {
                        get { return i2TLevel; }
                    }

                    IOperationModeT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.OperationMode
                    {
                        get { return operationMode; }
                    }

                    ITorqueFeedForwardT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.TorqueFeedForward
                    {
                        get { return torqueFeedForward; }
                    }

                    IFeedConstantT CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT.FeedConstant
                    {
                        get { return feedConstant; }
                    }

                    /// <summary>
                    /// Returns the same instance typed as the concrete LimitsT, so code holding
                    /// only an ILimitsT needs no cast. Every nested group has a GetVar that works
                    /// the same way.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT ILimitsT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                    /// <summary>
                    /// Limit group for force: a composite with Minimum and Maximum force values
                    /// plus three nested bound groups, ForceRecord, RecordMessage and Trace, each
                    /// holding its own Minimum and Maximum.
                    /// </summary>
                    public class ForceT : GenBaseComplexVar, IForceT
                    {

                        /// <summary>
                        /// Field initialisers run before the base constructor, so these fields stay
                        /// null until the name constructor assigns them or a copy constructor calls
                        /// SetFields. Any accessor read before then returns null.
                        /// </summary>
                        private TypeForceT minimum = null;

                        private TypeForceT maximum = null;

                        /// <summary>
                        /// Holds the same object that the name constructor passes to Add under the
                        /// name ForceRecord; it is a typed shortcut to that child, looked up again
                        /// by that name on copies.
                        /// </summary>
                        private ForceRecordT forceRecord = null;

                        private RecordMessageT recordMessage = null;

                        private TraceT trace = null;

                        /// <summary>
                        /// Builds a fresh group from a name. The factory is only handed on to each
                        /// child's constructor; this class does not use it otherwise.
                        /// </summary>
                        public ForceT(string name, VariantFactory varFactory) : base(name)
                        {
                            // Set at the start, before any child is created or added.
                            DefaultSaveData = true;
                            
                            Variable var;
                            // var is declared as the base type Variable so it can be passed to
                            // Add; the cast back always succeeds because var holds the TypeForceT
                            // just created, so the field and the added child are one object.
                            minimum = (TypeForceT)(var = new TypeForceT("Minimum", varFactory));
                            Add(var);
                            maximum = (TypeForceT)(var = new TypeForceT("Maximum", varFactory));
                            Add(var);
                            // The sub-groups are assigned inside the Add call, without the
                            // Variable detour, because each is already its own class. Their names
                            // are the exact keys ForceT.SetFields looks up.
                            Add(forceRecord = new ForceRecordT("ForceRecord", varFactory));
                            Add(recordMessage = new RecordMessageT("RecordMessage", varFactory));
                            Add(trace = new TraceT("Trace", varFactory));

                            // Only Maximum receives a default here; Minimum keeps the initial
                            // value its TypeForceT gives it. Bounds are always written as strings.
                            maximum.SetValue("100.0");
                            // Set last, after all children exist and the default has been written.
                            // Neither copy constructor sets it, so whatever value a copy has comes
                            // from the base copy constructor.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Creates no children itself; it relies on the base constructor to
                        /// populate Members from source, then SetFields binds the private fields to
                        /// the entries found there. Without that call every accessor of the copy
                        /// would return null.
                        /// </summary>
                        public ForceT(ForceT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected form for derived classes; beginInit and excludeExpressions are
                        /// only forwarded to the base, and the fields are then bound the same way
                        /// as in the public copy constructor.
                        /// </summary>
                        protected ForceT(ForceT source, bool beginInit, bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Adds nothing of its own; initialisation with the calculator factory is
                        /// entirely whatever GenBaseComplexVar.DoInit does.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// These keys must stay in step with the names given in the name
                        /// constructor. Renaming a child there without changing the key here breaks
                        /// both copy constructors, since they depend on this lookup.
                        /// </summary>
                        private void SetFields()
                        {
                            minimum = (TypeForceT)Members["Minimum"];
                            maximum = (TypeForceT)Members["Maximum"];
                            forceRecord = (ForceRecordT)Members["ForceRecord"];
                            recordMessage = (RecordMessageT)Members["RecordMessage"];
                            trace = (TraceT)Members["Trace"];
                        }

                        #region IForceT Members

                        /// <summary>
                        /// Minimum and Maximum expose the concrete TypeForceT, whereas the
                        /// sub-group properties below expose the interfaces nested in ForceT.
                        /// </summary>
                        TypeForceT IForceT.Minimum
                        {
                            get { return minimum; }
                        }
            
                        TypeForceT IForceT.Maximum
                        {
                            get { return maximum; }
                        }
            
                        /// <summary>
                        /// Returns the ForceRecordT instance through its nested interface, limiting
                        /// callers to its two bounds and GetVar.
                        /// </summary>
                        ForceT.IForceRecordT IForceT.ForceRecord
                        {
                            get { return forceRecord; }
                        }
            
                        ForceT.IRecordMessageT IForceT.RecordMessage
                        {
                            get { return recordMessage; }
                        }
            
                        ForceT.ITraceT IForceT.Trace
                        {
                            get { return trace; }
                        }

                        CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.ForceT IForceT.GetVar()
                        {
                            return this;
                        }

                        #endregion

                        /// <summary>
                        /// Bound group named RecordMessage. Its Minimum and Maximum are
                        /// TypeVelocityT values, while the other sub-groups of ForceT use
                        /// TypeForceT.
                        /// </summary>
                        public class RecordMessageT : GenBaseComplexVar, IRecordMessageT
                        {

                            /// <summary>
                            /// Null until the name constructor or SetFields assigns it, for the
                            /// same field-initialiser reason as in ForceT.
                            /// </summary>
                            private TypeVelocityT minimum = null;

                            private TypeVelocityT maximum = null;

                            /// <summary>
                            /// Same construction order as ForceT: DefaultSaveData first, then both
                            /// children added, then defaults, then Fixed.
                            /// </summary>
                            public RecordMessageT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                
                                Variable var;
                                minimum = (TypeVelocityT)(var = new TypeVelocityT("Minimum", varFactory));
                                Add(var);
                                maximum = (TypeVelocityT)(var = new TypeVelocityT("Maximum", varFactory));
                                Add(var);

                                // The defaults -32768.0 and 32767.0 are the limits of a signed
                                // 16-bit integer, written as decimal strings.
                                minimum.SetValue("-32768.0");
                                maximum.SetValue("32767.0");
                                Fixed = true;
                            }

                            /// <summary>
                            /// Like ForceT's copy, this builds nothing and reads both bounds back
                            /// from Members by name after the base constructor has run.
                            /// </summary>
                            public RecordMessageT(RecordMessageT source) : base(source)
                            {
                                SetFields();
                            }

                            protected RecordMessageT(RecordMessageT source, bool beginInit, bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Only forwards to the base, so this group has no initialisation of
                            /// its own.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// The keys Minimum and Maximum must match the names passed to the
                            /// TypeVelocityT constructors above.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeVelocityT)Members["Minimum"];
                                maximum = (TypeVelocityT)Members["Maximum"];
                            }
                
                    
                            #region IRecordMessageT Members

                            /// <summary>
                            /// Explicit implementation: the bounds are visible only through
                            /// IRecordMessageT, which ForceT returns from its RecordMessage
                            /// property.
                            /// </summary>
                            TypeVelocityT IRecordMessageT.Minimum
                            {
                                get { return minimum; }
                            }
                
                            TypeVelocityT IRecordMessageT.Maximum
                            {
                                get { return maximum; }
                            }
                
                            ForceT.RecordMessageT IRecordMessageT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }

                        /// <summary>
                        /// Read-only contract returned by IForceT.RecordMessage; callers get the
                        /// two bounds and, through GetVar, the concrete group.
                        /// </summary>
                        public interface IRecordMessageT
                        {
                            TypeVelocityT Minimum
                            {
                                get;
                            }
                
                            TypeVelocityT Maximum
                            {
                                get;
                            }
                
                            ForceT.RecordMessageT GetVar();
                        }
            
                        /// <summary>
                        /// Bound group named Trace, whose defaults are symmetric around zero.
                        /// </summary>
                        public class TraceT : GenBaseComplexVar, ITraceT
                        {

                            private TypeForceT minimum = null;

                            private TypeForceT maximum = null;

                            /// <summary>
                            /// Creates both TypeForceT bounds and adds them before any default is
                            /// written, so both exist when SetValue is called.
                            /// </summary>
                            public TraceT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                
                                Variable var;
                                minimum = (TypeForceT)(var = new TypeForceT("Minimum", varFactory));
                                Add(var);
                                maximum = (TypeForceT)(var = new TypeForceT("Maximum", varFactory));
                                Add(var);

                                // Defaults give the range -100.0 to 100.0; here Maximum is written
                                // before Minimum, the reverse of the order in ForceRecordT below.
                                maximum.SetValue("100.0");
                                minimum.SetValue("-100.0");
                                Fixed = true;
                            }

                            /// <summary>
                            /// Relies on the base to fill Members, then binds both bounds by name;
                            /// without SetFields the Trace accessors of a copy would return null.
                            /// </summary>
                            public TraceT(TraceT source) : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Protected form for derived classes; both flags are only passed
                            /// through to the base.
                            /// </summary>
                            protected TraceT(TraceT source, bool beginInit, bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Looks up the same two keys the name constructor used when creating
                            /// the bounds.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeForceT)Members["Minimum"];
                                maximum = (TypeForceT)Members["Maximum"];
                            }
                
                    
                            #region ITraceT Members

                            TypeForceT ITraceT.Minimum
                            {
                                get { return minimum; }
                            }
                
                            TypeForceT ITraceT.Maximum
                            {
                                get { return maximum; }
                            }
                
                            /// <summary>
                            /// Returns the same instance as the concrete TraceT for holders of an
                            /// ITraceT.
                            /// </summary>
                            ForceT.TraceT ITraceT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }

                        /// <summary>
                        /// Read-only contract returned by IForceT.Trace.
                        /// </summary>
                        public interface ITraceT
                        {
                            TypeForceT Minimum
                            {
                                get;
                            }
                
                            TypeForceT Maximum
                            {
                                get;
                            }
                
                            ForceT.TraceT GetVar();
                        }
            
                        /// <summary>
                        /// Bound group named ForceRecord, with TypeForceT bounds defaulting to
                        /// -100.0 and 100.0, the same values TraceT uses.
                        /// </summary>
                        public class ForceRecordT : GenBaseComplexVar, IForceRecordT
                        {

                            private TypeForceT minimum = null;

                            private TypeForceT maximum = null;

                            /// <summary>
                            /// Same order as its siblings: DefaultSaveData, both children created
                            /// and added, defaults written, Fixed set last.
                            /// </summary>
                            public ForceRecordT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                
                                Variable var;
                                minimum = (TypeForceT)(var = new TypeForceT("Minimum", varFactory));
                                Add(var);
                                maximum = (TypeForceT)(var = new TypeForceT("Maximum", varFactory));
                                Add(var);

                                // Minimum is written first here, then Maximum, giving the range
                                // -100.0 to 100.0.
                                minimum.SetValue("-100.0");
                                maximum.SetValue("100.0");
                                Fixed = true;
                            }

                            /// <summary>
                            /// Builds no children; after the base constructor has filled Members,
                            /// SetFields binds both bounds by name.
                            /// </summary>
                            public ForceRecordT(ForceRecordT source) : base(source)
                            {
                                SetFields();
                            }

                            protected ForceRecordT(ForceRecordT source, bool beginInit, bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Keys must match the names Minimum and Maximum used in the name
                            /// constructor, or the copy constructors break.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeForceT)Members["Minimum"];
                                maximum = (TypeForceT)Members["Maximum"];
                            }
                
                    
                            #region IForceRecordT Members

                            TypeForceT IForceRecordT.Minimum
                            {
                                get { return minimum; }
                            }
                
                            TypeForceT IForceRecordT.Maximum
                            {
                                get { return maximum; }
                            }
                
                            /// <summary>
                            /// Returns the same object typed as ForceT.ForceRecordT.
                            /// </summary>
                            ForceT.ForceRecordT IForceRecordT.GetVar()
                            {
                                return this;
                            }

                            #endregion

                        }

                        /// <summary>
                        /// Read-only contract returned by IForceT.ForceRecord.
                        /// </summary>
                        public interface IForceRecordT
                        {
                            TypeForceT Minimum
                            {
                                get;
                            }
                
                            TypeForceT Maximum
                            {
                                get;
                            }
                
                            ForceT.ForceRecordT GetVar();
                        }
            
                    }

                    /// <summary>
                    /// Limit group for a network port number, holding a TypeNetworkPortT Minimum
                    /// and Maximum.
                    /// </summary>
                    public class NetworkPortT : GenBaseComplexVar, INetworkPortT
                    {

                        private TypeNetworkPortT minimum = null;

                        private TypeNetworkPortT maximum = null;

                        /// <summary>
                        /// Creates and adds both bounds, writes both defaults and sets Fixed last,
                        /// in that order.
                        /// </summary>
                        public NetworkPortT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            
                            Variable var;
                            minimum = (TypeNetworkPortT)(var = new TypeNetworkPortT("Minimum", varFactory));
                            Add(var);
                            maximum = (TypeNetworkPortT)(var = new TypeNetworkPortT("Maximum", varFactory));
                            Add(var);

                            // The defaults 1 to 65535 cover every nonzero 16-bit unsigned value,
                            // so port 0 lies below the default Minimum. They are written as
                            // whole-number strings without a decimal point.
                            minimum.SetValue("1");
                            maximum.SetValue("65535");
                            Fixed = true;
                        }

                        /// <summary>
                        /// Relies on the base to populate Members and binds the bounds afterwards;
                        /// without SetFields both accessors of a copy return null.
                        /// </summary>
                        public NetworkPortT(NetworkPortT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected form for derived classes; the flags are only passed through to
                        /// the base.
                        /// </summary>
                        protected NetworkPortT(NetworkPortT source, bool beginInit, bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Reads back the two children created under the names Minimum and Maximum.
                        /// </summary>
                        private void SetFields()
                        {
                            minimum = (TypeNetworkPortT)Members["Minimum"];
                            maximum = (TypeNetworkPortT)Members["Maximum"];
                        }
            
                    
                        #region INetworkPortT Members

                        /// <summary>
                        /// Bounds are visible only through an INetworkPortT reference such as the
                        /// one ILimitsT.NetworkPort returns.
                        /// </summary>
                        TypeNetworkPortT INetworkPortT.Minimum
                        {
                            get { return minimum; }
                        }
            
                        TypeNetworkPortT INetworkPortT.Maximum
                        {
                            get { return maximum; }
                        }
            
                        /// <summary>
                        /// The return type LimitsT.NetworkPortT names this same class, resolved
                        /// from inside LimitsT.
                        /// </summary>
                        LimitsT.NetworkPortT INetworkPortT.GetVar()
                        {
                            return this;
                        }

                        #endregion

                    }

                    /// <summary>
                    /// Limit group for torque feed-forward, holding a TypeTorqueFeedForwardT
                    /// Minimum and Maximum.
                    /// </summary>
                    public class TorqueFeedForwardT : GenBaseComplexVar, ITorqueFeedForwardT
                    {

                        private TypeTorqueFeedForwardT minimum = null;

                        private TypeTorqueFeedForwardT maximum = null;

                        /// <summary>
                        /// Same construction order as the other groups: DefaultSaveData, children
                        /// created and added, default written, Fixed set last.
                        /// </summary>
                        public TorqueFeedForwardT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            
                            Variable var;
                            minimum = (TypeTorqueFeedForwardT)(var = new TypeTorqueFeedForwardT("Minimum", varFactory));
                            Add(var);
                            maximum = (TypeTorqueFeedForwardT)(var = new TypeTorqueFeedForwardT("Maximum", varFactory));
                            Add(var);

                            // Only Maximum receives a default, the whole-number string 1000;
                            // Minimum keeps the initial value of its type.
                            maximum.SetValue("1000");
                            Fixed = true;
                        }

                        /// <summary>
                        /// Creates nothing; it binds both bounds from the Members the base
                        /// constructor has filled.
                        /// </summary>
                        public TorqueFeedForwardT(TorqueFeedForwardT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected form for derived classes; the flags are only passed through to
                        /// the base.
                        /// </summary>
                        protected TorqueFeedForwardT(TorqueFeedForwardT source, bool beginInit, bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        private void SetFields()
                        {
                            // The keys must match the names given to the two
                            // TypeTorqueFeedForwardT children above.
                            minimum = (TypeTorqueFeedForwardT)Members["Minimum"];
                            maximum = (TypeTorqueFeedForwardT)Members["Maximum"];
                        }
            
                    
                        #region ITorqueFeedForwardT Members

                        TypeTorqueFeedForwardT ITorqueFeedForwardT.Minimum
                        {
                            get { return minimum; }
                        }
            
                        TypeTorqueFeedForwardT ITorqueFeedForwardT.Maximum
                        {
                            get { return maximum; }
                        }
            
                        /// <summary>
                        /// Returns the same object typed as LimitsT.TorqueFeedForwardT.
                        /// </summary>
                        LimitsT.TorqueFeedForwardT ITorqueFeedForwardT.GetVar()
                        {
                            return this;
                        }

                        #endregion

                    }

                    public partial class MassT : GenBaseComplexVar, IMassT
                    {

                        /// <summary>
                        /// Null until the name constructor or SetFields assigns it.
                        /// </summary>
                        private TypeMassT minimum = null;

                        private TypeMassT maximum = null;

                        /// <summary>
                        /// Creates and adds both TypeMassT bounds, writes one default, then sets
                        /// Fixed last.
                        /// </summary>
                        public MassT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            
                            Variable var;
                            minimum = (TypeMassT)(var = new TypeMassT("Minimum", varFactory));
                            Add(var);
                            maximum = (TypeMassT)(var = new TypeMassT("Maximum", varFactory));
                            Add(var);

                            // Only Maximum is defaulted, to 50000.0; Minimum keeps the initial
                            // value its TypeMassT gives it.
                            maximum.SetValue("50000.0");
                            Fixed = true;
                        }

                        /// <summary>
                        /// Relies on the base constructor to populate Members, then binds both
                        /// bounds by name.
                        /// </summary>
                        public MassT(MassT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected form for derived classes; beginInit and excludeExpressions are
                        /// only forwarded to the base.
                        /// </summary>
                        protected MassT(MassT source, bool beginInit, bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Only forwards to the base, so MassT adds no initialisation of its own.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Rebinds both bounds from Members using the same keys as the name
                        /// constructor; a key that no longer matches breaks the copy constructors.
                        /// </summary>
                        private void SetFields()
                        {
                            minimum = (TypeMassT)Members["Minimum"];
                            maximum = (TypeMassT)Members["Maximum"];
                        }
            
                    }

                }

            }

        }
    }
}
