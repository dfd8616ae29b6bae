/// <summary>
/// This project holds the implementation of the data classes of the EXCM drives.
/// </summary>
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;

    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Communication;

    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        #region CmmoBaseT
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            #region RuntimeT
            public partial class RuntimeT : GenBaseComplexVar, CmmoBaseT.IRuntimeT
            {
                #region LimitsT
                public partial class LimitsT : GenBaseComplexVar, CmmoBaseT.RuntimeT.ILimitsT
                {
                    #region CanOpenNodeIdT
                    public partial class CanOpenNodeIdT : GenBaseComplexVar, RuntimeT.LimitsT.ICanOpenNodeIdT
                    {
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            // The override passes calcFactory straight to the base initialisation
                            // and adds no steps of its own, so the inherited DoInit is the whole
                            // behaviour here; any extra set-up for this record belongs after the
                            // base call.
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// Rebinds the cached minimum and maximum to the entries stored in Members
                        /// under "Minimum" and "Maximum". The key strings are the lookup keys, so
                        /// they must match the names the children were given when they were
                        /// created. Each cast assumes the stored entry really is a
                        /// TypeCanOpenNodeIdT.
                        /// </summary>
                        private void SetFields()
                        {
                            minimum = (TypeCanOpenNodeIdT)Members["Minimum"];
                            maximum = (TypeCanOpenNodeIdT)Members["Maximum"];
                        }

                        #region ICanOpenNodeIdT Members

                        /// <summary>
                        /// This is an explicit interface implementation, so Minimum and Maximum can
                        /// be reached only through an ICanOpenNodeIdT reference. They return the
                        /// cached field rather than looking it up in Members again, so they depend
                        /// on SetFields or a constructor having filled it first.
                        /// </summary>
                        TypeCanOpenNodeIdT RuntimeT.LimitsT.ICanOpenNodeIdT.Minimum
                        {
                            get
                            {
                                return minimum;
                            }
                        }
                        TypeCanOpenNodeIdT RuntimeT.LimitsT.ICanOpenNodeIdT.Maximum
                        {
                            get
                            {
                                return maximum;
                            }
                        }

                        /// <summary>
                        /// Gives a caller that holds only the interface the concrete
                        /// CanOpenNodeIdT. It returns this same instance, not a new object, so
                        /// changes made through the result affect this record.
                        /// </summary>
                        RuntimeT.LimitsT.CanOpenNodeIdT RuntimeT.LimitsT.ICanOpenNodeIdT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }
                    #endregion
                    #region VelocityControlGainT
                    /// <summary>
                    /// Groups a lower and an upper gain bound as two named TypeGainT children of
                    /// one complex variable. The private fields cache those two children so that
                    /// the interface getters need no lookup. The same pattern of name constructor,
                    /// copy constructors, SetFields and explicit getters repeats for every limit
                    /// record in this file.
                    /// </summary>
                    public class VelocityControlGainT : GenBaseComplexVar, RuntimeT.LimitsT.IVelocityControlGainT
                    {
                        private TypeGainT minimum;
                        private TypeGainT maximum;

                        /// <summary>
                        /// Constructor
                        /// </summary>
                        /// <param name="name">Name of variable</param>
                        /// <param name="varFactory">Variable factory object</param>
                        public VelocityControlGainT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // (Default) Save data?
                            DefaultSaveData = true;

                            // Each child is assigned to its field and added in the same
                            // expression. From construction on, the field and the entry under
                            // "Minimum" or "Maximum" are therefore the same object. The name
                            // string given here is the key that SetFields later uses to find the
                            // child again.
                            this.Add(minimum = new TypeGainT("Minimum", varFactory));
                            this.Add(maximum = new TypeGainT("Maximum", varFactory));

                            // The defaults give a range symmetric about zero, from -2147483647.0
                            // to 2147483647.0. The values are passed as strings, so parsing and
                            // any range check are left to TypeGainT.SetValue.
                            maximum.SetValue("2147483647.0");
                            minimum.SetValue("-2147483647.0");

                            // Fixed is set last, after both children have been added and given
                            // their defaults. A new child added to this record belongs above this
                            // line to keep that order.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor
                        /// </summary>
                        /// <param name="source">Source object</param>
                        public VelocityControlGainT(VelocityControlGainT source)
                            : base(source)
                        {
                            // The source goes to the base copy constructor. The fields are then
                            // refilled from this instance's own Members by key, not taken from
                            // source's fields, so they point at whatever children this object's
                            // Members holds.
                            SetFields();
                        }

                        /// <summary>
                        /// This protected overload forwards beginInit and excludeExpressions to the
                        /// base and then rebinds the fields in the same way. Only this class or a
                        /// derived class can call it.
                        /// </summary>
                        protected VelocityControlGainT(VelocityControlGainT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            // This is a plain pass-through to the base DoInit, as in every record
                            // of this file.
                            base.DoInit(calcFactory);
                        }
                        private void SetFields()
                        {
                            minimum = (TypeGainT)Members["Minimum"];
                            maximum = (TypeGainT)Members["Maximum"];
                        }

                        #region IVelocityControlGainT Members

                        /// <summary>
                        /// Through an IVelocityControlGainT reference the getters return the cached
                        /// bound variables, the same objects that Members holds after construction
                        /// or SetFields.
                        /// </summary>
                        TypeGainT RuntimeT.LimitsT.IVelocityControlGainT.Minimum
                        {
                            get
                            {
                                return minimum;
                            }
                        }
                        TypeGainT RuntimeT.LimitsT.IVelocityControlGainT.Maximum
                        {
                            get
                            {
                                return maximum;
                            }
                        }

                        /// <summary>
                        /// Returns this instance typed as the concrete VelocityControlGainT, so a
                        /// caller that holds the interface can use members the interface does not
                        /// expose.
                        /// </summary>
                        RuntimeT.LimitsT.VelocityControlGainT RuntimeT.LimitsT.IVelocityControlGainT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }
                    #endregion
                    #region ForceT
                    /// <summary>
                    /// Holds an overall force range plus three nested records, ForceRecord, Trace
                    /// and Homing, and each of those has its own minimum and maximum. The nested
                    /// record types and their interfaces are declared inside ForceT first, and
                    /// ForceT's own fields and constructors follow after them.
                    /// </summary>
                    public class ForceT : GenBaseComplexVar, RuntimeT.LimitsT.IForceT
                    {
                        #region ForceRecordT
                        /// <summary>
                        /// This is the force record's bound pair: two TypeForceT children under the
                        /// keys "Minimum" and "Maximum", built in the name constructor and rebound
                        /// by SetFields after a copy.
                        /// </summary>
                        public class ForceRecordT : GenBaseComplexVar, RuntimeT.LimitsT.ForceT.IForceRecordT
                        {
                            private TypeForceT minimum;
                            private TypeForceT maximum;

                            public ForceRecordT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // (Default) Save data?
                                DefaultSaveData = true;

                                this.Add(minimum = new TypeForceT("Minimum", varFactory));
                                this.Add(maximum = new TypeForceT("Maximum", varFactory));

                                // The default range is -100.0 to 100.0, symmetric about zero, the
                                // same range TraceT uses.
                                minimum.SetValue("-100.0");
                                maximum.SetValue("100.0");

                                Fixed = true;
                            }

                            /// <summary>
                            /// This is the public copy constructor. After base(source), SetFields
                            /// looks the two bounds up again in this object's Members, so the
                            /// cached fields never point into source.
                            /// </summary>
                            public ForceRecordT(ForceRecordT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// This protected overload hands beginInit and excludeExpressions to
                            /// the base. It then rebinds the bounds in the same way as the public
                            /// copy constructor.
                            /// </summary>
                            protected ForceRecordT(ForceRecordT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }
                            private void SetFields()
                            {
                                minimum = (TypeForceT)Members["Minimum"];
                                maximum = (TypeForceT)Members["Maximum"];
                            }

                            #region IForceRecordT Members

                            TypeForceT RuntimeT.LimitsT.ForceT.IForceRecordT.Minimum
                            {
                                get
                                {
                                    return minimum;
                                }
                            }
                            TypeForceT RuntimeT.LimitsT.ForceT.IForceRecordT.Maximum
                            {
                                get
                                {
                                    return maximum;
                                }
                            }

                            /// <summary>
                            /// Returns this same ForceRecordT, so a caller that holds IForceRecordT
                            /// can reach the concrete type.
                            /// </summary>
                            RuntimeT.LimitsT.ForceT.ForceRecordT RuntimeT.LimitsT.ForceT.IForceRecordT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }

                        /// <summary>
                        /// This is a read-only view of a force record: two bound variables and,
                        /// through GetVar, the concrete ForceRecordT. ForceRecordT implements these
                        /// members explicitly, so this interface is the way to reach them.
                        /// </summary>
                        public interface IForceRecordT
                        {
                            TypeForceT Minimum { get; }
                            TypeForceT Maximum { get; }

                            RuntimeT.LimitsT.ForceT.ForceRecordT GetVar();
                        }
                        #endregion
                        #region TraceT
                        /// <summary>
                        /// This is the trace force bound pair, built like ForceRecordT with two
                        /// TypeForceT children under "Minimum" and "Maximum". ForceT.TraceT is a
                        /// different type from TimeT.TraceT further down, even though the two share
                        /// a simple name.
                        /// </summary>
                        public class TraceT : GenBaseComplexVar, RuntimeT.LimitsT.ForceT.ITraceT
                        {
                            private TypeForceT minimum;
                            private TypeForceT maximum;

                            public TraceT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // (Default) Save data?
                                DefaultSaveData = true;

                                this.Add(minimum = new TypeForceT("Minimum", varFactory));
                                this.Add(maximum = new TypeForceT("Maximum", varFactory));

                                // The defaults give -100.0 to 100.0. This is the same range as
                                // ForceRecordT, although here the maximum is written before the
                                // minimum.
                                maximum.SetValue("100.0");
                                minimum.SetValue("-100.0");

                                Fixed = true;
                            }

                            public TraceT(TraceT source)
                                : base(source)
                            {
                                // The child references are refilled from this object's Members by
                                // key after the base copy.
                                SetFields();
                            }

                            protected TraceT(TraceT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }
                            private void SetFields()
                            {
                                minimum = (TypeForceT)Members["Minimum"];
                                maximum = (TypeForceT)Members["Maximum"];
                            }

                            #region ITraceT Members

                            TypeForceT RuntimeT.LimitsT.ForceT.ITraceT.Minimum
                            {
                                get
                                {
                                    return minimum;
                                }
                            }
                            TypeForceT RuntimeT.LimitsT.ForceT.ITraceT.Maximum
                            {
                                get
                                {
                                    return maximum;
                                }
                            }

                            /// <summary>
                            /// Returns this instance as the concrete ForceT.TraceT.
                            /// </summary>
                            RuntimeT.LimitsT.ForceT.TraceT RuntimeT.LimitsT.ForceT.ITraceT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }

                        /// <summary>
                        /// This is the interface for ForceT.TraceT. It is nested in ForceT, so it
                        /// is distinct from the ITraceT nested in TimeT.
                        /// </summary>
                        public interface ITraceT
                        {
                            TypeForceT Minimum { get; }
                            TypeForceT Maximum { get; }

                            RuntimeT.LimitsT.ForceT.TraceT GetVar();
                        }
                        #endregion
                        #region HomingT
                        /// <summary>
                        /// This is the homing force bound pair: two TypeForceT children under
                        /// "Minimum" and "Maximum", exposed through IHomingT.
                        /// </summary>
                        public class HomingT : GenBaseComplexVar, RuntimeT.LimitsT.ForceT.IHomingT
                        {
                            private TypeForceT minimum;
                            private TypeForceT maximum;

                            public HomingT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // (Default) Save data?
                                DefaultSaveData = true;

                                this.Add(minimum = new TypeForceT("Minimum", varFactory));
                                this.Add(maximum = new TypeForceT("Maximum", varFactory));

                                // Homing defaults to 50.0 through 100.0. Unlike the other force
                                // records, its default range includes neither zero nor negative
                                // values.
                                maximum.SetValue("100.0");
                                minimum.SetValue("50.0");

                                Fixed = true;
                            }

                            public HomingT(HomingT source)
                                : base(source)
                            {
                                // After the base copy, SetFields refreshes the two cached bounds
                                // from Members.
                                SetFields();
                            }

                            protected HomingT(HomingT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }
                            private void SetFields()
                            {
                                minimum = (TypeForceT)Members["Minimum"];
                                maximum = (TypeForceT)Members["Maximum"];
                            }

                            #region IHomingT Members

                            TypeForceT RuntimeT.LimitsT.ForceT.IHomingT.Minimum
                            {
                                get
                                {
                                    return minimum;
                                }
                            }
                            TypeForceT RuntimeT.LimitsT.ForceT.IHomingT.Maximum
                            {
                                get
                                {
                                    return maximum;
                                }
                            }

                            /// <summary>
                            /// Returns this same HomingT through the interface.
                            /// </summary>
                            RuntimeT.LimitsT.ForceT.HomingT RuntimeT.LimitsT.ForceT.IHomingT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }

                        /// <summary>
                        /// This read-only interface exposes the homing bounds and the concrete
                        /// HomingT.
                        /// </summary>
                        public interface IHomingT
                        {
                            TypeForceT Minimum { get; }
                            TypeForceT Maximum { get; }

                            RuntimeT.LimitsT.ForceT.HomingT GetVar();
                        }
                        #endregion
                        #region ForceT
                        /// <summary>
                        /// These cache the five children the constructor adds. The three nested
                        /// records are held by their concrete types, while the getters below hand
                        /// them out only through their interfaces.
                        /// </summary>
                        private TypeForceT minimum;
                        private TypeForceT maximum;
                        private ForceT.ForceRecordT forceRecord;
                        private ForceT.TraceT trace;
                        private ForceT.HomingT homing;


                        /// <summary>
                        /// Constructor
                        /// </summary>
                        /// <param name="name">Name of variable</param>
                        /// <param name="varFactory">Variable factory object</param>
                        public ForceT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // (Default) Save data?
                            DefaultSaveData = true;

                            this.Add(minimum = new TypeForceT("Minimum", varFactory));
                            this.Add(maximum = new TypeForceT("Maximum", varFactory));
                            // The three nested records are built with the same varFactory and
                            // added after the two bounds. Each one sets its own defaults and its
                            // own Fixed flag in its constructor before it is added here.
                            this.Add(forceRecord = new ForceT.ForceRecordT("ForceRecord", varFactory));
                            this.Add(trace = new ForceT.TraceT("Trace", varFactory));
                            this.Add(homing = new ForceT.HomingT("Homing", varFactory));

                            // Only the maximum gets a default here (100.0). The minimum keeps
                            // whatever value the TypeForceT constructor gives it.
                            maximum.SetValue("100.0");

                            // Fixed is set after all five children are added, matching the order
                            // used by every record in this file.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor
                        /// </summary>
                        /// <param name="source">Source object</param>
                        public ForceT(ForceT source)
                            : base(source)
                        {
                            // After the base copy, all five cached fields are rebound by key.
                            SetFields();
                        }

                        protected ForceT(ForceT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }
                        private void SetFields()
                        {
                            minimum = (TypeForceT)Members["Minimum"];
                            maximum = (TypeForceT)Members["Maximum"];
                            forceRecord = (ForceT.ForceRecordT)Members["ForceRecord"];
                            trace = (ForceT.TraceT)Members["Trace"];
                            homing = (ForceT.HomingT)Members["Homing"];
                        }

                        #region IForceT Members

                        TypeForceT RuntimeT.LimitsT.IForceT.Minimum
                        {
                            get
                            {
                                return minimum;
                            }
                        }
                        TypeForceT RuntimeT.LimitsT.IForceT.Maximum
                        {
                            get
                            {
                                return maximum;
                            }
                        }
                        /// <summary>
                        /// Hands out the child record as IForceRecordT, so outside code sees only
                        /// the bounds and GetVar rather than the concrete type.
                        /// </summary>
                        RuntimeT.LimitsT.ForceT.IForceRecordT RuntimeT.LimitsT.IForceT.ForceRecord
                        {
                            get
                            {
                                return forceRecord;
                            }
                        }
                        RuntimeT.LimitsT.ForceT.ITraceT RuntimeT.LimitsT.IForceT.Trace
                        {
                            get
                            {
                                return trace;
                            }
                        }
                        /// <summary>
                        /// Returns the homing record, whose default range is 50.0 to 100.0, through
                        /// its interface.
                        /// </summary>
                        RuntimeT.LimitsT.ForceT.IHomingT RuntimeT.LimitsT.IForceT.Homing
                        {
                            get
                            {
                                return homing;
                            }
                        }

                        /// <summary>
                        /// Returns this instance as the concrete ForceT.
                        /// </summary>
                        RuntimeT.LimitsT.ForceT RuntimeT.LimitsT.IForceT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                        #endregion
                    }
                    #endregion
                    #region GainT
                    /// <summary>
                    /// This is the gain bound pair: two TypeGainT children under "Minimum" and
                    /// "Maximum", built and rebound in the same way as VelocityControlGainT.
                    /// </summary>
                    public class GainT : GenBaseComplexVar, RuntimeT.LimitsT.IGainT
                    {
                        private TypeGainT minimum;
                        private TypeGainT maximum;

                        /// <summary>
                        /// Constructor
                        /// </summary>
                        /// <param name="name">Name of variable</param>
                        /// <param name="varFactory">Variable factory object</param>
                        public GainT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // (Default) Save data?
                            DefaultSaveData = true;

                            this.Add(minimum = new TypeGainT("Minimum", varFactory));
                            this.Add(maximum = new TypeGainT("Maximum", varFactory));

                            // The default range is 0.1 to 64.0. The lower bound lies above zero,
                            // unlike VelocityControlGainT's range, which is symmetric about zero.
                            maximum.SetValue("64.0");
                            minimum.SetValue("0.1");

                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor
                        /// </summary>
                        /// <param name="source">Source object</param>
                        public GainT(GainT source)
                            : base(source)
                        {
                            // The cached bounds are rebound from this object's Members after the
                            // base copy.
                            SetFields();
                        }

                        protected GainT(GainT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }
                        private void SetFields()
                        {
                            minimum = (TypeGainT)Members["Minimum"];
                            maximum = (TypeGainT)Members["Maximum"];
                        }

                        #region IGainT Members

                        TypeGainT RuntimeT.LimitsT.IGainT.Minimum
                        {
                            get
                            {
                                return minimum;
                            }
                        }
                        TypeGainT RuntimeT.LimitsT.IGainT.Maximum
                        {
                            get
                            {
                                return maximum;
                            }
                        }

                        /// <summary>
                        /// Returns this same GainT through the interface.
                        /// </summary>
                        RuntimeT.LimitsT.GainT RuntimeT.LimitsT.IGainT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }
                    #endregion
                    #region SmoothingT
                    /// <summary>
                    /// This is the smoothing bound pair: two TypeSmoothingT children under
                    /// "Minimum" and "Maximum".
                    /// </summary>
                    public class SmoothingT : GenBaseComplexVar, RuntimeT.LimitsT.ISmoothingT
                    {
                        private TypeSmoothingT minimum;
                        private TypeSmoothingT maximum;

                        /// <summary>
                        /// Constructor
                        /// </summary>
                        /// <param name="name">Name of variable</param>
                        /// <param name="varFactory">Variable factory object</param>
                        public SmoothingT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // (Default) Save data?
                            DefaultSaveData = true;

                            this.Add(minimum = new TypeSmoothingT("Minimum", varFactory));
                            this.Add(maximum = new TypeSmoothingT("Maximum", varFactory));

                            // Only the maximum gets a default (10000.0). The minimum keeps the
                            // value the TypeSmoothingT constructor gives it.
                            maximum.SetValue("10000.0");

                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor
                        /// </summary>
                        /// <param name="source">Source object</param>
                        public SmoothingT(SmoothingT source)
                            : base(source)
                        {
                            // After the base copy, SetFields refreshes the two cached bounds from
                            // Members.
                            SetFields();
                        }

                        protected SmoothingT(SmoothingT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }
                        private void SetFields()
                        {
                            minimum = (TypeSmoothingT)Members["Minimum"];
                            maximum = (TypeSmoothingT)Members["Maximum"];
                        }

                        #region ISmoothingT Members

                        TypeSmoothingT RuntimeT.LimitsT.ISmoothingT.Minimum
                        {
                            get
                            {
                                return minimum;
                            }
                        }
                        TypeSmoothingT RuntimeT.LimitsT.ISmoothingT.Maximum
                        {
                            get
                            {
                                return maximum;
                            }
                        }

                        /// <summary>
                        /// Returns this SmoothingT through the interface.
                        /// </summary>
                        RuntimeT.LimitsT.SmoothingT RuntimeT.LimitsT.ISmoothingT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }
                    #endregion
                    #region TimeT
                    public partial class TimeT : GenBaseComplexVar, RuntimeT.LimitsT.ITimeT
                    {
                        #region TimeoutT
                        /// <summary>
                        /// This is the timeout bound pair inside TimeT: two TypeTimeT children
                        /// under "Minimum" and "Maximum".
                        /// </summary>
                        public class TimeoutT : GenBaseComplexVar, RuntimeT.LimitsT.TimeT.ITimeoutT
                        {
                            private TypeTimeT minimum;
                            private TypeTimeT maximum;

                            public TimeoutT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // (Default) Save data?
                                DefaultSaveData = true;

                                this.Add(minimum = new TypeTimeT("Minimum", varFactory));
                                this.Add(maximum = new TypeTimeT("Maximum", varFactory));

                                // Timeout defaults to 1 through 65535.0, so a zero timeout lies
                                // below the default minimum. The upper value equals TimeT's own
                                // default maximum.
                                maximum.SetValue("65535.0");
                                minimum.SetValue("1");

                                Fixed = true;
                            }

                            public TimeoutT(TimeoutT source)
                                : base(source)
                            {
                                // The bounds are rebound from this object's Members after the base
                                // copy.
                                SetFields();
                            }

                            protected TimeoutT(TimeoutT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }
                            private void SetFields()
                            {
                                minimum = (TypeTimeT)Members["Minimum"];
                                maximum = (TypeTimeT)Members["Maximum"];
                            }

                            #region ITimeoutT Members

                            TypeTimeT RuntimeT.LimitsT.TimeT.ITimeoutT.Minimum
                            {
                                get
                                {
                                    return minimum;
                                }
                            }
                            TypeTimeT RuntimeT.LimitsT.TimeT.ITimeoutT.Maximum
                            {
                                get
                                {
                                    return maximum;
                                }
                            }

                            /// <summary>
                            /// Returns this TimeoutT through the interface.
                            /// </summary>
                            RuntimeT.LimitsT.TimeT.TimeoutT RuntimeT.LimitsT.TimeT.ITimeoutT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }
                        #endregion
                        #region TraceT
                        public partial class TraceT : GenBaseComplexVar, RuntimeT.LimitsT.TimeT.ITraceT
                        {
                            /// <summary>
                            /// These are cached references to the resolution, duration and delay
                            /// children of the trace time record. Each one is typed by a type
                            /// nested in TraceT.
                            /// </summary>
                            private TraceT.ResolutionT resolution;
                            private TraceT.DurationT duration;
                            private TraceT.DelayT delay;
                        }
                        #endregion
                        #region TimeT
                        /// <summary>
                        /// These cache the five children of the time limits record. As in ForceT,
                        /// the nested records are held by their concrete types and exposed through
                        /// their interfaces.
                        /// </summary>
                        private TypeTimeT minimum;
                        private TypeTimeT maximum;
                        private TimeT.ActualVelocityFilterT actualVelocityFilter;
                        private TimeT.TimeoutT timeout;
                        private TimeT.TraceT trace;

                        /// <summary>
                        /// Constructor
                        /// </summary>
                        /// <param name="name">Name of variable</param>
                        /// <param name="varFactory">Variable factory object</param>
                        public TimeT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // (Default) Save data?
                            DefaultSaveData = true;

                            this.Add(minimum = new TypeTimeT("Minimum", varFactory));
                            this.Add(maximum = new TypeTimeT("Maximum", varFactory));
                            // Three child records follow the two bounds: ActualVelocityFilter,
                            // Timeout and Trace. Each is built with the same varFactory, and the
                            // Trace here is TimeT.TraceT, not ForceT.TraceT.
                            this.Add(actualVelocityFilter = new TimeT.ActualVelocityFilterT("ActualVelocityFilter", varFactory));
                            this.Add(timeout = new TimeT.TimeoutT("Timeout", varFactory));
                            this.Add(trace = new TimeT.TraceT("Trace", varFactory));

                            // Only the maximum gets a default (65535.0), the same upper value that
                            // Timeout uses. The minimum keeps the TypeTimeT constructor's value.
                            maximum.SetValue("65535.0");

                            // Fixed is set after all five children exist and the maximum default
                            // is in place.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor
                        /// </summary>
                        /// <param name="source">Source object</param>
                        public TimeT(TimeT source)
                            : base(source)
                        {
                            // After the base copy, all five cached fields are refilled by key.
                            SetFields();
                        }

                        protected TimeT(TimeT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }
                        private void SetFields()
                        {
                            minimum = (TypeTimeT)Members["Minimum"];
                            maximum = (TypeTimeT)Members["Maximum"];
                            actualVelocityFilter = (TimeT.ActualVelocityFilterT)Members["ActualVelocityFilter"];
                            timeout = (TimeT.TimeoutT)Members["Timeout"];
                            trace = (TimeT.TraceT)Members["Trace"];
                        }

                        #region ITimeT Members
                        TypeTimeT RuntimeT.LimitsT.ITimeT.Minimum
                        {
                            get { return minimum; }
                        }
                        TypeTimeT RuntimeT.LimitsT.ITimeT.Maximum
                        {
                            get { return maximum; }
                        }
                        /// <summary>
                        /// Returns the actual velocity filter record as its interface type, in the
                        /// same way as Timeout and Trace below.
                        /// </summary>
                        RuntimeT.LimitsT.TimeT.IActualVelocityFilterT RuntimeT.LimitsT.ITimeT.ActualVelocityFilter
                        {
                            get { return actualVelocityFilter; }
                        }
                        RuntimeT.LimitsT.TimeT.ITimeoutT RuntimeT.LimitsT.ITimeT.Timeout
                        {
                            get { return timeout; }
                        }
                        RuntimeT.LimitsT.TimeT.ITraceT RuntimeT.LimitsT.ITimeT.Trace
                        {
                            get { return trace; }
                        }
                        /// <summary>
                        /// Returns this TimeT instance through the ITimeT interface.
                        /// </summary>
                        RuntimeT.LimitsT.TimeT RuntimeT.LimitsT.ITimeT.GetVar()
                        {
                            return this;
                        }
                        #endregion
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
}
