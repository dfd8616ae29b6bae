/*
 * Defines nested variable types for the CmmoBase runtime tree: limit containers, each pairing a
 * Minimum and a Maximum value, the interfaces that expose the limit groups, and a test-mode
 * container of user-interface state. Each concrete class follows the same pattern. Its
 * name-and-factory constructor creates each member and adds it to the complex variable, assigns
 * default values, and sets Fixed. Its copy constructors let the base class copy the members, then
 * call SetFields to re-point the private fields at the members by name. Explicit interface
 * implementations return those fields, and GetVar returns the object itself so callers can move
 * from an interface to the concrete variable. TestModeT also attaches calculated expressions in
 * DoInit, which tie two of its flags to device and motion status variables elsewhere in the tree.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    using System;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK;
    using Zallevia.Common;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
    {
        #region class CmmoBaseT

        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            #region class RuntimeT
            public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
            {

                #region "class LimitsT"

                public partial class LimitsT : GenBaseComplexVar, ILimitsT
                {
                    #region class TimeT
                    public partial class TimeT : GenBaseComplexVar, ITimeT
                    {
                        #region class TraceT
                        public partial class TraceT : GenBaseComplexVar, ITraceT
                        {
                            #region class DurationT
                            /// <summary>
                            /// Duration of the prerecording
                            /// </summary>
                            public partial class DurationT : GenBaseComplexVar, IDurationT
                            {
                                /// <summary>
                                /// Explicit implementation of IDurationT.GetVar that returns this
                                /// same instance. A caller holding only the IDurationT interface
                                /// can use it to reach the concrete DurationT variable and its
                                /// base-class behaviour.
                                /// </summary>
                                TraceT.DurationT IDurationT.GetVar()
                                {
                                    return this;
                                }
                            }
                            #endregion

                            /// <summary>
                            /// Contract for a trace delay limit. It exposes a TypeTimeT Minimum and
                            /// Maximum, and GetVar returns the concrete DelayT variable behind the
                            /// interface.
                            /// </summary>
                            public interface IDelayT
                            {
                                TypeTimeT Minimum { get; }
                                TypeTimeT Maximum { get; }
                                CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DelayT GetVar();
                            }
                            /// <summary>
                            /// Contract for the trace duration limit, implemented by DurationT
                            /// above through its explicit GetVar. It uses the same
                            /// Minimum/Maximum/GetVar shape as the other trace limits.
                            /// </summary>
                            public interface IDurationT
                            {
                                TypeTimeT Minimum { get; }
                                TypeTimeT Maximum { get; }
                                CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DurationT GetVar();
                            }

                            /// <summary>
                            /// Contract for the trace resolution limit, the sampling interval per
                            /// ITraceT. It has the same Minimum, Maximum and GetVar shape as
                            /// IDelayT and IDurationT.
                            /// </summary>
                            public interface IResolutionT
                            {
                                TypeTimeT Minimum { get; }
                                TypeTimeT Maximum { get; }
                                CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.ResolutionT GetVar();
                            }
                        }
                        #endregion

                        #region class TimeoutT

                        /// <summary>
                        /// Complex variable that holds the timeout range as two TypeTimeT members
                        /// named Minimum and Maximum. Client code reaches them only through the
                        /// explicit ITimeoutT implementation below.
                        /// </summary>
                        public class TimeoutT : GenBaseComplexVar, ITimeoutT
                        {
                            /// <summary>
                            /// Cached references to the Minimum and Maximum members. Both
                            /// constructor paths must leave these pointing at the same objects that
                            /// are stored in Members, or the interface getters would return stale
                            /// or null values.
                            /// </summary>
                            private TypeTimeT minimum;
                            private TypeTimeT maximum;

                            /// <summary>
                            /// Builds a fresh timeout limit from scratch. It creates both members
                            /// through the supplied factory, registers them, and seeds the default
                            /// range.
                            /// </summary>
                            public TimeoutT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // DefaultSaveData is enabled on the container itself. Every
                                // concrete variable in this file does the same in its building
                                // constructor.
                                DefaultSaveData = true;
                                // The assignment inside the cast stores the new member in the
                                // private field and passes the same object to Add. The field and
                                // the registered member therefore start out as one instance.
                                this.Add((TypeTimeT)(minimum = new TypeTimeT("Minimum", varFactory)));
                                this.Add((TypeTimeT)(maximum = new TypeTimeT("Maximum", varFactory)));
                                // The defaults are given as strings and parsed by
                                // TypeTimeT.SetValue. The resulting range is 1 to 65535.0 in
                                // whatever unit TypeTimeT uses. Maximum is written before minimum
                                // here.
                                maximum.SetValue("65535.0");
                                minimum.SetValue("1");
                                // Fixed is set only after both members exist and hold their
                                // default values, so it is the last step of construction.
                                this.Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor. The base class handles copying from the source,
                            /// but the private fields are not copied by the base. SetFields must
                            /// therefore run afterwards, or the interface getters would return
                            /// null.
                            /// </summary>
                            public TimeoutT(TimeoutT source)
                                : base(source)
                            {
                                // Re-binds the fields by looking up the member names Minimum and
                                // Maximum. These names must stay identical to the strings used in
                                // the building constructor.
                                SetFields();
                            }

                            /// <summary>
                            /// Protected copy constructor that forwards the beginInit and
                            /// excludeExpressions flags unchanged to the base class, then re-binds
                            /// the fields in the same way as the public copy constructor.
                            /// </summary>
                            protected TimeoutT(TimeoutT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Only delegates to the base initialization. Unlike TestModeT, this
                            /// limit attaches no calculated expressions to its members.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Looks up each member by name and casts it to TypeTimeT. The cast
                            /// matches the type added in the building constructor, so renaming or
                            /// retyping a member requires changing both places.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeTimeT)Members["Minimum"];
                                maximum = (TypeTimeT)Members["Maximum"];
                            }

                            /// <summary>
                            /// Explicit interface property returning the cached minimum member. It
                            /// is visible only through an ITimeoutT reference, not on TimeoutT
                            /// directly.
                            /// </summary>
                            TypeTimeT ITimeoutT.Minimum
                            {
                                get { return minimum; }
                            }

                            TypeTimeT ITimeoutT.Maximum
                            {
                                get { return maximum; }
                            }

                            /// <summary>
                            /// Returns this instance, so ITimeoutT callers can get back to the
                            /// concrete TimeoutT.
                            /// </summary>
                            TimeoutT ITimeoutT.GetVar()
                            {
                                return this;
                            }
                        }
                        #endregion class TimeoutT

                        #region CommunicationTimeoutT

                        /// <summary>
                        /// Same shape as TimeoutT: two TypeTimeT members, Minimum and Maximum,
                        /// exposed through ICommunicationTimeoutT. It differs only in its default
                        /// range.
                        /// </summary>
                        public class CommunicationTimeoutT : GenBaseComplexVar, ICommunicationTimeoutT
                        {
                            /// <summary>
                            /// Cached references to the registered Minimum and Maximum members.
                            /// They are kept in step with Members by the building constructor and
                            /// by SetFields.
                            /// </summary>
                            private TypeTimeT minimum;
                            private TypeTimeT maximum;

                            /// <summary>
                            /// Builds the communication timeout limit with its default range of 1.0
                            /// to 5000.0.
                            /// </summary>
                            public CommunicationTimeoutT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                this.Add((TypeTimeT)(minimum = new TypeTimeT("Minimum", varFactory)));
                                this.Add((TypeTimeT)(maximum = new TypeTimeT("Maximum", varFactory)));
                                // The string defaults are parsed by TypeTimeT.SetValue. Both
                                // values carry a decimal part here, whereas TimeoutT writes its
                                // minimum as "1".
                                maximum.SetValue("5000.0");
                                minimum.SetValue("1.0");
                                // Fixed is set last, once both members exist and hold their
                                // defaults.
                                this.Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor. The base copies from the source, then SetFields
                            /// re-points the private fields at the copied members.
                            /// </summary>
                            public CommunicationTimeoutT(CommunicationTimeoutT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Protected copy overload that passes beginInit and excludeExpressions
                            /// through to the base class before re-binding the fields.
                            /// </summary>
                            protected CommunicationTimeoutT(CommunicationTimeoutT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// No expressions are attached here; initialization is left entirely to
                            /// the base class.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Name lookups for Minimum and Maximum. They depend on the exact
                            /// member names and the TypeTimeT type used in the building
                            /// constructor.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeTimeT)Members["Minimum"];
                                maximum = (TypeTimeT)Members["Maximum"];
                            }

                            /// <summary>
                            /// Explicit ICommunicationTimeoutT getter for the cached minimum
                            /// member.
                            /// </summary>
                            TypeTimeT ICommunicationTimeoutT.Minimum
                            {
                                get { return minimum; }
                            }

                            TypeTimeT ICommunicationTimeoutT.Maximum
                            {
                                get { return maximum; }
                            }

                            /// <summary>
                            /// Returns this instance to callers that hold the
                            /// ICommunicationTimeoutT interface.
                            /// </summary>
                            CommunicationTimeoutT ICommunicationTimeoutT.GetVar()
                            {
                                return this;
                            }
                        }
                        #endregion CommunicationTimeoutT

                        /// <summary>
                        /// Contract for the actual-velocity-filter limit, typed with TypeTimeT. It
                        /// follows the same Minimum/Maximum/GetVar shape as the timeout interfaces.
                        /// </summary>
                        public interface IActualVelocityFilterT
                        {
                            /// <summary>
                            ///Minimum limit of the actual velocity filter
                            ///</summary>
                            TypeTimeT Minimum { get; }

                            /// <summary>
                            ///Maximum limit of the actual velocity filter
                            ///</summary>
                            TypeTimeT Maximum { get; }

                            ///<summary>
                            ///Return underlying var
                            ///</summary>
                            ActualVelocityFilterT GetVar();
                        }

                        /// <summary>
                        /// define Communication Timeout parameter
                        /// </summary>
                        public interface ICommunicationTimeoutT
                        {
                            /// <summary>
                            ///Minimum limit of the communication timeout
                            ///</summary>
                            TypeTimeT Minimum { get; }

                            /// <summary>
                            ///Maximum limit of the communication timeout
                            ///</summary>
                            TypeTimeT Maximum { get; }

                            /// <summary>
                            /// Returns the concrete CommunicationTimeoutT. The implementation above
                            /// returns the instance itself.
                            /// </summary>
                            CommunicationTimeoutT GetVar();
                        }

                        /// <summary>
                        /// define Recorder Timeout parameter
                        /// </summary>
                        public interface ITimeoutT
                        {
                            /// <summary>
                            ///Minimum limit of the timeout
                            ///</summary>

                            TypeTimeT Minimum { get; }

                            /// <summary>
                            ///Maximum limit of the timeout
                            ///</summary>
                            TypeTimeT Maximum { get; }

                            /// <summary>
                            /// Returns the concrete TimeoutT, which TimeoutT implements by
                            /// returning itself.
                            /// </summary>
                            TimeoutT GetVar();
                        }

                        /// <summary>
                        /// Trace record parameters
                        /// </summary>
                        public interface ITraceT
                        {
                            /// <summary>
                            ///sampling interval, time between two sample points
                            ///</summary>
                            TimeT.TraceT.IResolutionT Resolution { get; }

                            ///<summary>
                            ///Duration of the recording
                            ///</summary>
                            TimeT.TraceT.IDurationT Duration { get; }

                            /// <summary>
                            ///Delay between trigger of the event and actual recording of the samples
                            /// </summary>
                            TimeT.TraceT.IDelayT Delay { get; }

                            /// <summary>
                            /// Returns the concrete TraceT behind the interface. Resolution,
                            /// Duration and Delay above are exposed as interfaces rather than
                            /// concrete variables.
                            /// </summary>
                            TimeT.TraceT GetVar();
                        }
                    }
                    #endregion class TimeT

                    #region "interface ITimeT"

                    /// <summary>
                    /// Time related limits
                    ///</summary>
                    public interface ITimeT
                    {
                        /// <summary>
                        ///Minimum limit of time
                        ///</summary>
                        TypeTimeT Minimum { get; }

                        /// <summary>
                        ///Maximum limit of time
                        ///</summary>
                        TypeTimeT Maximum { get; }

                        /// <summary>
                        /// <see cref="TimeT.IActualVelocityFilterT"/>
                        ///</summary>
                        TimeT.IActualVelocityFilterT ActualVelocityFilter { get; }

                        /// <summary>
                        ///<see cref="TimeT.TimeoutT"/>
                        ///</summary>
                        TimeT.ITimeoutT Timeout { get; }

                        /// <summary>
                        ///<see cref="TimeT.CommunicationTimeoutT"/>
                        ///</summary>
                        TimeT.ICommunicationTimeoutT CommunicationTimeout { get; }

                        /// <summary>
                        ///<see cref="TimeT.TraceT"/>
                        ///</summary>
                        TimeT.ITraceT Trace { get; }

                        ///<summary>
                        ///Return underlying var
                        ///</summary>
                        TimeT GetVar();
                    }

                    #endregion "interface ITimeT"

                    #region class I2TLevelT

                    /// <summary>
                    /// Limit container for the i²t level, built on the same pattern as the time
                    /// limits but with TypeI2TLevelT members named Minimum and Maximum.
                    /// </summary>
                    public class I2TLevelT : GenBaseComplexVar, II2TLevelT
                    {
                        /// <summary>
                        /// Cached references to the two registered members, re-bound by SetFields
                        /// after copying.
                        /// </summary>
                        private TypeI2TLevelT minimum;
                        private TypeI2TLevelT maximum;

                        /// <summary>
                        /// Builds the i²t limit. Only the maximum gets an explicit default; the
                        /// minimum keeps whatever value a new TypeI2TLevelT starts with.
                        /// </summary>
                        public I2TLevelT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            this.Add((TypeI2TLevelT)(minimum = new TypeI2TLevelT("Minimum", varFactory)));
                            this.Add((TypeI2TLevelT)(maximum = new TypeI2TLevelT("Maximum", varFactory)));
                            // The maximum default is "1000", parsed by TypeI2TLevelT.SetValue. No
                            // SetValue call is made for the minimum.
                            maximum.SetValue("1000");
                            // Fixed is set after both members have been added.
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor. After the base copy, the private fields are rebuilt
                        /// from Members by name.
                        /// </summary>
                        public I2TLevelT(I2TLevelT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected copy overload that forwards beginInit and excludeExpressions
                        /// to the base class, then re-binds the fields.
                        /// </summary>
                        protected I2TLevelT(I2TLevelT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Delegates to the base class; no expressions are attached for the i²t
                        /// limit.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Looks up Minimum and Maximum and casts them to TypeI2TLevelT. This cast
                        /// must match the type created in the building constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            minimum = (TypeI2TLevelT)Members["Minimum"];
                            maximum = (TypeI2TLevelT)Members["Maximum"];
                        }

                        /// <summary>
                        /// Explicit II2TLevelT getter for the cached minimum member.
                        /// </summary>
                        TypeI2TLevelT II2TLevelT.Minimum
                        {
                            get { return minimum; }
                        }

                        TypeI2TLevelT II2TLevelT.Maximum
                        {
                            get { return maximum; }
                        }

                        /// <summary>
                        /// Returns this instance so II2TLevelT callers can reach the concrete
                        /// I2TLevelT.
                        /// </summary>
                        I2TLevelT II2TLevelT.GetVar()
                        {
                            return this;
                        }
                    }
                    #endregion class I2TLevelT

                    #region IAccelerationT

                    /// <summary>
                    /// Limits related to acceleration
                    /// </summary>
                    public interface IAccelerationT
                    {
                        /// <summary>
                        /// The acceleration limits are split into technical, user, and
                        /// negative-direction user groups, each exposed through its own interface.
                        /// </summary>
                        AccelerationT.ITechnicalT Technical { get; }
                        AccelerationT.IUserT User { get; }
                        AccelerationT.IUserNegativeT UserNegative { get; }
                        AccelerationT GetVar();
                    }
                    #endregion IAccelerationT

                    #region ICanOpenNodeIdT
                    /// <summary>
                    /// Contract for the CANopen node id range, typed with TypeCanOpenNodeIdT for
                    /// both bounds.
                    /// </summary>
                    public interface ICanOpenNodeIdT
                    {
                        TypeCanOpenNodeIdT Minimum { get; }
                        TypeCanOpenNodeIdT Maximum { get; }
                        CanOpenNodeIdT GetVar();
                    }
                    #endregion ICanOpenNodeIdT

                    #region IConnectionTimeoutT
                    /// <summary>
                    /// Contract for the connection timeout range, typed with
                    /// TypeConnectionTimeoutT. It is separate from the TypeTimeT-based timeouts
                    /// inside TimeT.
                    /// </summary>
                    public interface IConnectionTimeoutT
                    {
                        TypeConnectionTimeoutT Minimum { get; }
                        TypeConnectionTimeoutT Maximum { get; }
                        ConnectionTimeoutT GetVar();
                    }
                    #endregion IConnectionTimeoutT

                    #region ICurrentT

                    /// <summary>
                    /// Current limits
                    /// </summary>
                    public interface ICurrentT
                    {
                        /// <summary>
                        /// Current range bounds, plus a nested Trace group for the current.
                        /// </summary>
                        TypeCurrentT Minimum { get; }
                        TypeCurrentT Maximum { get; }
                        CurrentT.ITraceT Trace { get; }
                        CurrentT GetVar();
                    }
                    #endregion ICurrentT

                    #region IFeedConstantT
                    /// <summary>
                    /// The feed constant is split into a technical group and a measured group
                    /// rather than a single Minimum/Maximum pair.
                    /// </summary>
                    public interface IFeedConstantT
                    {
                        FeedConstantT.ITechnicalT Technical { get; }
                        FeedConstantT.IMeasuredT Measured { get; }
                        FeedConstantT GetVar();
                    }
                    #endregion IFeedConstantT

                    #region IFollowingSetT
                    /// <summary>
                    /// Contract for the following-set range, typed with TypeFollowingSetT.
                    /// </summary>
                    public interface IFollowingSetT
                    {
                        TypeFollowingSetT Minimum { get; }
                        TypeFollowingSetT Maximum { get; }
                        FollowingSetT GetVar();
                    }
                    #endregion IFollowingSetT

                    #region IForceT

                    /// <summary>
                    /// Force limits
                    /// </summary>
                    public interface IForceT
                    {
                        /// <summary>
                        /// Force range bounds. The force record, record message and trace groups
                        /// below are exposed as separate nested interfaces.
                        /// </summary>
                        TypeForceT Minimum { get; }
                        TypeForceT Maximum { get; }

                        /// <summary>
                        /// record used for force limit
                        ///</summary>
                        ForceT.IForceRecordT ForceRecord { get; }
                        ForceT.IRecordMessageT RecordMessage { get; }
                        ForceT.ITraceT Trace { get; }
                        ForceT GetVar();
                    }
                    #endregion IForceT

                    #region IGainT

                    /// <summary>
                    /// Gain limits
                    /// </summary>
                    public interface IGainT
                    {
                        /// <summary>
                        /// Gain range bounds, typed with TypeGainT. The same value type is used by
                        /// IVelocityControlGainT further down.
                        /// </summary>
                        TypeGainT Minimum { get; }
                        TypeGainT Maximum { get; }
                        GainT GetVar();
                    }
                    #endregion IGainT

                    #region II2TLevelT

                    /// <summary>
                    /// Limits related to i<sup>2</sup>t 
                    /// </summary>
                    public interface II2TLevelT
                    {
                        /// <summary>
                        /// Both bounds are TypeI2TLevelT, which matches the members that I2TLevelT
                        /// creates and returns.
                        /// </summary>
                        TypeI2TLevelT Minimum { get; }
                        TypeI2TLevelT Maximum { get; }
                        I2TLevelT GetVar();
                    }
                    #endregion II2TLevelT

                    #region IMassT

                    /// <summary>
                    /// Limits related to Mass
                    /// </summary>
                    public interface IMassT
                    {
                        /// <summary>
                        /// Mass range bounds, typed with TypeMassT.
                        /// </summary>
                        TypeMassT Minimum { get; }
                        TypeMassT Maximum { get; }
                        MassT GetVar();
                    }
                    #endregion IMassT

                    #region INetworkPortT
                    /// <summary>
                    /// Network port range bounds, typed with TypeNetworkPortT.
                    /// </summary>
                    public interface INetworkPortT
                    {
                        TypeNetworkPortT Minimum { get; }
                        TypeNetworkPortT Maximum { get; }
                        NetworkPortT GetVar();
                    }
                    #endregion INetworkPortT

                    #region IOperationModeT
                    /// <summary>
                    /// Operation mode bounds, declared with TypeI2TLevelT, the same value type used
                    /// by II2TLevelT.
                    /// </summary>
                    public interface IOperationModeT
                    {
                        TypeI2TLevelT Minimum { get; }
                        TypeI2TLevelT Maximum { get; }
                        OperationModeT GetVar();
                    }
                    #endregion IOperationModeT

                    #region IPositionT

                    /// <summary>
                    /// Position limits
                    /// </summary>
                    public interface IPositionT
                    {
                        /// <summary>
                        /// Position limits are grouped into sub-interfaces. The groups cover
                        /// technical limits, messages, trace, axis zero point, following error,
                        /// both software limit directions, record maximum distance, absolute and
                        /// relative.
                        /// </summary>
                        PositionT.ITechnicalT Technical { get; }
                        PositionT.IMessagesT Messages { get; }
                        PositionT.ITraceT Trace { get; }
                        PositionT.IAxisZeroPointT AxisZeroPoint { get; }
                        PositionT.IFollowingErrorT FollowingError { get; }
                        PositionT.ISoftwareLimitNegativeT SoftwareLimitNegative { get; }
                        PositionT.ISoftwareLimitPositiveT SoftwareLimitPositive { get; }
                        PositionT.IRecordMaximumDistanceT RecordMaximumDistance { get; }
                        PositionT.IAbsoluteT Absolute { get; }

                        /// <summary>
                        /// Limits related to relative journeys.
                        /// </summary>
                        PositionT.IRelativeT Relative { get; }
                        PositionT GetVar();
                    }
                    #endregion IPositionT

                    #region IRecordNumberT

                    /// <summary>
                    /// Record number limits
                    ///</summary>
                    public interface IRecordNumberT
                    {
                        /// <summary>
                        /// Record number range bounds, typed with TypeRecordNumberT.
                        /// </summary>
                        TypeRecordNumberT Minimum { get; }
                        TypeRecordNumberT Maximum { get; }
                        RecordNumberT GetVar();
                    }
                    #endregion IRecordNumberT

                    #region ISmoothingT

                    /// <summary>
                    /// Maximum width of the profile of motion (Motion Smoothing)
                    ///</summary>
                    public interface ISmoothingT
                    {
                        /// <summary>
                        /// Smoothing range bounds, typed with TypeSmoothingT.
                        /// </summary>
                        TypeSmoothingT Minimum { get; }
                        TypeSmoothingT Maximum { get; }
                        SmoothingT GetVar();
                    }
                    #endregion ISmoothingT

                    #region ITemperatureT
                    public interface ITemperatureT
                    {
                        /// <summary>
                        /// Temperature range bounds, typed with TypeTemperatureT.
                        /// </summary>
                        TypeTemperatureT Minimum { get; }
                        TypeTemperatureT Maximum { get; }
                        TemperatureT GetVar();
                    }
                    #endregion ITemperatureT

                    #region ITorqueFeedForwardT

                    /// <summary>
                    /// Torque feed forward limits
                    /// </summary>
                    public interface ITorqueFeedForwardT
                    {
                        /// <summary>
                        /// Torque feed forward range bounds, typed with TypeTorqueFeedForwardT.
                        /// </summary>
                        TypeTorqueFeedForwardT Minimum { get; }
                        TypeTorqueFeedForwardT Maximum { get; }
                        TorqueFeedForwardT GetVar();
                    }
                    #endregion ITorqueFeedForwardT

                    #region ITorqueT
                    public interface ITorqueT
                    {
                        /// <summary>
                        /// Torque range bounds, typed with TypeTorqueT.
                        /// </summary>
                        TypeTorqueT Minimum { get; }
                        TypeTorqueT Maximum { get; }
                        TorqueT GetVar();
                    }
                    #endregion ITorqueT

                    #region IVelocityControlGainT
                    public interface IVelocityControlGainT
                    {
                        /// <summary>
                        /// Velocity control gain bounds, reusing TypeGainT from IGainT.
                        /// </summary>
                        TypeGainT Minimum { get; }
                        TypeGainT Maximum { get; }
                        VelocityControlGainT GetVar();
                    }
                    #endregion IVelocityControlGainT

                    #region IVelocityT

                    /// <summary>
                    /// Velocity limits
                    /// </summary>
                    public interface IVelocityT
                    {
                        /// <summary>
                        /// Velocity limits are split into technical, user, negative-direction user,
                        /// trace, record message and jog mode groups.
                        /// </summary>
                        VelocityT.ITechnicalT Technical { get; }
                        VelocityT.IUserT User { get; }
                        VelocityT.IUserNegativeT UserNegative { get; }
                        VelocityT.ITraceT Trace { get; }
                        VelocityT.IRecordMessageT RecordMessage { get; }
                        VelocityT.IJogModeT JogMode { get; }
                        VelocityT GetVar();
                    }
                    #endregion IVelocityT

                    #region IVoltageT

                    /// <summary>
                    /// Limits related to voltage
                    /// </summary>
                    public interface IVoltageT
                    {
                        /// <summary>
                        /// Voltage range bounds, plus a nested intermediate circuit group.
                        /// </summary>
                        TypeVoltageT Minimum { get; }
                        TypeVoltageT Maximum { get; }
                        VoltageT.IIntermediateCircuitT IntermediateCircuit { get; }
                        VoltageT GetVar();
                    }
                    #endregion IVoltageT

                    #region IWarningErrorT
                    public interface IWarningErrorT
                    {
                        /// <summary>
                        /// Warning/error range bounds, typed with TypeErrorT.
                        /// </summary>
                        TypeErrorT Minimum { get; }
                        TypeErrorT Maximum { get; }
                        WarningErrorT GetVar();
                    }
                    #endregion IWarningErrorT
                }
                #endregion

                #region "class TestModeT"

                /// <summary>
                /// All the parameters related to TestMode. So the user can select these parameters in the UI in a different window and restore them
                /// </summary>
                public class TestModeT : GenBaseComplexVar, ITestModeT
                {
                    /// <summary>
                    /// User control data for test mode, the only member of this class that is a
                    /// complex type rather than a simple variable.
                    /// </summary>
                    private TestModeUserControlDataT testModeData;
                    /// <summary>
                    /// Index of the current position in test mode. Like the flags below it is
                    /// registered with SaveMode None, so it is excluded from the normal saving of
                    /// this variable.
                    /// </summary>
                    private IntVar currentPositionIndex;
                    /// <summary>
                    /// Whether test mode has been started. It is also referenced by name inside the
                    /// ButtonSequenceEnabled expression attached in DoInit.
                    /// </summary>
                    private BoolVar testModeStarted;
                    /// <summary>
                    /// Enable state for an add button. No expression is attached to it here, so its
                    /// value is set directly.
                    /// </summary>
                    private BoolVar buttonAddEnabled;
                    /// <summary>
                    /// Enable state for a sequence button, computed by the expression attached in
                    /// DoInit.
                    /// </summary>
                    private BoolVar buttonSequenceEnabled;
                    /// <summary>
                    /// Computed in DoInit as the negation of the motion Moving status.
                    /// </summary>
                    private BoolVar positionSetFinished;


                    /// <summary>
                    /// Creates the test mode variable with its members.
                    /// </summary>
                    /// <param name="name">Name of the Variable</param>
                    /// <param name="varFactory">Provides a new Variable of each type</param>
                    public TestModeT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // The container itself keeps default save behaviour. Only the five simple
                        // members below are switched to SaveMode None.
                        DefaultSaveData = true;

                        // The assignment inside the cast stores each new member in its field and
                        // passes the same object to Add, so fields and Members start as the same
                        // instances.
                        this.Add((TestModeUserControlDataT)(testModeData = new TestModeUserControlDataT("TestModeData", varFactory)));
                        this.Add((IntVar)(currentPositionIndex = new IntVar("CurrentPositionIndex")));
                        this.Add((BoolVar)(testModeStarted = new BoolVar("TestModeStarted")));
                        this.Add((BoolVar)(buttonAddEnabled = new BoolVar("ButtonAddEnabled")));
                        this.Add((BoolVar)(buttonSequenceEnabled = new BoolVar("ButtonSequenceEnabled")));
                        this.Add((BoolVar)(positionSetFinished = new BoolVar("PositionSetFinished")));
                        // Each of the five simple members gets DefaultSaveData true together with
                        // SaveMode None. TestModeData is not given a SaveMode here and keeps its
                        // own default.
                        positionSetFinished.DefaultSaveData = true;
                        positionSetFinished.SaveMode = SaveModes.None;
                        buttonAddEnabled.DefaultSaveData = true;
                        buttonAddEnabled.SaveMode = SaveModes.None;
                        buttonSequenceEnabled.DefaultSaveData = true;
                        buttonSequenceEnabled.SaveMode = SaveModes.None;
                        currentPositionIndex.DefaultSaveData = true;
                        currentPositionIndex.SaveMode = SaveModes.None;
                        testModeStarted.DefaultSaveData = true;
                        testModeStarted.SaveMode = SaveModes.None;
                        // Fixed is set once all six members have been added and configured.
                        this.Fixed = true;

                    }

                    /// <summary>
                    /// Creates a variable like another one (but with no content)
                    /// </summary>
                    /// <param name="source">Variable which type is copied</param>
                    public TestModeT(TestModeT source)
                        : base(source)
                    {
                        // Rebuilds all six private fields from the copied Members by name. Without
                        // this call, every interface getter would return null on a copy.
                        SetFields();
                    }

                    /// <summary>
                    /// Protected copy overload that forwards beginInit and excludeExpressions to
                    /// the base class. The excludeExpressions flag is passed to the base together
                    /// with the source.
                    /// </summary>
                    protected TestModeT(TestModeT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same name-based re-binding as the public copy constructor.
                        SetFields();
                    }

                    /// <summary>
                    /// Base initialization runs first, then two calculated expressions are attached
                    /// through SimpleVar.AddExpression using the supplied calcFactory.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        // PositionSetFinished becomes the negation of
                        // CmmoBase.Plugin.Status.Motion.Moving. ButtonSequenceEnabled is true only
                        // when control-and-enable-operation and HomingValid are both true and, in
                        // addition, either Stop or TestModeStarted is true. For example, with
                        // enable true, homing valid true, Stop false and TestModeStarted true, the
                        // result is true. If homing valid is false, the result is false whatever
                        // the other inputs are. The path names a TestModeStarted under
                        // CmmoBase.Runtime.TestMode, which matches this class's member name.
                        base.DoInit(calcFactory);
                        ((SimpleVar)positionSetFinished).AddExpression("!{CmmoBase.Plugin.Status.Motion.Moving}", calcFactory);
                        ((SimpleVar)buttonSequenceEnabled).AddExpression("{Drives.Device.Status.TORNETORControlAndEnableOperation} & {CmmoBase.Device.Status.HomingValid} & ({Drives.Device.Status.Stop} | {CmmoBase.Runtime.TestMode.TestModeStarted})", calcFactory);
                    }

                    /// <summary>
                    /// Casts each looked-up member back to the type it was created with. The names
                    /// and types must stay in step with the building constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        testModeData = (TestModeUserControlDataT)Members["TestModeData"];
                        currentPositionIndex = (IntVar)Members["CurrentPositionIndex"];
                        testModeStarted = (BoolVar)Members["TestModeStarted"];
                        buttonAddEnabled = (BoolVar)Members["ButtonAddEnabled"];
                        buttonSequenceEnabled = (BoolVar)Members["ButtonSequenceEnabled"];
                        positionSetFinished = (BoolVar)Members["PositionSetFinished"];
                    }

                    /// <summary>
                    /// Exposes the test-mode data through its interface type
                    /// ITestModeUserControlDataT rather than the concrete class.
                    /// </summary>
                    ITestModeUserControlDataT ITestModeT.TestModeData
                    {
                        get { return testModeData; }
                    }

                    /// <summary>
                    /// Returns the cached position index member, visible only through an ITestModeT
                    /// reference.
                    /// </summary>
                    IntVar ITestModeT.CurrentPositionIndex
                    {
                        get { return currentPositionIndex; }
                    }

                    BoolVar ITestModeT.TestModeStarted
                    {
                        get { return testModeStarted; }
                    }

                    BoolVar ITestModeT.ButtonAddEnabled
                    {
                        get { return buttonAddEnabled; }
                    }

                    BoolVar ITestModeT.ButtonSequenceEnabled
                    {
                        get { return buttonSequenceEnabled; }
                    }

                    /// <summary>
                    /// Returns the flag whose value comes from the Moving expression attached in
                    /// DoInit.
                    /// </summary>
                    BoolVar ITestModeT.PositionSetFinished
                    {
                        get { return positionSetFinished; }
                    }

                    /// <summary>
                    /// Returns this instance so ITestModeT callers can reach the concrete
                    /// TestModeT.
                    /// </summary>
                    TestModeT ITestModeT.GetVar()
                    {
                        return this;
                    }

                }
                #endregion

                #region FHPPPlusTelegramT

                /// <summary>
                /// FHPP Request and Response Object Representation
                /// </summary>
                public partial class FHPPPlusTelegramT : GenBaseComplexVar, IFHPPPlusTelegramT
                {
                    /// <summary>
                    /// Request and response messages of the telegram, both typed with the fully
                    /// qualified DrivesVarsT.FHPPPlusMessageT.
                    /// </summary>
                    private Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.FHPPPlusMessageT request;
                    private Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.FHPPPlusMessageT response;
                }

                #endregion
            }
            #endregion
        }
        #endregion
    }
}
