/*
 * Builds part of a drive's editor data tree: nested limit groups, each a GenBaseComplexVar whose
 * named members hold lower and upper bounds or further sub-groups, plus a group of ProfiNet
 * settings. The named constructors create the child variables, keep typed references to them, add
 * them to the group and then set Fixed. The copy constructors let the base class copy from the
 * source and then call SetFields, which re-reads the typed references from Members by name. During
 * DoInit, several acceleration bounds are bound to expressions, so their values are derived from
 * other variables in the tree. The interfaces give read-only access to these members, and GetVar
 * returns the concrete variable.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Runtime;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT
    {

        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ICmmoBaseT
        {
            public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IRuntimeT
            {
                public partial class LimitsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ILimitsT
                {
                    #region IAcceleration

                    /// <summary>
                    /// Groups four acceleration ranges. In the code shown, DoInit links three of
                    /// them: DirectMode and User take their Minimum from Technical.Minimum, and
                    /// UserNegative derives both of its bounds from User.Maximum. Technical is the
                    /// only one of the four that gets no expression.
                    /// </summary>
                    public interface IAccelerationT
                    {

                        AccelerationT.ITechnicalT Technical
                        {
                            get;
                        }
                        AccelerationT.IUserT User
                        {
                            get;
                        }
                        AccelerationT.IDirectModeT DirectMode
                        {
                            get;
                        }
                        AccelerationT.IUserNegativeT UserNegative
                        {
                            get;
                        }

                        /// <summary>
                        /// Returns the concrete AccelerationT to a caller that holds only this
                        /// interface, so it can reach members that the interface does not expose.
                        /// </summary>
                        AccelerationT GetVar();
                    }

                    public partial class AccelerationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IAccelerationT
                    {
                        #region ITechnical
                        /// <summary>
                        /// DirectModeT and UserT reach this group's lower bound through the path
                        /// text parent.parent.Technical.Minimum. Renaming the member Technical or
                        /// its child Minimum would break that lookup without any compile error.
                        /// </summary>
                        public interface ITechnicalT
                        {

                            TypeAccelerationT Minimum
                            {
                                get;
                            }
                            TypeAccelerationT Maximum
                            {
                                get;
                            }

                            TechnicalT GetVar();
                        }

                        public partial class TechnicalT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITechnicalT
                        {
                            /// <summary>
                            /// The base constructor copies the source group. SetFields then points
                            /// minimum and maximum at this object's own members, not at the
                            /// source's, so edits to the copy don't reach through stale references.
                            /// </summary>
                            public TechnicalT(TechnicalT source) : base(source)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// Passes beginInit and excludeExpressions on to the base class
                            /// unchanged. SetFields still runs, so the typed references are rebound
                            /// whichever flags are passed.
                            /// </summary>
                            protected TechnicalT(TechnicalT source, bool beginInit, bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// Only the base initialisation runs here and no expression is
                            /// attached. The Technical bounds therefore serve as a source that
                            /// sibling groups read, and they are not derived themselves.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }
                            /// <summary>
                            /// The lookup keys must match the names the members were created with,
                            /// "Minimum" and "Maximum". If a member of another type sits under
                            /// either key, the explicit cast throws InvalidCastException.
                            /// </summary>
                            private void SetFields()
                            {

                                this.minimum = (TypeAccelerationT)this.Members["Minimum"];
                                this.maximum = (TypeAccelerationT)this.Members["Maximum"];


                            }


                            #region ITechnicalT Members

                            /// <summary>
                            /// This is an explicit interface implementation, so the bound can be
                            /// read only through an ITechnicalT reference and not through the
                            /// class's own public members.
                            /// </summary>
                            TypeAccelerationT ITechnicalT.Minimum
                            {
                                get { return minimum; }
                            }

                            TypeAccelerationT ITechnicalT.Maximum
                            {
                                get { return maximum; }
                            }

                            /// <summary>
                            /// Returns the object itself, so a caller holding the interface gets
                            /// the concrete TechnicalT without a cast.
                            /// </summary>
                            TechnicalT ITechnicalT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }
                        /// <summary>
                        /// DirectModeT implements this. Its DoInit binds Maximum to the common
                        /// acceleration setpoint restriction and Minimum to Technical.Minimum, so
                        /// both bounds follow other variables.
                        /// </summary>
                        public interface IDirectModeT
                        {

                            TypeAccelerationT Minimum
                            {
                                get;
                            }
                            TypeAccelerationT Maximum
                            {
                                get;
                            }

                            DirectModeT GetVar();
                        }
                        /// <summary>
                        /// UserNegativeT implements this, and its two bounds mirror User.Maximum,
                        /// so they can't be set independently of the User range.
                        /// </summary>
                        public interface IUserNegativeT
                        {

                            TypeAccelerationT Minimum
                            {
                                get;
                            }
                            TypeAccelerationT Maximum
                            {
                                get;
                            }

                            UserNegativeT GetVar();
                        }
                        /// <summary>
                        /// UserT implements this. Its Maximum is the value that UserNegativeT
                        /// copies and negates, so a change here moves both ends of the negative
                        /// range.
                        /// </summary>
                        public interface IUserT
                        {

                            TypeAccelerationT Minimum
                            {
                                get;
                            }
                            TypeAccelerationT Maximum
                            {
                                get;
                            }

                            UserT GetVar();
                        }



                        /// <summary>
                        /// Holds two TypeAccelerationT members whose values both come from
                        /// User.Maximum once DoInit has run. The range is symmetric about zero: if
                        /// User.Maximum evaluates to 10, Maximum becomes 10 and Minimum becomes
                        /// -10.
                        /// </summary>
                        public class UserNegativeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IUserNegativeT
                        {
                            /// <summary>
                            /// These typed shortcuts to the Minimum and Maximum members are set by
                            /// the named constructor and set again by SetFields in both copy
                            /// constructors, so they always refer to this instance's own children.
                            /// </summary>
                            private TypeAccelerationT minimum;
                            private TypeAccelerationT maximum;
                            /// <summary>
                            /// Creates Minimum and then Maximum from the shared varFactory. Each
                            /// one is stored in its field before Add puts it into the group, and
                            /// varTmp_1 is reused because both have the same type.
                            /// </summary>
                            public UserNegativeT(string name, VariantFactory varFactory) : base(name)
                            {
                                this.DefaultSaveData = true;
                                var varTmp_1 = new TypeAccelerationT("Minimum", varFactory);
                                this.minimum = varTmp_1;
                                this.Add(varTmp_1);
                                varTmp_1 = new TypeAccelerationT("Maximum", varFactory);
                                this.maximum = varTmp_1;
                                this.Add(varTmp_1);

                                // Set only after both Add calls, so the group is marked once its
                                // member list is complete.
                                this.Fixed = true;
                            }
                            /// <summary>
                            /// Copy path. Instead of rebuilding the members, SetFields re-resolves
                            /// the two fields from the copied member collection.
                            /// </summary>
                            public UserNegativeT(UserNegativeT source) : base(source)
                            {
                                SetFields();
                            }
                            protected UserNegativeT(UserNegativeT source, bool beginInit, bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// The base initialisation runs first, and then the expressions are
                            /// attached to the fields that the constructor or SetFields assigned.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // The path is relative, going up with parent.parent and then down
                                // into User.Maximum, so it depends on this group sitting next to a
                                // User group.
                                this.maximum.AddExpression("{parent.parent.User.Maximum}", calcFactory);
                                // The leading minus negates the same source value. With
                                // User.Maximum at 250, this Minimum evaluates to -250 while
                                // Maximum is 250.
                                this.minimum.AddExpression("-{parent.parent.User.Maximum}", calcFactory);
                            }
                            /// <summary>
                            /// Uses the same name keys as the named constructor. A mismatch, or a
                            /// member of another type, makes the cast throw InvalidCastException
                            /// during copying.
                            /// </summary>
                            private void SetFields()
                            {

                                this.minimum = (TypeAccelerationT)this.Members["Minimum"];
                                this.maximum = (TypeAccelerationT)this.Members["Maximum"];


                            }


                            #region IUserNegativeT Members

                            TypeAccelerationT IUserNegativeT.Minimum
                            {
                                get { return minimum; }
                            }

                            TypeAccelerationT IUserNegativeT.Maximum
                            {
                                get { return maximum; }
                            }

                            /// <summary>
                            /// Returns the object itself, so a holder of IUserNegativeT can get
                            /// back the concrete class.
                            /// </summary>
                            UserNegativeT IUserNegativeT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }
                        /// <summary>
                        /// Has the same layout as UserT, and its DoInit attaches identical
                        /// expressions, so the two groups derive the same bounds from the same
                        /// sources.
                        /// </summary>
                        public class DirectModeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IDirectModeT
                        {
                            private TypeAccelerationT minimum;
                            private TypeAccelerationT maximum;
                            /// <summary>
                            /// Builds both bounds from varFactory and adds them to the group before
                            /// Fixed is set at the end, following the same order as its sibling
                            /// groups.
                            /// </summary>
                            public DirectModeT(string name, VariantFactory varFactory) : base(name)
                            {
                                this.DefaultSaveData = true;
                                var varTmp_1 = new TypeAccelerationT("Minimum", varFactory);
                                this.minimum = varTmp_1;
                                this.Add(varTmp_1);
                                varTmp_1 = new TypeAccelerationT("Maximum", varFactory);
                                this.maximum = varTmp_1;
                                this.Add(varTmp_1);

                                this.Fixed = true;
                            }

                            
                            /// <summary>
                            /// The base class copies the members, and SetFields then rebinds
                            /// minimum and maximum so DoInit attaches its expressions to this
                            /// instance's children.
                            /// </summary>
                            public DirectModeT(DirectModeT source) : base(source)
                            {
                                SetFields();
                            }
                            protected DirectModeT(DirectModeT source, bool beginInit, bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// The expressions are added after base.DoInit, and the fields must
                            /// already be assigned at this point, which the constructors do.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // The upper bound comes from the common acceleration restriction
                                // under CmmoBase.Data.Axis.Setpoints. Unlike the other paths here,
                                // it is written without parent steps.
                                this.maximum.AddExpression("{CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration}", calcFactory);
                                // The lower bound follows Technical.Minimum, so changing that
                                // technical bound also changes the lower bound here when the
                                // expression is evaluated.
                                this.minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }
                            /// <summary>
                            /// Re-reads both fields by name after a copy. A member of another type
                            /// under "Minimum" or "Maximum" makes the cast throw
                            /// InvalidCastException.
                            /// </summary>
                            private void SetFields()
                            {

                                this.minimum = (TypeAccelerationT)this.Members["Minimum"];
                                this.maximum = (TypeAccelerationT)this.Members["Maximum"];


                            }


                            #region IDirectModeT Members

                            TypeAccelerationT IDirectModeT.Minimum
                            {
                                get { return minimum; }
                            }

                            TypeAccelerationT IDirectModeT.Maximum
                            {
                                get { return maximum; }
                            }

                            /// <summary>
                            /// Returns the object itself, so the interface can hand out the
                            /// concrete DirectModeT.
                            /// </summary>
                            DirectModeT IDirectModeT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }
                        /// <summary>
                        /// Its Maximum is the value that UserNegativeT reads and negates, and its
                        /// Minimum follows Technical.Minimum, so both ends of this range depend on
                        /// other groups.
                        /// </summary>
                        public class UserT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IUserT
                        {
                            private TypeAccelerationT minimum;
                            private TypeAccelerationT maximum;
                            /// <summary>
                            /// Creates the Minimum and Maximum members with the shared varFactory,
                            /// adds them in that order and sets Fixed only after both are in place.
                            /// </summary>
                            public UserT(string name, VariantFactory varFactory) : base(name)
                            {
                                this.DefaultSaveData = true;
                                var varTmp_1 = new TypeAccelerationT("Minimum", varFactory);
                                this.minimum = varTmp_1;
                                this.Add(varTmp_1);
                                varTmp_1 = new TypeAccelerationT("Maximum", varFactory);
                                this.maximum = varTmp_1;
                                this.Add(varTmp_1);

                                this.Fixed = true;
                            }
                            /// <summary>
                            /// Copy constructor. SetFields rebinds the typed references to the
                            /// copied members before any later DoInit adds expressions to them.
                            /// </summary>
                            public UserT(UserT source) : base(source)
                            {
                                SetFields();
                            }
                            protected UserT(UserT source, bool beginInit, bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// After the base initialisation, attaches the same two expressions as
                            /// DirectModeT.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // Takes the same common acceleration restriction as DirectModeT,
                                // so both groups share one source for their upper bound.
                                this.maximum.AddExpression("{CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration}", calcFactory);
                                // Ties this lower bound to Technical.Minimum through the relative
                                // parent.parent path.
                                this.minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }
                            /// <summary>
                            /// The lookup keys must stay equal to the names used in the named
                            /// constructor, or the typed fields won't match the members that DoInit
                            /// uses.
                            /// </summary>
                            private void SetFields()
                            {

                                this.minimum = (TypeAccelerationT)this.Members["Minimum"];
                                this.maximum = (TypeAccelerationT)this.Members["Maximum"];


                            }


                            #region IUserT Members

                            TypeAccelerationT IUserT.Minimum
                            {
                                get { return minimum; }
                            }

                            TypeAccelerationT IUserT.Maximum
                            {
                                get { return maximum; }
                            }

                            /// <summary>
                            /// Returns the object itself, which gives interface holders access to
                            /// the concrete UserT.
                            /// </summary>
                            UserT IUserT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region ICanOpenNodeId
                    /// <summary>
                    /// Exposes a lower and upper bound of type TypeCanOpenNodeIdT, and GetVar hands
                    /// back the concrete CanOpenNodeIdT.
                    /// </summary>
                    public interface ICanOpenNodeIdT
                    {

                        TypeCanOpenNodeIdT Minimum
                        {
                            get;
                        }
                        TypeCanOpenNodeIdT Maximum
                        {
                            get;
                        }

                        CanOpenNodeIdT GetVar();
                    }

                    #endregion
                    #region IConnectionTimeout
                    /// <summary>
                    /// Exposes the two TypeConnectionTimeoutT bounds, and GetVar returns the
                    /// concrete ConnectionTimeoutT for callers that need more than the bounds.
                    /// </summary>
                    public interface IConnectionTimeoutT
                    {

                        TypeConnectionTimeoutT Minimum
                        {
                            get;
                        }
                        TypeConnectionTimeoutT Maximum
                        {
                            get;
                        }

                        ConnectionTimeoutT GetVar();
                    }

                    #endregion
                    #region ICurrent
                    /// <summary>
                    /// Besides its own bounds, exposes a nested Trace group through
                    /// CurrentT.ITraceT, so the range is reached in two ways: directly or through
                    /// that sub-group.
                    /// </summary>
                    public interface ICurrentT
                    {

                        TypeCurrentT Minimum
                        {
                            get;
                        }
                        TypeCurrentT Maximum
                        {
                            get;
                        }
                        CurrentT.ITraceT Trace
                        {
                            get;
                        }

                        CurrentT GetVar();
                    }

                    #endregion
                    #region IFeedConstant
                    /// <summary>
                    /// Has no Minimum or Maximum of its own. Its values sit only in the Technical
                    /// and Measured sub-groups.
                    /// </summary>
                    public interface IFeedConstantT
                    {

                        FeedConstantT.ITechnicalT Technical
                        {
                            get;
                        }
                        FeedConstantT.IMeasuredT Measured
                        {
                            get;
                        }

                        FeedConstantT GetVar();
                    }
                    /// <summary>
                    /// Exposes a TypeFollowingSetT lower and upper bound, plus GetVar for reaching
                    /// the concrete FollowingSetT.
                    /// </summary>
                    public interface IFollowingSetT
                    {

                        TypeFollowingSetT Minimum
                        {
                            get;
                        }
                        TypeFollowingSetT Maximum
                        {
                            get;
                        }

                        FollowingSetT GetVar();
                    }

                    #endregion
                    #region IForce
                    /// <summary>
                    /// Exposes its own TypeForceT bounds and three sub-groups: ForceRecord, Trace
                    /// and Homing.
                    /// </summary>
                    public interface IForceT
                    {

                        TypeForceT Minimum
                        {
                            get;
                        }
                        TypeForceT Maximum
                        {
                            get;
                        }
                        ForceT.IForceRecordT ForceRecord
                        {
                            get;
                        }
                        ForceT.ITraceT Trace
                        {
                            get;
                        }
                        ForceT.IHomingT Homing
                        {
                            get;
                        }

                        ForceT GetVar();
                    }

                    #endregion
                    #region IGain
                    /// <summary>
                    /// Exposes a TypeGainT pair. IVelocityControlGainT uses the same bound type.
                    /// </summary>
                    public interface IGainT
                    {

                        TypeGainT Minimum
                        {
                            get;
                        }
                        TypeGainT Maximum
                        {
                            get;
                        }

                        GainT GetVar();
                    }

                    #endregion
                    #region II2TLevel
                    /// <summary>
                    /// Exposes the two TypeI2TLevelT bounds, and GetVar returns the concrete
                    /// I2TLevelT.
                    /// </summary>
                    public interface II2TLevelT
                    {

                        TypeI2TLevelT Minimum
                        {
                            get;
                        }
                        TypeI2TLevelT Maximum
                        {
                            get;
                        }

                        I2TLevelT GetVar();
                    }

                    #endregion
                    #region IMass
                    /// <summary>
                    /// Exposes the TypeMassT bounds, and GetVar returns the concrete MassT.
                    /// </summary>
                    public interface IMassT
                    {

                        TypeMassT Minimum
                        {
                            get;
                        }
                        TypeMassT Maximum
                        {
                            get;
                        }

                        MassT GetVar();
                    }

                    #endregion
                    #region INetworkPort
                    /// <summary>
                    /// Exposes a TypeNetworkPortT lower and upper bound, and GetVar returns the
                    /// concrete NetworkPortT.
                    /// </summary>
                    public interface INetworkPortT
                    {

                        TypeNetworkPortT Minimum
                        {
                            get;
                        }
                        TypeNetworkPortT Maximum
                        {
                            get;
                        }

                        NetworkPortT GetVar();
                    }

                    #endregion
                    #region IOperationMode
                    /// <summary>
                    /// Declares its bounds with the type TypeI2TLevelT, and GetVar returns
                    /// OperationModeT.
                    /// </summary>
                    public interface IOperationModeT
                    {

                        TypeI2TLevelT Minimum
                        {
                            get;
                        }
                        TypeI2TLevelT Maximum
                        {
                            get;
                        }

                        OperationModeT GetVar();
                    }

                    #endregion
                    #region IPosition
                    /// <summary>
                    /// Has no bounds of its own and consists only of eighteen sub-groups. These
                    /// cover technical limits, messages, trace, zero points, following error, X and
                    /// Y software limits, absolute and relative X and Y values, X and Y workspace,
                    /// and the manual move increment.
                    /// </summary>
                    public interface IPositionT
                    {

                        PositionT.ITechnicalT Technical
                        {
                            get;
                        }
                        PositionT.IMessagesT Messages
                        {
                            get;
                        }
                        PositionT.ITraceT Trace
                        {
                            get;
                        }
                        PositionT.IAxisZeroPointT AxisZeroPoint
                        {
                            get;
                        }
                        PositionT.IFollowingErrorT FollowingError
                        {
                            get;
                        }
                        PositionT.ISoftwareLimitNegativeXT SoftwareLimitNegativeX
                        {
                            get;
                        }
                        PositionT.ISoftwareLimitPositiveXT SoftwareLimitPositiveX
                        {
                            get;
                        }
                        PositionT.ISoftwareLimitNegativeYT SoftwareLimitNegativeY
                        {
                            get;
                        }
                        PositionT.ISoftwareLimitPositiveYT SoftwareLimitPositiveY
                        {
                            get;
                        }
                        PositionT.IAbsoluteXT AbsoluteX
                        {
                            get;
                        }
                        PositionT.IRelativeXT RelativeX
                        {
                            get;
                        }
                        PositionT.IAbsoluteYT AbsoluteY
                        {
                            get;
                        }
                        PositionT.IRelativeYT RelativeY
                        {
                            get;
                        }
                        PositionT.IWorkspaceXT WorkspaceX
                        {
                            get;
                        }
                        PositionT.IWorkspaceYT WorkspaceY
                        {
                            get;
                        }
                        PositionT.IIncrementManualMoveT IncrementManualMove
                        {
                            get;
                        }
                        PositionT.IProjectZeroPointXT ProjectZeroPointX
                        {
                            get;
                        }
                        PositionT.IProjectZeroPointYT ProjectZeroPointY
                        {
                            get;
                        }

                        PositionT GetVar();
                    }

                    #endregion
                    #region IRecordNumber
                    /// <summary>
                    /// Exposes the TypeRecordNumberT bounds, and GetVar returns the concrete
                    /// RecordNumberT.
                    /// </summary>
                    public interface IRecordNumberT
                    {

                        TypeRecordNumberT Minimum
                        {
                            get;
                        }
                        TypeRecordNumberT Maximum
                        {
                            get;
                        }

                        RecordNumberT GetVar();
                    }

                    #endregion
                    #region ISmoothing
                    /// <summary>
                    /// Exposes the TypeSmoothingT bounds, and GetVar returns the concrete
                    /// SmoothingT.
                    /// </summary>
                    public interface ISmoothingT
                    {

                        TypeSmoothingT Minimum
                        {
                            get;
                        }
                        TypeSmoothingT Maximum
                        {
                            get;
                        }

                        SmoothingT GetVar();
                    }

                    #endregion
                    #region ITemperature
                    /// <summary>
                    /// Exposes the TypeTemperatureT bounds, and GetVar returns the concrete
                    /// TemperatureT.
                    /// </summary>
                    public interface ITemperatureT
                    {

                        TypeTemperatureT Minimum
                        {
                            get;
                        }
                        TypeTemperatureT Maximum
                        {
                            get;
                        }

                        TemperatureT GetVar();
                    }

                    #endregion
                    #region ITime
                    /// <summary>
                    /// Exposes its own TypeTimeT bounds and three sub-groups: ActualVelocityFilter,
                    /// Timeout and Trace.
                    /// </summary>
                    public interface ITimeT
                    {

                        TypeTimeT Minimum
                        {
                            get;
                        }
                        TypeTimeT Maximum
                        {
                            get;
                        }
                        TimeT.IActualVelocityFilterT ActualVelocityFilter
                        {
                            get;
                        }
                        TimeT.ITimeoutT Timeout
                        {
                            get;
                        }
                        TimeT.ITraceT Trace
                        {
                            get;
                        }

                        TimeT GetVar();
                    }

                    #endregion
                    #region ITorqueFeedForward
                    /// <summary>
                    /// TorqueFeedForwardT below implements this, and its Maximum gets a preset
                    /// value in the constructor instead of an expression.
                    /// </summary>
                    public interface ITorqueFeedForwardT
                    {

                        TypeTorqueFeedForwardT Minimum
                        {
                            get;
                        }
                        TypeTorqueFeedForwardT Maximum
                        {
                            get;
                        }

                        TorqueFeedForwardT GetVar();
                    }


                    /// <summary>
                    /// Unlike the acceleration groups, DoInit attaches no expression here, so the
                    /// bounds keep whatever values are set on them, starting with the Maximum
                    /// preset from the constructor.
                    /// </summary>
                    public class TorqueFeedForwardT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITorqueFeedForwardT
                    {
                        /// <summary>
                        /// Typed references to the Minimum and Maximum members. The named
                        /// constructor assigns them, and SetFields assigns them again on copy.
                        /// </summary>
                        private TypeTorqueFeedForwardT minimum;
                        private TypeTorqueFeedForwardT maximum;
                        /// <summary>
                        /// Creates both TypeTorqueFeedForwardT members from varFactory and adds
                        /// them to the group. Only Maximum gets a starting value, while Minimum is
                        /// left as created.
                        /// </summary>
                        public TorqueFeedForwardT(string name, VariantFactory varFactory) : base(name)
                        {
                            this.DefaultSaveData = true;
                            var varTmp_1 = new TypeTorqueFeedForwardT("Minimum", varFactory);
                            this.minimum = varTmp_1;
                            this.Add(varTmp_1);
                            varTmp_1 = new TypeTorqueFeedForwardT("Maximum", varFactory);
                            this.maximum = varTmp_1;
                            this.Add(varTmp_1);
                            // Presets the upper bound with the text "1000" through SetValue,
                            // passing null as the second argument. This happens before Fixed is
                            // set.
                            this.maximum.SetValue("1000", null);
                            // Set as the last step, once both members are added and the preset has
                            // been applied.
                            this.Fixed = true;
                        }
                        /// <summary>
                        /// Copy constructor. The base class copies the members, including the
                        /// Maximum value, and SetFields rebinds the fields to those copies.
                        /// </summary>
                        public TorqueFeedForwardT(TorqueFeedForwardT source) : base(source)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Passes beginInit and excludeExpressions to the base class, and then
                        /// rebinds the fields just as the public copy constructor does.
                        /// </summary>
                        protected TorqueFeedForwardT(TorqueFeedForwardT source, bool beginInit, bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Only the base initialisation runs here, so neither bound is tied to
                        /// another variable.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// The lookups use the names given in the named constructor. A member of
                        /// another type under either key makes the cast throw InvalidCastException.
                        /// </summary>
                        private void SetFields()
                        {
                            this.minimum = (TypeTorqueFeedForwardT)this.Members["Minimum"];
                            this.maximum = (TypeTorqueFeedForwardT)this.Members["Maximum"];
                        }

                        #region ITorqueFeedForward Members

                        /// <summary>
                        /// An explicit interface member, so it is visible only through an
                        /// ITorqueFeedForwardT reference.
                        /// </summary>
                        TypeTorqueFeedForwardT ITorqueFeedForwardT.Minimum
                        {
                            get { return minimum; }
                        }

                        TypeTorqueFeedForwardT ITorqueFeedForwardT.Maximum
                        {
                            get { return maximum; }
                        }

                        /// <summary>
                        /// Returns the object itself, so the interface can give back the concrete
                        /// TorqueFeedForwardT.
                        /// </summary>
                        TorqueFeedForwardT ITorqueFeedForwardT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }


                    #endregion

                    #region ITorque
                    /// <summary>
                    /// Exposes the TypeTorqueT bounds, and GetVar returns the concrete TorqueT.
                    /// </summary>
                    public interface ITorqueT
                    {

                        TypeTorqueT Minimum
                        {
                            get;
                        }
                        TypeTorqueT Maximum
                        {
                            get;
                        }

                        TorqueT GetVar();
                    }

                    #endregion
                    #region IVelocityControlGain
                    /// <summary>
                    /// Uses TypeGainT for its bounds, the same type as IGainT, and GetVar returns
                    /// the concrete VelocityControlGainT.
                    /// </summary>
                    public interface IVelocityControlGainT
                    {

                        TypeGainT Minimum
                        {
                            get;
                        }
                        TypeGainT Maximum
                        {
                            get;
                        }

                        VelocityControlGainT GetVar();
                    }

                    #endregion
                    #region IVelocity
                    /// <summary>
                    /// Has no bounds of its own. It has five sub-groups, and Technical, User and
                    /// UserNegative there match the layout of the acceleration ranges.
                    /// </summary>
                    public interface IVelocityT
                    {

                        VelocityT.ITechnicalT Technical
                        {
                            get;
                        }
                        VelocityT.IUserT User
                        {
                            get;
                        }
                        VelocityT.IUserNegativeT UserNegative
                        {
                            get;
                        }
                        VelocityT.ITraceT Trace
                        {
                            get;
                        }
                        VelocityT.IHomingT Homing
                        {
                            get;
                        }

                        VelocityT GetVar();
                    }

                    #endregion
                    #region IVoltage
                    /// <summary>
                    /// Exposes its own TypeVoltageT bounds and a nested IntermediateCircuit group.
                    /// </summary>
                    public interface IVoltageT
                    {

                        TypeVoltageT Minimum
                        {
                            get;
                        }
                        TypeVoltageT Maximum
                        {
                            get;
                        }
                        VoltageT.IIntermediateCircuitT IntermediateCircuit
                        {
                            get;
                        }

                        VoltageT GetVar();
                    }

                    #endregion
                    #region IWarningError
                    /// <summary>
                    /// Declares its bounds with TypeErrorT, and GetVar returns the concrete
                    /// WarningErrorT.
                    /// </summary>
                    public interface IWarningErrorT
                    {

                        TypeErrorT Minimum
                        {
                            get;
                        }
                        TypeErrorT Maximum
                        {
                            get;
                        }

                        WarningErrorT GetVar();
                    }

                    #endregion
                }

                public partial class ProfiNetSettingsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IProfiNetSettingsT
                {
                    /// <summary>
                    /// Holds typed references to the seven members: four text values held as
                    /// StringVar and three values held as LongVar. Both constructors assign them,
                    /// the copy constructor through SetFields.
                    /// </summary>
                    private StringVar deviceName;
                    private StringVar macAddressBusNode;
                    private StringVar macAddressPort1;
                    private StringVar macAddressPort2;
                    private LongVar ipAddress;
                    private LongVar subnetMask;
                    private LongVar defaultGateway;
                    /// <summary>
                    /// Creates the seven members and adds them in declaration order. Each one is
                    /// stored in its field before it is added to the group.
                    /// </summary>
                    public ProfiNetSettingsT(string name, VariantFactory varFactory) : base(name)
                    {
                        this.DefaultSaveData = true;
                        var varTmp_1 = new StringVar("DeviceName");
                        this.deviceName = varTmp_1;
                        this.Add(varTmp_1);
                        varTmp_1 = new StringVar("MacAddressBusNode");
                        this.macAddressBusNode = varTmp_1;
                        this.Add(varTmp_1);
                        varTmp_1 = new StringVar("MacAddressPort1");
                        this.macAddressPort1 = varTmp_1;
                        this.Add(varTmp_1);
                        varTmp_1 = new StringVar("MacAddressPort2");
                        this.macAddressPort2 = varTmp_1;
                        this.Add(varTmp_1);
                        // A second temporary is needed because var gave varTmp_1 the type
                        // StringVar, which can't hold a LongVar.
                        var varTmp_2 = new LongVar("IpAddress");
                        this.ipAddress = varTmp_2;
                        this.Add(varTmp_2);
                        varTmp_2 = new LongVar("SubnetMask");
                        this.subnetMask = varTmp_2;
                        this.Add(varTmp_2);
                        varTmp_2 = new LongVar("DefaultGateway");
                        this.defaultGateway = varTmp_2;
                        this.Add(varTmp_2);

                        // The seven members are covered in the reverse of their creation order.
                        // Each gets DefaultSaveData set to true and SaveMode set to NotNeeded, and
                        // the group itself got DefaultSaveData earlier.
                        this.deviceName.DefaultSaveData = true;
                        this.deviceName.SaveMode = Variable.SaveModes.NotNeeded;
                        this.defaultGateway.DefaultSaveData = true;
                        this.defaultGateway.SaveMode = Variable.SaveModes.NotNeeded;
                        this.subnetMask.DefaultSaveData = true;
                        this.subnetMask.SaveMode = Variable.SaveModes.NotNeeded;
                        this.ipAddress.DefaultSaveData = true;
                        this.ipAddress.SaveMode = Variable.SaveModes.NotNeeded;
                        this.macAddressPort2.DefaultSaveData = true;
                        this.macAddressPort2.SaveMode = Variable.SaveModes.NotNeeded;
                        this.macAddressPort1.DefaultSaveData = true;
                        this.macAddressPort1.SaveMode = Variable.SaveModes.NotNeeded;
                        this.macAddressBusNode.DefaultSaveData = true;
                        this.macAddressBusNode.SaveMode = Variable.SaveModes.NotNeeded;

                        // Set after all seven members are added and their save settings are
                        // applied.
                        this.Fixed = true;
                    }
                    /// <summary>
                    /// The base class copies the members, and SetFields must then re-resolve all
                    /// seven fields using the names given in the named constructor.
                    /// </summary>
                    public ProfiNetSettingsT(ProfiNetSettingsT source) : base(source)
                    {
                        SetFields();
                    }
                }
            }
        }
    }
}
