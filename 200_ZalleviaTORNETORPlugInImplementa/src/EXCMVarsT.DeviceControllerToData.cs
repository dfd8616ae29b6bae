/*
 * Builds a tree of named configuration variables for a drive-controller plug-in. Each complex node
 * derives from GenBaseComplexVar, creates its child variables in its constructor, registers them
 * with Add under string keys, and then sets Fixed. Copy constructors let the base copy the node
 * and then call SetFields, which looks up every child in Members by the same key so the typed
 * fields point at the copy's own children. Children are read only through explicitly implemented
 * interfaces, and each GetVar returns the node itself so an interface reference can be turned back
 * into its concrete class.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    #region PlugInVars class
    /// <summary>
    /// PlugInVars Class
    /// Type: Complex
    /// </summary>
    /// <related>IEXCMVarsT</related>
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        #region CmmoBaseT class
        /// <summary>
        /// CmmoBase class
        /// </summary>
        /// <related>ICmmoBaseT</related>
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            #region DeviceT class
            /// <summary>
            /// DeviceT class
            /// </summary>
            /// <related>IDeviceT</related>
            public partial class DeviceT : GenBaseComplexVar, IDeviceT
            {
                #region ControllerT class
                /// <summary>
                /// ControllerT class
                /// </summary>
                /// <related>IControllerT</related>
                public partial class ControllerT : GenBaseComplexVar, IControllerT
                {
                    #region MessagesT class
                    /// <summary>
                    /// MessagesT class
                    /// </summary>
                    /// <related>IMessagesT</related>
                    public partial class MessagesT : GenBaseComplexVar, IMessagesT
                    {
                        #region FollowingErrorT class
                        /// <summary>
                        /// FollowingErrorT class
                        /// </summary>
                        /// <related>IFollowingErrorT</related>
                        public partial class FollowingErrorT : GenBaseComplexVar, IFollowingErrorT
                        {
                            #region Members
                            /// <summary>
                            /// <para>Type: TypePositionFollowingErrorLimitedT</para>
                            /// </summary>
                            TypePositionFollowingErrorLimitedT IFollowingErrorT.Window
                            {
                                // Window is implemented explicitly, so it can only be reached
                                // through an IFollowingErrorT reference, not through a
                                // FollowingErrorT variable. It returns the stored window member as
                                // it is, with no check or conversion.
                                get { return window; }
                            }

                            /// <summary>
                            /// <para>Type: TypeTimeLimitedT</para>
                            /// </summary>
                            TypeTimeLimitedT IFollowingErrorT.Delay
                            {
                                // Delay works the same way as Window: it is reachable only through
                                // the interface and returns the stored delay member unchanged.
                                get { return delay; }
                            }

                            #endregion

                            #region GetVar
                            /// <summary>
                            /// Turns an IFollowingErrorT back into the concrete FollowingErrorT
                            /// without a cast. The result is the same instance, not a copy, so
                            /// members that are not on the interface become reachable from it.
                            /// </summary>
                            MessagesT.FollowingErrorT IFollowingErrorT.GetVar()
                            {
                                return this;
                            }
                            #endregion
                        }
                        #endregion

                        #region Interfaces
                        /// <summary>
                        /// Interface for Messages.FollowingError
                        /// </summary>
                        /// <related>FollowingErrorT</related>
                        public interface IFollowingErrorT
                        {
                            /// <summary>
                            /// Both properties are get-only, so a holder of this interface can read
                            /// the Window and Delay variables but cannot replace them with other
                            /// objects.
                            /// </summary>
                            TypePositionFollowingErrorLimitedT Window
                            {
                                get;
                            }
                            TypeTimeLimitedT Delay
                            {
                                get;
                            }
                            #region Get Variable Reference
                            /// <summary>
                            /// Every interface in this file has this GetVar shape, which returns
                            /// the nested concrete class of the node that implements it.
                            /// </summary>
                            MessagesT.FollowingErrorT GetVar();
                            #endregion
                        }
                        /// <summary>
                        /// Interface for Messages.MotionComplete
                        /// </summary>
                        /// <related>MotionCompleteT</related>
                        public interface IMotionCompleteT
                        {
                            /// <summary>
                            /// VelocityWindow and ForceWindow are two limited window values, one of
                            /// velocity type and one of force type. Like the other interfaces here,
                            /// they are exposed read-only.
                            /// </summary>
                            TypeVelocityUserLimitedT VelocityWindow
                            {
                                get;
                            }
                            TypeForceTechnicalLimitedT ForceWindow
                            {
                                get;
                            }
                            #region Get Variable Reference
                            /// <summary>
                            /// Returns the concrete MotionCompleteT behind the interface, following
                            /// the same pattern as IFollowingErrorT.GetVar.
                            /// </summary>
                            MessagesT.MotionCompleteT GetVar();
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region ClosedLoopT class
                    /// <summary>
                    /// ClosedLoopT class
                    /// </summary>
                    /// <related>IClosedLoopT</related>
                    public class ClosedLoopT : GenBaseComplexVar, IClosedLoopT
                    {
                        #region Members
                        /// <summary>
                        /// This is the typed handle to the only child of this node. It is assigned
                        /// inside the constructor's Add call and assigned again by SetFields after
                        /// a copy, because in a copied instance the field starts as null until
                        /// then.
                        /// </summary>
                        private ClosedLoopT.TorqueFeedForewardT torqueFeedForeward;


                        /// <summary>
                        /// varFactory is not used by this node itself; it is only passed on to
                        /// TorqueFeedForewardT. That class passes it to BaseT and VelocityT, and
                        /// their constructors create plain UIntVar leaves without it.
                        /// </summary>
                        public ClosedLoopT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // The node's own default-save flag is set before the child is created.
                            // Each child and leaf sets its own flag in its own constructor, so the
                            // flag is marked at every level.
                            this.DefaultSaveData = true;
                            // Create all members, that thier settings is programming-defined.
                            this.Add(this.torqueFeedForeward = new TorqueFeedForewardT("TorqueFeedForeward", varFactory));
                            // Finish creation.
                            this.Fixed = true;
                        }
                        /// <summary>
                        /// Copy ctor. Used for oversampling.
                        /// </summary>
                        /// <param name="source">The source.</param>
                        public ClosedLoopT(ClosedLoopT source)
                            : base(source)
                        {
                            // This runs after base(source) has returned and relies on it having
                            // filled Members with the copied children. Without this call,
                            // torqueFeedForeward would stay null and the TorqueFeedForeward
                            // property would return null.
                            this.SetFields();
                        }

                        /// <summary>
                        /// The constructor is protected, so only this class or a derived class can
                        /// call it. beginInit and excludeExpressions go to the base unchanged; this
                        /// layer only rebinds the typed field afterwards.
                        /// </summary>
                        protected ClosedLoopT(ClosedLoopT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            // The field is rebound here for the same reason as in the public copy
                            // constructor, so that the getters return the copy's child and not
                            // null.
                            this.SetFields();
                        }

                        /// <summary>
                        /// Sets the strongly typed fields of our inner variables.
                        /// </summary>
                        private void SetFields()
                        {
                            // These are the fields of our inner variables.
                            this.torqueFeedForeward = (TorqueFeedForewardT)this.Members["TorqueFeedForeward"];
                        }

                        #endregion

                        #region Get Variable Reference
                        /// <summary>
                        /// Exposes the child only as ITorqueFeedForewardT. A caller who needs the
                        /// concrete TorqueFeedForewardT calls GetVar on the returned interface.
                        /// </summary>
                        ITorqueFeedForewardT IClosedLoopT.TorqueFeedForeward
                        {
                            get { return this.torqueFeedForeward; }
                        }

                        /// <summary>
                        /// Returns this same instance, so code holding an IClosedLoopT can reach
                        /// the public copy constructor or other members of the concrete
                        /// ClosedLoopT.
                        /// </summary>
                        ClosedLoopT IClosedLoopT.GetVar()
                        {
                            return this;
                        }
                        #endregion

                        #region TorqueFeedForeward Class
                        /// <summary>
                        /// TorqueFeedForewardT class
                        /// </summary>
                        /// <related>ITorqueFeedForewardT</related>
                        public class TorqueFeedForewardT : GenBaseComplexVar, ITorqueFeedForewardT
                        {
                            #region Members
                            /// <summary>
                            /// The leading underscore is needed because base is a C# keyword and
                            /// cannot be used as a plain identifier. This field holds the child
                            /// registered under the key Base.
                            /// </summary>
                            private BaseT _base;

                            /// <summary>
                            /// Holds the child registered under the key Velocity; it is rebound by
                            /// SetFields after a copy.
                            /// </summary>
                            private VelocityT velocity;

                            /// <summary>
                            /// Creates Base first and then Velocity. Each constructs its own new
                            /// pair of UIntVar leaves, so the two children never share Numerator or
                            /// Denominator objects, even though the key strings are the same in
                            /// each.
                            /// </summary>
                            public TorqueFeedForewardT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                this.DefaultSaveData = true;
                                // Create all members, that thier settings is programming-defined.
                                this.Add(this._base = new BaseT("Base", varFactory));
                                // The key Velocity only has to be unique within this node's
                                // Members. BaseT and VelocityT each keep their own Numerator and
                                // Denominator keys in separate containers.
                                this.Add(this.velocity = new VelocityT("Velocity", varFactory));
                                // Finish creation.
                                this.Fixed = true;
                            }
                            /// <summary>
                            /// Copy ctor. Used for oversampling.
                            /// </summary>
                            /// <param name="source">The source.</param>
                            public TorqueFeedForewardT(TorqueFeedForewardT source)
                                : base(source)
                            {
                                // Rebinds _base and velocity to the children that base(source)
                                // copied into Members; otherwise both fields would be null in the
                                // copy.
                                this.SetFields();
                            }

                            /// <summary>
                            /// Forwards both flags unchanged to the base copy constructor; the only
                            /// extra work done here is the field rebinding below.
                            /// </summary>
                            protected TorqueFeedForewardT(TorqueFeedForewardT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // The same rebinding as in the public copy constructor, needed for
                                // any instance created through this protected path.
                                this.SetFields();
                            }

                            /// <summary>
                            /// Sets the strongly typed fields of our inner variables.
                            /// </summary>
                            private void SetFields()
                            {
                                // These are the fields of our inner variables.
                                this._base = (BaseT)this.Members["Base"];
                                // Both lookups use the literal keys given to Add in the
                                // constructor, so renaming a child in only one of those places
                                // breaks every copy. If the stored member has another type, the
                                // explicit cast throws InvalidCastException.
                                this.velocity = (VelocityT)this.Members["Velocity"];
                            }

                            #endregion

                            #region Get Variable Reference
                            /// <summary>
                            /// Returns the Base child typed as the nested interface IBaseT, so its
                            /// two leaves can be read without exposing the concrete BaseT.
                            /// </summary>
                            IBaseT ITorqueFeedForewardT.Base
                            {
                                get { return this._base; }
                            }
                            /// <summary>
                            /// Returns the Velocity child typed as IVelocityT, in the same way the
                            /// Base property returns Base.
                            /// </summary>
                            IVelocityT ITorqueFeedForewardT.Velocity
                            {
                                get { return this.velocity; }
                            }
                            /// <summary>
                            /// Returns this same instance as the concrete TorqueFeedForewardT for
                            /// callers that hold only the interface.
                            /// </summary>
                            TorqueFeedForewardT ITorqueFeedForewardT.GetVar() {
                                return this;
                            }
                            #endregion

                            #region VelocityT class
                            /// <summary>
                            /// VelocityT class
                            /// </summary>
                            /// <related>IVelocityT</related>
                            public class VelocityT : GenBaseComplexVar, IVelocityT
                            {
                                #region Members
                                /// <summary>
                                /// This leaf is created fresh in the constructor and rebound from
                                /// Members under the key Numerator after a copy.
                                /// </summary>
                                private UIntVar numerator;

                                /// <summary>
                                /// This leaf pairs with numerator and follows the same creation and
                                /// rebinding path, under the key Denominator.
                                /// </summary>
                                private UIntVar denominator;

                                /// <summary>
                                /// Creates exactly two UIntVar leaves. varFactory is accepted so
                                /// that the signature matches the other nodes, but nothing in this
                                /// body reads it.
                                /// </summary>
                                public VelocityT(string name, VariantFactory varFactory)
                                    : base(name)
                                {
                                    this.DefaultSaveData = true;
                                    // Create all members, that thier settings is programming-defined.
                                    this.Add(this.numerator = new UIntVar("Numerator"));
                                    // Denominator is added after Numerator. Their save flags are
                                    // set only after both have been added.
                                    this.Add(this.denominator = new UIntVar("Denominator"));
                                    // Each leaf's save flag is set separately from the container's
                                    // flag on this node.
                                    this.denominator.DefaultSaveData = true;
                                    this.numerator.DefaultSaveData = true;
                                    // Finish creation.
                                    this.Fixed = true;
                                }
                                /// <summary>
                                /// Copy ctor. Used for oversampling.
                                /// </summary>
                                /// <param name="source">The source.</param>
                                public VelocityT(VelocityT source)
                                    : base(source)
                                {
                                    // Rebinds numerator and denominator to the leaves copied by
                                    // base(source); without this the interface getters would
                                    // return null.
                                    this.SetFields();
                                }

                                /// <summary>
                                /// Forwards the flags to the base unchanged, then rebinds the two
                                /// leaf fields.
                                /// </summary>
                                protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions)
                                    : base(source, beginInit, excludeExpressions)
                                {
                                    this.SetFields();
                                }
                                /// <summary>
                                /// Overrides DoInit but only passes calcFactory on to the base, so
                                /// initialising this node is left entirely to the base class.
                                /// </summary>
                                protected override void DoInit(CalculatorFactory calcFactory)
                                {
                                    base.DoInit(calcFactory);
                                }

                                /// <summary>
                                /// Sets the strongly typed fields of our inner variables.
                                /// </summary>
                                private void SetFields()
                                {
                                    // These are the fields of our inner variables.
                                    this.numerator = (UIntVar)this.Members["Numerator"];
                                    // The keys Numerator and Denominator must match the names
                                    // given to the UIntVar constructors above. A mismatch makes
                                    // the lookup miss, and a member of another type makes the cast
                                    // throw.
                                    this.denominator = (UIntVar)this.Members["Denominator"];
                                }

                                #endregion

                                #region Get Variable Reference
                                /// <summary>
                                /// Returns the numerator leaf as a concrete UIntVar; unlike the
                                /// complex children, the leaves are not wrapped in an interface.
                                /// </summary>
                                UIntVar IVelocityT.Numerator
                                {
                                    get { return this.numerator; }
                                }
                                /// <summary>
                                /// Returns the denominator leaf in the same way as Numerator.
                                /// </summary>
                                UIntVar IVelocityT.Denominator
                                {
                                    get { return this.denominator; }
                                }
                                /// <summary>
                                /// Returns this same instance as the concrete VelocityT.
                                /// </summary>
                                VelocityT IVelocityT.GetVar() {
                                    return this;
                                }
                                #endregion
                            }
                            #endregion

                            #region BaseT class
                            /// <summary>
                            /// BaseT class
                            /// </summary>
                            /// <related>IBaseT</related>
                            public class BaseT : GenBaseComplexVar, IBaseT
                            {
                                #region Members
                                /// <summary>
                                /// BaseT has the same layout as VelocityT: two UIntVar leaves with
                                /// the keys Numerator and Denominator, held in this node's own
                                /// Members.
                                /// </summary>
                                private UIntVar numerator;

                                /// <summary>
                                /// This is paired with numerator; it is created in the constructor
                                /// and rebound after a copy.
                                /// </summary>
                                private UIntVar denominator;

                                /// <summary>
                                /// Builds the same two-leaf structure as the VelocityT constructor,
                                /// and it also leaves varFactory unread.
                                /// </summary>
                                public BaseT(string name, VariantFactory varFactory)
                                    : base(name)
                                {
                                    this.DefaultSaveData = true;
                                    // Create all members, that thier settings is programming-defined.
                                    this.Add(this.numerator = new UIntVar("Numerator"));
                                    // The leaves are added in the order Numerator then
                                    // Denominator; the save flags follow after both Add calls.
                                    this.Add(this.denominator = new UIntVar("Denominator"));
                                    // The save flag is marked on each leaf here, separately from
                                    // the node's own flag set above.
                                    this.denominator.DefaultSaveData = true;
                                    this.numerator.DefaultSaveData = true;
                                    // Finish creation.
                                    this.Fixed = true;
                                }
                                /// <summary>
                                /// Copy ctor. Used for oversampling.
                                /// </summary>
                                /// <param name="source">The source.</param>
                                public BaseT(BaseT source)
                                    : base(source)
                                {
                                    // Needed after base(source) so that both leaf fields point at
                                    // the copy's members instead of staying null.
                                    this.SetFields();
                                }

                                /// <summary>
                                /// This protected copy path forwards the flags to the base and then
                                /// rebinds the fields.
                                /// </summary>
                                protected BaseT(BaseT source, bool beginInit, bool excludeExpressions)
                                    : base(source, beginInit, excludeExpressions)
                                {
                                    this.SetFields();
                                }
                                /// <summary>
                                /// Like VelocityT.DoInit, it only passes calcFactory on to the base
                                /// implementation.
                                /// </summary>
                                protected override void DoInit(CalculatorFactory calcFactory)
                                {
                                    base.DoInit(calcFactory);
                                }

                                /// <summary>
                                /// Sets the strongly typed fields of our inner variables.
                                /// </summary>
                                private void SetFields()
                                {
                                    // These are the fields of our inner variables.
                                    this.numerator = (UIntVar)this.Members["Numerator"];
                                    // The lookup keys must stay identical to the names passed to
                                    // new UIntVar in the constructor.
                                    this.denominator = (UIntVar)this.Members["Denominator"];
                                }

                                #endregion

                                #region Get Variable Reference
                                /// <summary>
                                /// Returns the Numerator leaf of this BaseT as a concrete UIntVar.
                                /// </summary>
                                UIntVar IBaseT.Numerator
                                {
                                    get { return this.numerator; }
                                }
                                /// <summary>
                                /// Returns the Denominator leaf of this BaseT as a concrete
                                /// UIntVar.
                                /// </summary>
                                UIntVar IBaseT.Denominator
                                {
                                    get { return this.denominator; }
                                }
                                /// <summary>
                                /// Returns this same instance as the concrete BaseT.
                                /// </summary>
                                BaseT IBaseT.GetVar() {
                                    return this;
                                }
                                #endregion
                            }
                            #endregion

                            #region Interface
                            /// <summary>
                            /// Nested in TorqueFeedForewardT and implemented explicitly by BaseT.
                            /// It exposes only read access to the two leaves plus GetVar.
                            /// </summary>
                            public interface IBaseT
                            {
                                /// <summary>
                                /// Div. <para>Defaults: Description: </para>
                                /// </summary>
                                /// <value>
                                /// <para>Type: UIntVar</para>
                                /// </value>
                                UIntVar Numerator { get; }
                                /// <summary>
                                /// Div. <para>Defaults: Description: </para>
                                /// </summary>
                                /// <value>
                                /// <para>Type: UIntVar</para>
                                /// </value>
                                UIntVar Denominator { get; }
                                #region Get Variable Reference
                                /// <summary>
                                /// Gives access back to the concrete BaseT from an IBaseT
                                /// reference.
                                /// </summary>
                                BaseT GetVar();
                                #endregion
                            }
                            #endregion

                            #region Interface
                            /// <summary>
                            /// Has the same members as IBaseT, but it is a separate type, so a
                            /// BaseT cannot be passed where an IVelocityT is expected, or the other
                            /// way round.
                            /// </summary>
                            public interface IVelocityT
                            {
                                /// <summary>
                                /// Div. <para>Defaults: Description: </para>
                                /// </summary>
                                /// <value>
                                /// <para>Type: UIntVar</para>
                                /// </value>
                                UIntVar Numerator { get; }
                                /// <summary>
                                /// Div. <para>Defaults: Description: </para>
                                /// </summary>
                                /// <value>
                                /// <para>Type: UIntVar</para>
                                /// </value>
                                UIntVar Denominator { get; }
                                #region Get Variable Reference
                                /// <summary>
                                /// Gives access back to the concrete VelocityT from an IVelocityT
                                /// reference.
                                /// </summary>
                                VelocityT GetVar();
                                #endregion
                            }
                            #endregion
                        }
                        #endregion

                        #region Interface
                        /// <summary>
                        /// Its properties are typed with the nested interfaces
                        /// TorqueFeedForewardT.IBaseT and IVelocityT, so someone walking the tree
                        /// through interfaces sees no concrete class until they call GetVar.
                        /// </summary>
                        public interface ITorqueFeedForewardT
                        {
                            /// <summary>
                            /// Div. <para>Defaults: Description: </para>
                            /// </summary>
                            /// <value>
                            /// <para>Type: IBaseT</para>
                            /// </value>
                            TorqueFeedForewardT.IBaseT Base { get; }
                            /// <summary>
                            /// Div. <para>Defaults: Description: </para>
                            /// </summary>
                            /// <value>
                            /// <para>Type: IVelocityT</para>
                            /// </value>
                            TorqueFeedForewardT.IVelocityT Velocity { get; }
                            #region Get Variable Reference
                            /// <summary>
                            /// Returns the concrete TorqueFeedForewardT, which is the only way this
                            /// interface gives access to its copy constructors.
                            /// </summary>
                            TorqueFeedForewardT GetVar();
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region Interfaces
                    /// <summary>
                    /// Interface for Controller.ClosedLoop
                    /// </summary>
                    /// <related>ClosedLoopT</related>
                    public interface IClosedLoopT
                    {
                        /// <summary>
                        /// This is the only child exposed by IClosedLoopT. It is typed as the
                        /// interface nested inside ClosedLoopT.
                        /// </summary>
                        ClosedLoopT.ITorqueFeedForewardT TorqueFeedForeward
                        {
                            get;
                        }
                        #region Get Variable Reference
                        /// <summary>
                        /// Returns the concrete ClosedLoopT that sits behind this interface.
                        /// </summary>
                        ClosedLoopT GetVar();
                        #endregion
                    }
                    /// <summary>
                    /// Interface for Controller.JogMode
                    /// </summary>
                    /// <related>JogModeT</related>
                    public interface IJogModeT
                    {
                        /// <summary>
                        /// JogModeT exposes a following-error limit and a message delay, using the
                        /// same two limited types as IFollowingErrorT.Window and Delay.
                        /// </summary>
                        TypePositionFollowingErrorLimitedT MaxFollowingError
                        {
                            get;
                        }
                        /// <summary>
                        /// It has the same type as IFollowingErrorT.Delay, so the two delays are
                        /// read in the same way.
                        /// </summary>
                        TypeTimeLimitedT MessageDelay
                        {
                            get;
                        }
                        #region Get Variable Reference
                        /// <summary>
                        /// Returns the concrete JogModeT, following the same pattern as the other
                        /// GetVar members.
                        /// </summary>
                        JogModeT GetVar();
                        #endregion
                    }
                    /// <summary>
                    /// Interface for Controller.Messages
                    /// </summary>
                    /// <related>MessagesT</related>
                    public interface IMessagesT
                    {
                        /// <summary>
                        /// Exposes the FollowingError child through its nested interface,
                        /// MessagesT.IFollowingErrorT.
                        /// </summary>
                        MessagesT.IFollowingErrorT FollowingError
                        {
                            get;
                        }
                        /// <summary>
                        /// Exposes the MotionComplete child through its nested interface,
                        /// MessagesT.IMotionCompleteT.
                        /// </summary>
                        MessagesT.IMotionCompleteT MotionComplete
                        {
                            get;
                        }
                        #region Get Variable Reference
                        /// <summary>
                        /// Returns the concrete MessagesT, from which the concrete child classes
                        /// can be reached.
                        /// </summary>
                        MessagesT GetVar();
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region ConnectionInformationT class
                /// <summary>
                /// ConnectionInformationT class
                /// </summary>
                /// <related>IConnectionInformationT</related>
                public class ConnectionInformationT : GenBaseComplexVar, IConnectionInformationT
                {
                    #region Members
                    /// <summary>
                    /// This is the first of three scalar leaves; both protocol version numbers are
                    /// held as IntVar.
                    /// </summary>
                    private IntVar protocolMajorVersion;

                    private IntVar protocolMinorVersion;

                    /// <summary>
                    /// Unlike the two version leaves, which are IntVar, this one is held as an
                    /// unsigned UIntVar.
                    /// </summary>
                    private UIntVar maximumDataLength;

                    /// <summary>
                    /// This is the only complex child of this node and the only one built with
                    /// varFactory.
                    /// </summary>
                    private ConnectionStatusT connectionStatus;

                    /// <summary>
                    /// Adds three scalar leaves, then the complex ConnectionStatusT, and then sets
                    /// the save flags on the scalars.
                    /// </summary>
                    public ConnectionInformationT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        this.DefaultSaveData = true;
                        // Create all members, that thier settings is programming-defined.
                        this.Add(this.protocolMajorVersion = new IntVar("ProtocolMajorVersion"));
                        this.Add(this.protocolMinorVersion = new IntVar("ProtocolMinorVersion"));
                        this.Add(this.maximumDataLength = new UIntVar("MaximumDataLength"));
                        // Only this child receives varFactory; the scalar leaves are created with
                        // just their key names.
                        this.Add(this.connectionStatus = new ConnectionStatusT("ConnectionStatus", varFactory));
                        // The save flag is set on each of the three scalar leaves;
                        // ConnectionStatus is not touched by these three lines.
                        this.maximumDataLength.DefaultSaveData = true;
                        this.protocolMinorVersion.DefaultSaveData = true;
                        this.protocolMajorVersion.DefaultSaveData = true;
                        // Finish creation.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy ctor. Used for oversampling.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public ConnectionInformationT(ConnectionInformationT source)
                        : base(source)
                    {
                        // Rebinds all four typed fields to the members copied by base(source);
                        // otherwise the four getters would return null.
                        this.SetFields();
                    }

                    /// <summary>
                    /// The protected copy path forwards its flags to the base, then rebinds the
                    /// four fields.
                    /// </summary>
                    protected ConnectionInformationT(ConnectionInformationT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Only passes calcFactory on to the base, with no work of its own.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Sets the strongly typed fields of our inner variables.
                    /// </summary>
                    private void SetFields()
                    {
                        // These are the fields of our inner variables.
                        this.protocolMajorVersion = (IntVar)this.Members["ProtocolMajorVersion"];
                        // Each key here must match the name given to the matching constructor in
                        // the constructor body, and each cast must match the type created there.
                        this.protocolMinorVersion = (IntVar)this.Members["ProtocolMinorVersion"];
                        this.maximumDataLength = (UIntVar)this.Members["MaximumDataLength"];
                        // The cast to ConnectionStatusT throws if the member stored under this key
                        // is of a different type.
                        this.connectionStatus = (ConnectionStatusT)this.Members["ConnectionStatus"];
                    }

                    #endregion

                    #region Get Variable Reference
                    /// <summary>
                    /// The getters return the stored variables unchanged and are reachable only
                    /// through IConnectionInformationT.
                    /// </summary>
                    IntVar IConnectionInformationT.ProtocolMajorVersion
                    {
                        get { return this.protocolMajorVersion; }
                    }
                    IntVar IConnectionInformationT.ProtocolMinorVersion
                    {
                        get { return this.protocolMinorVersion; }
                    }
                    /// <summary>
                    /// Returns the data-length leaf as a UIntVar, matching the type it was created
                    /// with.
                    /// </summary>
                    UIntVar IConnectionInformationT.MaximumDataLength
                    {
                        get { return this.maximumDataLength; }
                    }
                    /// <summary>
                    /// Returns the complex ConnectionStatus child directly as its concrete class,
                    /// not as an interface.
                    /// </summary>
                    ConnectionStatusT IConnectionInformationT.ConnectionStatus
                    {
                        get { return this.connectionStatus; }
                    }
                    /// <summary>
                    /// Returns this same instance as the concrete ConnectionInformationT.
                    /// </summary>
                    ConnectionInformationT IConnectionInformationT.GetVar() {
                        return this;
                    }
                    #endregion
                }
                #endregion

                #region IdentificationT class
                /// <summary>
                /// IdentificationT class
                /// </summary>
                /// <related>IIdentificationT</related>
                public class IdentificationT : GenBaseComplexVar, IIdentificationT
                {
                    #region Members
                    /// <summary>
                    /// This is the only StringVar in the node; it holds the part-number text.
                    /// </summary>
                    private StringVar zalleviaPartNumber;

                    /// <summary>
                    /// This is the only LongVar in the node; the remaining scalars are IntVar.
                    /// </summary>
                    private LongVar productType;

                    private IntVar motorTechnology;

                    private IntVar nominalCurrent;

                    private IntVar inputVoltage;

                    /// <summary>
                    /// This is the only complex child of IdentificationT and the only one
                    /// constructed with varFactory.
                    /// </summary>
                    private BusProtocolsT busProtocol;

                    private IntVar switchInputOutput;

                    private IntVar countPhases;

                    private IntVar panel;

                    private IntVar measuringUnit;

                    private IntVar design;

                    private IntVar flangeSize;

                    private IntVar constructionSize;

                    /// <summary>
                    /// Registers thirteen members in a fixed order: twelve scalar leaves and the
                    /// BusProtocolsT child. It then flags the twelve scalars for saving.
                    /// </summary>
                    public IdentificationT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        this.DefaultSaveData = true;
                        // Create all members, that thier settings is programming-defined.
                        this.Add(this.zalleviaPartNumber = new StringVar("ZalleviaPartNumber"));
                        this.Add(this.productType = new LongVar("ProductType"));
                        this.Add(this.motorTechnology = new IntVar("MotorTechnology"));
                        this.Add(this.nominalCurrent = new IntVar("NominalCurrent"));
                        this.Add(this.inputVoltage = new IntVar("InputVoltage"));
                        // BusProtocol is added between InputVoltage and SwitchInputOutput and is
                        // the only child here that receives varFactory.
                        this.Add(this.busProtocol = new BusProtocolsT("BusProtocol", varFactory));
                        this.Add(this.switchInputOutput = new IntVar("SwitchInputOutput"));
                        this.Add(this.countPhases = new IntVar("CountPhases"));
                        this.Add(this.panel = new IntVar("Panel"));
                        this.Add(this.measuringUnit = new IntVar("MeasuringUnit"));
                        this.Add(this.design = new IntVar("Design"));
                        this.Add(this.flangeSize = new IntVar("FlangeSize"));
                        this.Add(this.constructionSize = new IntVar("ConstructionSize"));
                        // The save flag is set on each of the twelve scalar leaves; busProtocol is
                        // not among them.
                        this.inputVoltage.DefaultSaveData = true;
                        this.nominalCurrent.DefaultSaveData = true;
                        this.motorTechnology.DefaultSaveData = true;
                        this.productType.DefaultSaveData = true;
                        this.zalleviaPartNumber.DefaultSaveData = true;
                        this.constructionSize.DefaultSaveData = true;
                        this.flangeSize.DefaultSaveData = true;
                        this.design.DefaultSaveData = true;
                        this.measuringUnit.DefaultSaveData = true;
                        this.panel.DefaultSaveData = true;
                        this.countPhases.DefaultSaveData = true;
                        this.switchInputOutput.DefaultSaveData = true;
                        // Finish creation.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy ctor. Used for oversampling.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public IdentificationT(IdentificationT source)
                        : base(source)
                    {
                        // Rebinds all thirteen typed fields to the members copied by base(source);
                        // without this every getter on the copy returns null.
                        this.SetFields();
                    }
                    /// <summary>
                    /// The protected copy path forwards its flags to the base, then rebinds the
                    /// thirteen fields.
                    /// </summary>
                    protected IdentificationT(IdentificationT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Only passes calcFactory on to the base implementation.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Sets the strongly typed fields of our inner variables.
                    /// </summary>
                    private void SetFields()
                    {
                        // These are the fields of our inner variables.
                        this.zalleviaPartNumber = (StringVar)this.Members["ZalleviaPartNumber"];
                        // Every key in this list must match the name passed to the matching
                        // constructor above; the cast types must match as well, or the cast
                        // throws.
                        this.productType = (LongVar)this.Members["ProductType"];
                        this.motorTechnology = (IntVar)this.Members["MotorTechnology"];
                        this.nominalCurrent = (IntVar)this.Members["NominalCurrent"];
                        this.inputVoltage = (IntVar)this.Members["InputVoltage"];
                        // BusProtocol is cast to its complex type BusProtocolsT; all the other
                        // lookups here are scalar leaves.
                        this.busProtocol = (BusProtocolsT)this.Members["BusProtocol"];
                        this.switchInputOutput = (IntVar)this.Members["SwitchInputOutput"];
                        this.countPhases = (IntVar)this.Members["CountPhases"];
                        this.panel = (IntVar)this.Members["Panel"];
                        this.measuringUnit = (IntVar)this.Members["MeasuringUnit"];
                        this.design = (IntVar)this.Members["Design"];
                        this.flangeSize = (IntVar)this.Members["FlangeSize"];
                        this.constructionSize = (IntVar)this.Members["ConstructionSize"];
                    }
                    #endregion

                    #region Get Variable Reference
                    /// <summary>
                    /// The explicit getters return each stored variable unchanged, with no
                    /// conversion, and can be reached only through IIdentificationT.
                    /// </summary>
                    StringVar IIdentificationT.ZalleviaPartNumber
                    {
                        get { return this.zalleviaPartNumber; }
                    }
                    LongVar IIdentificationT.ProductType
                    {
                        get { return this.productType; }
                    }
                    IntVar IIdentificationT.MotorTechnology
                    {
                        get { return this.motorTechnology; }
                    }
                    IntVar IIdentificationT.NominalCurrent
                    {
                        get { return this.nominalCurrent; }
                    }
                    IntVar IIdentificationT.InputVoltage
                    {
                        get { return this.inputVoltage; }
                    }
                    /// <summary>
                    /// Returns the complex BusProtocol child as its concrete BusProtocolsT class.
                    /// </summary>
                    BusProtocolsT IIdentificationT.BusProtocol
                    {
                        get { return this.busProtocol; }
                    }
                    IntVar IIdentificationT.SwitchInputOutput
                    {
                        get { return this.switchInputOutput; }
                    }
                    IntVar IIdentificationT.CountPhases
                    {
                        get { return this.countPhases; }
                    }
                    IntVar IIdentificationT.Panel
                    {
                        get { return this.panel; }
                    }
                    IntVar IIdentificationT.MeasuringUnit
                    {
                        get { return this.measuringUnit; }
                    }
                    IntVar IIdentificationT.Design
                    {
                        get { return this.design; }
                    }
                    IntVar IIdentificationT.FlangeSize
                    {
                        get { return this.flangeSize; }
                    }
                    IntVar IIdentificationT.ConstructionSize
                    {
                        get { return this.constructionSize; }
                    }
                    /// <summary>
                    /// Returns this same instance as the concrete IdentificationT.
                    /// </summary>
                    IdentificationT IIdentificationT.GetVar() {
                        return this;
                    }
                    #endregion
                }
                #endregion

                #region DataT class
                /// <summary>
                /// DataT class
                /// </summary>
                /// <related>IDataT</related>
                public partial class DataT : GenBaseComplexVar, IDataT
                {
                    #region Members
                    /// <summary>
                    /// These fields are typed handles to the data members of DataT; this one holds
                    /// the record number as an IntVar.
                    /// </summary>
                    private IntVar recordNumber;

                    /// <summary>
                    /// The target positions come as four TypePositionT fields with the suffixes M1,
                    /// M2, X and Y.
                    /// </summary>
                    private TypePositionT targetPositionM1;

                    private TypePositionT targetPositionM2;

                    private TypePositionT targetPositionX;

                    private TypePositionT targetPositionY;

                    /// <summary>
                    /// Each actual-position field has a target counterpart with the same suffix and
                    /// type.
                    /// </summary>
                    private TypePositionT actualPositionM1;

                    private TypePositionT actualPositionM2;

                    private TypePositionT actualPositionX;

                    private TypePositionT actualPositionY;

                    /// <summary>
                    /// Velocity has only the M1 and M2 suffixes, with no X or Y pair, unlike
                    /// position.
                    /// </summary>
                    private TypeVelocityT targetVelocityM1;

                    private TypeVelocityT targetVelocityM2;
                    /// <summary>
                    /// These actual velocities mirror the two target velocity fields above.
                    /// </summary>
                    private TypeVelocityT actualVelocityM1;

                    private TypeVelocityT actualVelocityM2;

                    /// <summary>
                    /// Acceleration follows the same M1/M2 target-and-actual pattern as velocity.
                    /// </summary>
                    private TypeAccelerationT targetAccelerationM1;

                    private TypeAccelerationT targetAccelerationM2;

                    private TypeAccelerationT actualAccelerationM1;

                    private TypeAccelerationT actualAccelerationM2;

                    /// <summary>
                    /// Motor current is held only per M1 and M2, with no separate target and actual
                    /// fields.
                    /// </summary>
                    private TypeCurrentT motorCurrentM1;

                    private TypeCurrentT motorCurrentM2;

                    /// <summary>
                    /// The contouring errors use TypePositionT, the same type as the position
                    /// fields.
                    /// </summary>
                    private TypePositionT contouringErrorM1;

                    private TypePositionT contouringErrorM2;

                    /// <summary>
                    /// These two counters are plain UIntVar leaves, while kmCounterX and kmCounterY
                    /// below use the dedicated TypeKmCountXT and TypeKmCountYT types.
                    /// </summary>
                    private UIntVar kmCounterXDevice;

                    private UIntVar kmCounterYDevice;

                    private TypeKmCountXT kmCounterX;

                    private TypeKmCountYT kmCounterY;

                    /// <summary>
                    /// Both voltages share the type TypeVoltageT.
                    /// </summary>
                    private TypeVoltageT intermediateCircuitVoltage;

                    private TypeVoltageT logicVoltage;

                    /// <summary>
                    /// This is the only complex child type among the DataT fields.
                    /// </summary>
                    private DiagnosisT diagnosis;
                    #endregion
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
