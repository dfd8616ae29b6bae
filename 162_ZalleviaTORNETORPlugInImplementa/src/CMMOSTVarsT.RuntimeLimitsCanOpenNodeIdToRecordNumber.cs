#region Using Directives
using Zallevia.EditorSDK.Data;
#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
    #region CMMOSTVarsT
    /// "Expression Editor"/"Drop down menu" Automatically generated class according to T functionality
    /// IMPORTANT: Self-implemented code may be lost or corrupt when class is regenerated from T functionality
    /// @version 1.13.0.8
    public partial class CMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMOSTVarsT {
    #region CmmoBase
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ICmmoBaseT {
    #region Runtime
            public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IRuntimeT {
    #region Limits
                public partial class LimitsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ILimitsT {
    #region CanOpenNodeId
                    /// class representing variable Data.Runtime.Limits.CanOpenNodeId
                    public partial class CanOpenNodeIdT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ICanOpenNodeIdT {
                        /// CanOpenNodeIdT member 'Minimum'
                        private TypeCanOpenNodeIdT minimum;
                        /// CanOpenNodeIdT member 'Maximum'
                        private TypeCanOpenNodeIdT maximum;
                        /// Constructor taking attributes for base properties and new instance variables
                        public CanOpenNodeIdT(string name, VariantFactory varFactory)
                         : base (name) {
                            // Default properties
                            this.DefaultSaveData = true;
                            // Instance variables for members
                            TypeCanOpenNodeIdT TypeCanOpenNodeId;
                            // The local variable only passes each new member to Add while the
                            // field keeps its own reference. The name "Minimum" must match the key
                            // read back in SetFields.
                            this.minimum = TypeCanOpenNodeId = new TypeCanOpenNodeIdT("Minimum", varFactory);
                            // The member must be in the container before SetValue runs, as the
                            // existing note about ordering below requires.
                            this.Add(TypeCanOpenNodeId);
                            // The local is reused for the second member, so after this line it
                            // refers to Maximum only.
                            this.maximum = TypeCanOpenNodeId = new TypeCanOpenNodeIdT("Maximum", varFactory);
                            // Both members are now added, so the values can be set.
                            this.Add(TypeCanOpenNodeId);
                            // Set standard properties. Must be after all vars are created!
                            this.minimum.SetValue(@"1", null);
                            // The node id range is 1 to 127, which is the node id range of the
                            // CANopen standard. Both values are written only after both members
                            // have been added to the container.
                            this.maximum.SetValue(@"127", null);
                            // Fixed is set last, after all members exist and hold their defaults.
                            this.Fixed = true;
                        }
                        /// Copy-construction with source
                        public CanOpenNodeIdT(CanOpenNodeIdT source)
                         : base (source) {
                            // Set all fields for this container
                            SetFields();
                        }
                        /// Copy-construction with optional initialisation and optional exclusion of expressions
                        protected CanOpenNodeIdT(CanOpenNodeIdT source, bool beginInit, bool excludeExpressions)
                         : base (source, beginInit, excludeExpressions) {
                            // Set all fields for this container
                            SetFields();
                        }
                        /// Is called when the var container is initializing
                        protected override void DoInit(CalculatorFactory calcFactory) {
                            // There is no extra work here. The node id bounds are plain values set
                            // in the constructor, not expressions.
                            base.DoInit(calcFactory);
                        }
                        /// Sets the members according to contained member variables by name
                        /// @remark For containers it is very inefficient to use the string based operators[]. Use this method to set the members array
                        private void SetFields() {
                            // Copy construction does not run the string constructor, so the fields
                            // are rebound from the copied Members by name. If an entry is not of
                            // type TypeCanOpenNodeIdT, the cast throws InvalidCastException.
                            this.minimum = (TypeCanOpenNodeIdT)this.Members[@"Minimum"];
                            // This lookup must use the same key as the one given when Maximum was
                            // created in the constructor.
                            this.maximum = (TypeCanOpenNodeIdT)this.Members[@"Maximum"];
                        }
                        #region ICanOpenNodeIdT Members
                        /// Accessor for member CanOpenNodeIdT var 'Minimum'
                        TypeCanOpenNodeIdT ICanOpenNodeIdT.Minimum {
                            get {
                                // This is an explicit interface implementation, so the member can
                                // be reached only through ICanOpenNodeIdT and not through a
                                // CanOpenNodeIdT reference.
                                return this.minimum;
                            }
                        }
                        /// Accessor for member CanOpenNodeIdT var 'Maximum'
                        TypeCanOpenNodeIdT ICanOpenNodeIdT.Maximum {
                            get {
                                // This returns the field bound either in the constructor or in
                                // SetFields. On a copy, that is the copied member and not the
                                // source's member.
                                return this.maximum;
                            }
                        }
                        /// returns this for identifying the contained variables
                        CanOpenNodeIdT ICanOpenNodeIdT.GetVar() {
                            // This returns the concrete container so that callers holding only the
                            // interface can reach its full API.
                            return this;
                        }
                        #endregion // ICanOpenNodeIdT Members
                    }
                    /// Interface for class CanOpenNodeIdT
                    /// makes it possible to identify variables by their API-class
                    public partial interface ICanOpenNodeIdT {
                        /// Accessor for member CanOpenNodeIdT var 'Minimum'
                        TypeCanOpenNodeIdT Minimum {
                            // This is read-only. Callers change the bound through the returned
                            // variable and cannot replace the variable itself.
                            get;
                        }
                        /// Accessor for member CanOpenNodeIdT var 'Maximum'
                        TypeCanOpenNodeIdT Maximum {
                            // This is read-only, like Minimum.
                            get;
                        }
                        /// returns this for identifying the contained variables
                        CanOpenNodeIdT GetVar();
                    }
    #endregion // CanOpenNodeIdT

    #region Torque
                    /// class representing variable Data.Runtime.Limits.Torque
                    public partial class TorqueT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITorqueT {
                        /// TorqueT member 'Minimum'
                        private TypeTorqueT minimum;
                        /// TorqueT member 'Maximum'
                        private TypeTorqueT maximum;
                        /// Constructor taking attributes for base properties and new instance variables
                        public TorqueT(string name, VariantFactory varFactory)
                         : base (name) {
                            // Default properties
                            this.DefaultSaveData = true;
                            // Instance variables for members
                            TypeTorqueT TypeTorque;
                            // Minimum is created and added before Maximum. The member names given
                            // here are the keys SetFields later looks up, so both places must use
                            // the same spelling.
                            this.minimum = TypeTorque = new TypeTorqueT("Minimum", varFactory);
                            // The member has to be added before the Maximum default below is
                            // written.
                            this.Add(TypeTorque);
                            // The same local is reused for the Maximum member.
                            this.maximum = TypeTorque = new TypeTorqueT("Maximum", varFactory);
                            // Both torque members are now in the container.
                            this.Add(TypeTorque);
                            // standard values for instance variables
                            this.maximum.SetValue(@"2147483647.0", null);
                            // Set standard properties. Must be after all vars are created!
                            this.Fixed = true;
                        }
                        /// Copy-construction with source
                        public TorqueT(TorqueT source)
                         : base (source) {
                            // Set all fields for this container
                            SetFields();
                        }
                        /// Copy-construction with optional initialisation and optional exclusion of expressions
                        protected TorqueT(TorqueT source, bool beginInit, bool excludeExpressions)
                         : base (source, beginInit, excludeExpressions) {
                            // Set all fields for this container
                            SetFields();
                        }
                        /// Is called when the var container is initializing
                        protected override void DoInit(CalculatorFactory calcFactory) {
                            // There is no extra work here. The torque bounds are not expressions.
                            base.DoInit(calcFactory);
                        }
                        /// Sets the members according to contained member variables by name
                        /// @remark For containers it is very inefficient to use the string based operators[]. Use this method to set the members array
                        private void SetFields() {
                            // This rebinds the field after a copy. The key must match the name
                            // used in the constructor.
                            this.minimum = (TypeTorqueT)this.Members[@"Minimum"];
                            // This rebinds Maximum after a copy, and the cast throws if the entry
                            // is not of type TypeTorqueT.
                            this.maximum = (TypeTorqueT)this.Members[@"Maximum"];
                        }
                        #region ITorqueT Members
                        /// Accessor for member Torque var 'Minimum'
                        TypeTorqueT ITorqueT.Minimum {
                            get {
                                // This is an explicit interface member, reachable only through
                                // ITorqueT.
                                return this.minimum;
                            }
                        }
                        /// Accessor for member Torque var 'Maximum'
                        TypeTorqueT ITorqueT.Maximum {
                            get {
                                // This returns the current bound variable and does not copy its
                                // value.
                                return this.maximum;
                            }
                        }
                        /// returns this for identifying the contained variables
                        TorqueT ITorqueT.GetVar() {
                            // This returns the concrete container for callers that hold only
                            // ITorqueT.
                            return this;
                        }
                        #endregion // ITorqueT Members
                    }
                    /// Interface for class TorqueT
                    /// makes it possible to identify variables by their API-class
                    public partial interface ITorqueT {
                        /// Accessor for member Torque var 'Minimum'
                        TypeTorqueT Minimum {
                            // This is a read-only accessor.
                            get;
                        }
                        /// Accessor for member Torque var 'Maximum'
                        TypeTorqueT Maximum {
                            // This is a read-only accessor.
                            get;
                        }
                        /// returns this for identifying the contained variables
                        TorqueT GetVar();
                    }
    #endregion // TorqueT

    #region Velocity
                    /// class representing variable Data.Runtime.Limits.Velocity
                    public partial class VelocityT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IVelocityT {
                        /// Sets the members according to contained member variables by name
                        /// @remark For containers it is very inefficient to use the string based operators[]. Use this method to set the members array
                        private void SetFields() {
                            // VelocityT stores six nested ranges. Every key here must match the
                            // name given to the child when it was added. The cast throws if a
                            // child of another type is stored under that name.
                            this.technical = (TechnicalT)this.Members[@"Technical"];
                            // User is rebound here. Its bounds are expressions relative to this
                            // container, so its name is part of those paths.
                            this.user = (UserT)this.Members[@"User"];
                            // UserNegative is rebound here. Its expressions reach User by name.
                            this.userNegative = (UserNegativeT)this.Members[@"UserNegative"];
                            // Trace is rebound here. Its expressions also reach User by name.
                            this.trace = (TraceT)this.Members[@"Trace"];
                            // RecordMessage is rebound here. It holds only fixed defaults.
                            this.recordMessage = (RecordMessageT)this.Members[@"RecordMessage"];
                            // JogMode is rebound here. It refers to Technical by name.
                            this.jogMode = (JogModeT)this.Members[@"JogMode"];
                        }
                        #region IVelocityT Members
                        /// Accessor for member Velocity var 'Technical'
                        ITechnicalT IVelocityT.Technical {
                            get {
                                // This is an explicit interface member, reachable only through
                                // IVelocityT.
                                return this.technical;
                            }
                        }
                        /// Accessor for member Velocity var 'User'
                        IUserT IVelocityT.User {
                            get {
                                // This returns the User range, whose bounds feed UserNegative and
                                // Trace.
                                return this.user;
                            }
                        }
                        /// Accessor for member Velocity var 'UserNegative'
                        IUserNegativeT IVelocityT.UserNegative {
                            get {
                                // This returns the UserNegative range.
                                return this.userNegative;
                            }
                        }
                        /// Accessor for member Velocity var 'Trace'
                        ITraceT IVelocityT.Trace {
                            get {
                                // This returns the Trace range.
                                return this.trace;
                            }
                        }
                        /// Accessor for member Velocity var 'RecordMessage'
                        IRecordMessageT IVelocityT.RecordMessage {
                            get {
                                // This returns the RecordMessage range.
                                return this.recordMessage;
                            }
                        }
                        /// Accessor for member Velocity var 'JogMode'
                        IJogModeT IVelocityT.JogMode {
                            get {
                                // This returns the JogMode range.
                                return this.jogMode;
                            }
                        }
                        /// returns this for identifying the contained variables
                        VelocityT IVelocityT.GetVar() {
                            // This returns the concrete VelocityT for callers that hold only the
                            // interface.
                            return this;
                        }
                        #endregion // IVelocityT Members

    #region Technical
                        /// class representing variable Data.Runtime.Limits.Velocity.Technical
                        public partial class TechnicalT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITechnicalT {
                            /// TechnicalT member 'Minimum'
                            private TypeVelocityT minimum;
                            /// TechnicalT member 'Maximum'
                            private TypeVelocityT maximum;
                            /// Constructor taking attributes for base properties and new instance variables
                            public TechnicalT(string name, VariantFactory varFactory)
                             : base (name) {
                                // Default properties
                                this.DefaultSaveData = true;
                                // Instance variables for members
                                TypeVelocityT TypeVelocity;
                                // Minimum is created and added before Maximum, and the names given
                                // here are the keys used by SetFields.
                                this.minimum = TypeVelocity = new TypeVelocityT("Minimum", varFactory);
                                // The member has to be in the container before the defaults below
                                // are written.
                                this.Add(TypeVelocity);
                                // The same local is reused for the Maximum member.
                                this.maximum = TypeVelocity = new TypeVelocityT("Maximum", varFactory);
                                // Both technical members exist before any value is set.
                                this.Add(TypeVelocity);
                                // standard values for instance variables
                                this.maximum.SetValue(@"2147483647.0", null);
                                // The technical minimum is -2147483647.0, the negation of the
                                // maximum, and not Int32.MinValue (-2147483648). This keeps the
                                // default range symmetric around zero.
                                this.minimum.SetValue(@"-2147483647.0", null);
                                // Set standard properties. Must be after all vars are created!
                                this.Fixed = true;
                            }
                            /// Copy-construction with source
                            public TechnicalT(TechnicalT source)
                             : base (source) {
                                // Set all fields for this container
                                SetFields();
                            }
                            /// Copy-construction with optional initialisation and optional exclusion of expressions
                            protected TechnicalT(TechnicalT source, bool beginInit, bool excludeExpressions)
                             : base (source, beginInit, excludeExpressions) {
                                // Set all fields for this container
                                SetFields();
                            }
                            /// Is called when the var container is initializing
                            protected override void DoInit(CalculatorFactory calcFactory) {
                                // There is no extra work here. The technical bounds are fixed
                                // defaults that User and JogMode read.
                                base.DoInit(calcFactory);
                            }
                            /// Sets the members according to contained member variables by name
                            /// @remark For containers it is very inefficient to use the string based operators[]. Use this method to set the members array
                            private void SetFields() {
                                // This rebinds the field after a copy. The key must match the name
                                // used in the constructor.
                                this.minimum = (TypeVelocityT)this.Members[@"Minimum"];
                                // The cast throws if the entry is not of type TypeVelocityT.
                                this.maximum = (TypeVelocityT)this.Members[@"Maximum"];
                            }
                            #region ITechnicalT Members
                            /// Accessor for member Technical var 'Minimum'
                            TypeVelocityT ITechnicalT.Minimum {
                                get {
                                    // This is an explicit interface member, reachable only through
                                    // ITechnicalT.
                                    return this.minimum;
                                }
                            }
                            /// Accessor for member Technical var 'Maximum'
                            TypeVelocityT ITechnicalT.Maximum {
                                get {
                                    // This returns the variable that User.Maximum-independent
                                    // paths such as JogMode.Minimum read.
                                    return this.maximum;
                                }
                            }
                            /// returns this for identifying the contained variables
                            TechnicalT ITechnicalT.GetVar() {
                                // This returns the concrete container.
                                return this;
                            }
                            #endregion // ITechnicalT Members
                        }
                        /// Interface for class TechnicalT
                        /// makes it possible to identify variables by their API-class
                        public partial interface ITechnicalT {
                            /// Accessor for member Technical var 'Minimum'
                            TypeVelocityT Minimum {
                                // This is a read-only accessor.
                                get;
                            }
                            /// Accessor for member Technical var 'Maximum'
                            TypeVelocityT Maximum {
                                // This is a read-only accessor.
                                get;
                            }
                            /// returns this for identifying the contained variables
                            TechnicalT GetVar();
                        }
    #endregion // TechnicalT

    #region User
                        /// class representing variable Data.Runtime.Limits.Velocity.User
                        public partial class UserT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IUserT {
                            /// UserT member 'Minimum'
                            private TypeVelocityT minimum;
                            /// UserT member 'Maximum'
                            private TypeVelocityT maximum;
                            /// Constructor taking attributes for base properties and new instance variables
                            public UserT(string name, VariantFactory varFactory)
                             : base (name) {
                                // Default properties
                                this.DefaultSaveData = true;
                                // Instance variables for members
                                TypeVelocityT TypeVelocity;
                                // No default value is written. Both bounds get their values from
                                // expressions in DoInit.
                                this.minimum = TypeVelocity = new TypeVelocityT("Minimum", varFactory);
                                // This member is the source of the relative path used by
                                // UserNegative and Trace.
                                this.Add(TypeVelocity);
                                // The same local is reused for Maximum.
                                this.maximum = TypeVelocity = new TypeVelocityT("Maximum", varFactory);
                                // Maximum is now in the container, which the expressions in DoInit
                                // then bind to.
                                this.Add(TypeVelocity);
                                // Set standard properties. Must be after all vars are created!
                                this.Fixed = true;
                            }
                            /// Copy-construction with source
                            public UserT(UserT source)
                             : base (source) {
                                // Set all fields for this container
                                SetFields();
                            }
                            /// Copy-construction with optional initialisation and optional exclusion of expressions
                            protected UserT(UserT source, bool beginInit, bool excludeExpressions)
                             : base (source, beginInit, excludeExpressions) {
                                // Set all fields for this container
                                SetFields();
                            }
                            /// Is called when the var container is initializing
                            protected override void DoInit(CalculatorFactory calcFactory) {
                                // Expressions are attached only after the base container has run
                                // its own initialisation. The string constructor stores no
                                // expressions, so without this step both User bounds stay unset.
                                base.DoInit(calcFactory);
                                // Set expressions
                                this.minimum.AddExpression(@"{parent.parent.Technical.Minimum}", calcFactory);
                                // The upper user bound is taken from an absolute path into the
                                // axis settings, not a relative one. It therefore changes whenever
                                // that common velocity restriction changes. For example, a
                                // restriction of 3000 makes User.Maximum 3000.
                                this.maximum.AddExpression(@"{CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity}", calcFactory);
                            }
                            /// Sets the members according to contained member variables by name
                            /// @remark For containers it is very inefficient to use the string based operators[]. Use this method to set the members array
                            private void SetFields() {
                                // This rebinds the field after a copy by name.
                                this.minimum = (TypeVelocityT)this.Members[@"Minimum"];
                                // This rebinds Maximum by name. Other ranges reach this same name
                                // through their expression strings.
                                this.maximum = (TypeVelocityT)this.Members[@"Maximum"];
                            }
                            #region IUserT Members
                            /// Accessor for member User var 'Minimum'
                            TypeVelocityT IUserT.Minimum {
                                get {
                                    // This is an explicit interface member, reachable only through
                                    // IUserT.
                                    return this.minimum;
                                }
                            }
                            /// Accessor for member User var 'Maximum'
                            TypeVelocityT IUserT.Maximum {
                                get {
                                    // This returns the variable whose value drives the
                                    // UserNegative and Trace bounds.
                                    return this.maximum;
                                }
                            }
                            /// returns this for identifying the contained variables
                            UserT IUserT.GetVar() {
                                // This returns the concrete container.
                                return this;
                            }
                            #endregion // IUserT Members
                        }
                        /// Interface for class UserT
                        /// makes it possible to identify variables by their API-class
                        public partial interface IUserT {
                            /// Accessor for member User var 'Minimum'
                            TypeVelocityT Minimum {
                                // This is a read-only accessor.
                                get;
                            }
                            /// Accessor for member User var 'Maximum'
                            TypeVelocityT Maximum {
                                // This is a read-only accessor.
                                get;
                            }
                            /// returns this for identifying the contained variables
                            UserT GetVar();
                        }
    #endregion // UserT

    #region UserNegative
                        /// class representing variable Data.Runtime.Limits.Velocity.UserNegative
                        public partial class UserNegativeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IUserNegativeT {
                            /// UserNegativeT member 'Minimum'
                            private TypeVelocityT minimum;
                            /// UserNegativeT member 'Maximum'
                            private TypeVelocityT maximum;
                            /// Constructor taking attributes for base properties and new instance variables
                            public UserNegativeT(string name, VariantFactory varFactory)
                             : base (name) {
                                // Default properties
                                this.DefaultSaveData = true;
                                // Instance variables for members
                                TypeVelocityT TypeVelocity;
                                // No default value is written. Both bounds come from User.Maximum
                                // in DoInit.
                                this.minimum = TypeVelocity = new TypeVelocityT("Minimum", varFactory);
                                // The member has to be added before DoInit attaches its
                                // expression.
                                this.Add(TypeVelocity);
                                // The same local is reused for Maximum.
                                this.maximum = TypeVelocity = new TypeVelocityT("Maximum", varFactory);
                                // Both members exist before Fixed is set.
                                this.Add(TypeVelocity);
                                // Set standard properties. Must be after all vars are created!
                                this.Fixed = true;
                            }
                            /// Copy-construction with source
                            public UserNegativeT(UserNegativeT source)
                             : base (source) {
                                // Set all fields for this container
                                SetFields();
                            }
                            /// Copy-construction with optional initialisation and optional exclusion of expressions
                            protected UserNegativeT(UserNegativeT source, bool beginInit, bool excludeExpressions)
                             : base (source, beginInit, excludeExpressions) {
                                // Set all fields for this container
                                SetFields();
                            }
                            /// Is called when the var container is initializing
                            protected override void DoInit(CalculatorFactory calcFactory) {
                                base.DoInit(calcFactory);
                                // Set expressions
                                this.minimum.AddExpression(@"-{parent.parent.User.Maximum}", calcFactory);
                                // This bound is the same User.Maximum without negation. With
                                // User.Maximum = 3000 it reads 3000.
                                this.maximum.AddExpression(@"{parent.parent.User.Maximum}", calcFactory);
                            }
                            /// Sets the members according to contained member variables by name
                            /// @remark For containers it is very inefficient to use the string based operators[]. Use this method to set the members array
                            private void SetFields() {
                                // This rebinds the field after a copy by name.
                                this.minimum = (TypeVelocityT)this.Members[@"Minimum"];
                                // The cast throws if the entry is not of type TypeVelocityT.
                                this.maximum = (TypeVelocityT)this.Members[@"Maximum"];
                            }
                            #region IUserNegativeT Members
                            /// Accessor for member UserNegative var 'Minimum'
                            TypeVelocityT IUserNegativeT.Minimum {
                                get {
                                    // This is an explicit interface member, reachable only through
                                    // IUserNegativeT.
                                    return this.minimum;
                                }
                            }
                            /// Accessor for member UserNegative var 'Maximum'
                            TypeVelocityT IUserNegativeT.Maximum {
                                get {
                                    // This returns the variable bound to User.Maximum.
                                    return this.maximum;
                                }
                            }
                            /// returns this for identifying the contained variables
                            UserNegativeT IUserNegativeT.GetVar() {
                                // This returns the concrete container.
                                return this;
                            }
                            #endregion // IUserNegativeT Members
                        }
                        /// Interface for class UserNegativeT
                        /// makes it possible to identify variables by their API-class
                        public partial interface IUserNegativeT {
                            /// Accessor for member UserNegative var 'Minimum'
                            TypeVelocityT Minimum {
                                // This is a read-only accessor.
                                get;
                            }
                            /// Accessor for member UserNegative var 'Maximum'
                            TypeVelocityT Maximum {
                                // This is a read-only accessor.
                                get;
                            }
                            /// returns this for identifying the contained variables
                            UserNegativeT GetVar();
                        }
    #endregion // UserNegativeT

    #region Trace
                        /// class representing variable Data.Runtime.Limits.Velocity.Trace
                        public partial class TraceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITraceT {
                            /// TraceT member 'Minimum'
                            private TypeVelocityT minimum;
                            /// TraceT member 'Maximum'
                            private TypeVelocityT maximum;
                            /// Constructor taking attributes for base properties and new instance variables
                            public TraceT(string name, VariantFactory varFactory)
                             : base (name) {
                                // Default properties
                                this.DefaultSaveData = true;
                                // Instance variables for members
                                TypeVelocityT TypeVelocity;
                                // No default value is written. Both trace bounds come from
                                // expressions.
                                this.minimum = TypeVelocity = new TypeVelocityT("Minimum", varFactory);
                                // The member has to be added before its expression is attached.
                                this.Add(TypeVelocity);
                                // The same local is reused for Maximum.
                                this.maximum = TypeVelocity = new TypeVelocityT("Maximum", varFactory);
                                // Both trace members exist before Fixed is set.
                                this.Add(TypeVelocity);
                                // Set standard properties. Must be after all vars are created!
                                this.Fixed = true;
                            }
                            /// Copy-construction with source
                            public TraceT(TraceT source)
                             : base (source) {
                                // Set all fields for this container
                                SetFields();
                            }
                            /// Copy-construction with optional initialisation and optional exclusion of expressions
                            protected TraceT(TraceT source, bool beginInit, bool excludeExpressions)
                             : base (source, beginInit, excludeExpressions) {
                                // Set all fields for this container
                                SetFields();
                            }
                            /// Is called when the var container is initializing
                            protected override void DoInit(CalculatorFactory calcFactory) {
                                base.DoInit(calcFactory);
                                // Set expressions
                                this.minimum.AddExpression(@"-{parent.parent.User.Maximum}", calcFactory);
                                // This bound takes the user maximum unchanged, so with
                                // User.Maximum = 3000 the trace range is -3000 to 3000.
                                this.maximum.AddExpression(@"{parent.parent.User.Maximum}", calcFactory);
                            }
                            /// Sets the members according to contained member variables by name
                            /// @remark For containers it is very inefficient to use the string based operators[]. Use this method to set the members array
                            private void SetFields() {
                                // This rebinds the field after a copy by name.
                                this.minimum = (TypeVelocityT)this.Members[@"Minimum"];
                                // The cast throws if the entry is not of type TypeVelocityT.
                                this.maximum = (TypeVelocityT)this.Members[@"Maximum"];
                            }
                            #region ITraceT Members
                            /// Accessor for member Trace var 'Minimum'
                            TypeVelocityT ITraceT.Minimum {
                                get {
                                    // This is an explicit interface member, reachable only through
                                    // ITraceT.
                                    return this.minimum;
                                }
                            }
                            /// Accessor for member Trace var 'Maximum'
                            TypeVelocityT ITraceT.Maximum {
                                get {
                                    // This returns the variable bound to User.Maximum.
                                    return this.maximum;
                                }
                            }
                            /// returns this for identifying the contained variables
                            TraceT ITraceT.GetVar() {
                                // This returns the concrete container.
                                return this;
                            }
                            #endregion // ITraceT Members
                        }
                        /// Interface for class TraceT
                        /// makes it possible to identify variables by their API-class
                        public partial interface ITraceT {
                            /// Accessor for member Trace var 'Minimum'
                            TypeVelocityT Minimum {
                                // This is a read-only accessor.
                                get;
                            }
                            /// Accessor for member Trace var 'Maximum'
                            TypeVelocityT Maximum {
                                // This is a read-only accessor.
                                get;
                            }
                            /// returns this for identifying the contained variables
                            TraceT GetVar();
                        }
    #endregion // TraceT

    #region RecordMessage
                        /// class representing variable Data.Runtime.Limits.Velocity.RecordMessage
                        public partial class RecordMessageT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IRecordMessageT {
                            /// RecordMessageT member 'Minimum'
                            private TypeVelocityT minimum;
                            /// RecordMessageT member 'Maximum'
                            private TypeVelocityT maximum;
                            /// Constructor taking attributes for base properties and new instance variables
                            public RecordMessageT(string name, VariantFactory varFactory)
                             : base (name) {
                                // Default properties
                                this.DefaultSaveData = true;
                                // Instance variables for members
                                TypeVelocityT TypeVelocity;
                                // The members are created first, and the fixed defaults are
                                // written only after both have been added.
                                this.minimum = TypeVelocity = new TypeVelocityT("Minimum", varFactory);
                                // The member has to be in the container before the SetValue calls
                                // below.
                                this.Add(TypeVelocity);
                                // The same local is reused for Maximum.
                                this.maximum = TypeVelocity = new TypeVelocityT("Maximum", varFactory);
                                // Both members exist before any value is set.
                                this.Add(TypeVelocity);
                                // standard values for instance variables
                                this.minimum.SetValue(@"-2147483647.0", null);
                                // The record-message range has fixed defaults of ±2147483647.0 and
                                // no expressions. It does not follow the user limit the way Trace
                                // and UserNegative do.
                                this.maximum.SetValue(@"2147483647.0", null);
                                // Set standard properties. Must be after all vars are created!
                                this.Fixed = true;
                            }
                            /// Copy-construction with source
                            public RecordMessageT(RecordMessageT source)
                             : base (source) {
                                // Set all fields for this container
                                SetFields();
                            }
                            /// Copy-construction with optional initialisation and optional exclusion of expressions
                            protected RecordMessageT(RecordMessageT source, bool beginInit, bool excludeExpressions)
                             : base (source, beginInit, excludeExpressions) {
                                // Set all fields for this container
                                SetFields();
                            }
                            /// Is called when the var container is initializing
                            protected override void DoInit(CalculatorFactory calcFactory) {
                                // There is no extra work here. The record-message bounds are not
                                // expressions.
                                base.DoInit(calcFactory);
                            }
                            /// Sets the members according to contained member variables by name
                            /// @remark For containers it is very inefficient to use the string based operators[]. Use this method to set the members array
                            private void SetFields() {
                                // This rebinds the field after a copy by name.
                                this.minimum = (TypeVelocityT)this.Members[@"Minimum"];
                                // The cast throws if the entry is not of type TypeVelocityT.
                                this.maximum = (TypeVelocityT)this.Members[@"Maximum"];
                            }
                            #region IRecordMessageT Members
                            /// Accessor for member RecordMessage var 'Minimum'
                            TypeVelocityT IRecordMessageT.Minimum {
                                get {
                                    // This is an explicit interface member, reachable only through
                                    // IRecordMessageT.
                                    return this.minimum;
                                }
                            }
                            /// Accessor for member RecordMessage var 'Maximum'
                            TypeVelocityT IRecordMessageT.Maximum {
                                get {
                                    // This returns the current bound variable.
                                    return this.maximum;
                                }
                            }
                            /// returns this for identifying the contained variables
                            RecordMessageT IRecordMessageT.GetVar() {
                                // This returns the concrete container.
                                return this;
                            }
                            #endregion // IRecordMessageT Members
                        }
                        /// Interface for class RecordMessageT
                        /// makes it possible to identify variables by their API-class
                        public partial interface IRecordMessageT {
                            /// Accessor for member RecordMessage var 'Minimum'
                            TypeVelocityT Minimum {
                                // This is a read-only accessor.
                                get;
                            }
                            /// Accessor for member RecordMessage var 'Maximum'
                            TypeVelocityT Maximum {
                                // This is a read-only accessor.
                                get;
                            }
                            /// returns this for identifying the contained variables
                            RecordMessageT GetVar();
                        }
    #endregion // RecordMessageT

    #region JogMode
                        /// class representing variable Data.Runtime.Limits.Velocity.JogMode
                        public partial class JogModeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IJogModeT {
                            /// JogModeT member 'Minimum'
                            private TypeVelocityT minimum;
                            /// JogModeT member 'Maximum'
                            private TypeVelocityT maximum;
                            /// Constructor taking attributes for base properties and new instance variables
                            public JogModeT(string name, VariantFactory varFactory)
                             : base (name) {
                                // Default properties
                                this.DefaultSaveData = true;
                                // Instance variables for members
                                TypeVelocityT TypeVelocity;
                                // No default value is written. The jog bounds come from
                                // expressions in DoInit.
                                this.minimum = TypeVelocity = new TypeVelocityT("Minimum", varFactory);
                                // The member has to be added before its expression is attached.
                                this.Add(TypeVelocity);
                                // The same local is reused for Maximum.
                                this.maximum = TypeVelocity = new TypeVelocityT("Maximum", varFactory);
                                // Both jog members exist before Fixed is set.
                                this.Add(TypeVelocity);
                                // Set standard properties. Must be after all vars are created!
                                this.Fixed = true;
                            }
                            /// Copy-construction with source
                            public JogModeT(JogModeT source)
                             : base (source) {
                                // Set all fields for this container
                                SetFields();
                            }
                            /// Copy-construction with optional initialisation and optional exclusion of expressions
                            protected JogModeT(JogModeT source, bool beginInit, bool excludeExpressions)
                             : base (source, beginInit, excludeExpressions) {
                                // Set all fields for this container
                                SetFields();
                            }
                            /// Is called when the var container is initializing
                            protected override void DoInit(CalculatorFactory calcFactory) {
                                // Base initialisation runs before the jog expressions are
                                // attached.
                                base.DoInit(calcFactory);
                                // Set expressions
                                this.minimum.AddExpression(@"{parent.parent.Technical.Minimum}", calcFactory);
                                // The jog upper bound comes from the jog parameter set, not from
                                // the user limit. It can therefore differ from User.Maximum. For
                                // example, MaximumVelocity = 500 gives JogMode.Maximum = 500 even
                                // when User.Maximum is 3000.
                                this.maximum.AddExpression(@"{CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity}", calcFactory);
                            }
                            /// Sets the members according to contained member variables by name
                            /// @remark For containers it is very inefficient to use the string based operators[]. Use this method to set the members array
                            private void SetFields() {
                                // This rebinds the field after a copy by name.
                                this.minimum = (TypeVelocityT)this.Members[@"Minimum"];
                                // The cast throws if the entry is not of type TypeVelocityT.
                                this.maximum = (TypeVelocityT)this.Members[@"Maximum"];
                            }
                            #region IJogModeT Members
                            /// Accessor for member JogMode var 'Minimum'
                            TypeVelocityT IJogModeT.Minimum {
                                get {
                                    // This is an explicit interface member, reachable only through
                                    // IJogModeT.
                                    return this.minimum;
                                }
                            }
                            /// Accessor for member JogMode var 'Maximum'
                            TypeVelocityT IJogModeT.Maximum {
                                get {
                                    // This returns the variable bound to the jog parameter
                                    // maximum.
                                    return this.maximum;
                                }
                            }
                            /// returns this for identifying the contained variables
                            JogModeT IJogModeT.GetVar() {
                                // This returns the concrete container.
                                return this;
                            }
                            #endregion // IJogModeT Members
                        }
                        /// Interface for class JogModeT
                        /// makes it possible to identify variables by their API-class
                        public partial interface IJogModeT {
                            /// Accessor for member JogMode var 'Minimum'
                            TypeVelocityT Minimum {
                                // This is a read-only accessor.
                                get;
                            }
                            /// Accessor for member JogMode var 'Maximum'
                            TypeVelocityT Maximum {
                                // This is a read-only accessor.
                                get;
                            }
                            /// returns this for identifying the contained variables
                            JogModeT GetVar();
                        }
    #endregion // JogModeT
                    }
                    /// Interface for class VelocityT
                    /// makes it possible to identify variables by their API-class
                    public partial interface IVelocityT {
                        /// Accessor for member Velocity var 'Technical'
                        VelocityT.ITechnicalT Technical {
                            // This is a nested interface type, so callers name it as
                            // VelocityT.ITechnicalT.
                            get;
                        }
                        /// Accessor for member Velocity var 'User'
                        VelocityT.IUserT User {
                            // This exposes the User range through its nested interface type.
                            get;
                        }
                        /// Accessor for member Velocity var 'UserNegative'
                        VelocityT.IUserNegativeT UserNegative {
                            // This exposes the UserNegative range through its nested interface
                            // type.
                            get;
                        }
                        /// Accessor for member Velocity var 'Trace'
                        VelocityT.ITraceT Trace {
                            // This exposes the Trace range through its nested interface type.
                            get;
                        }
                        /// Accessor for member Velocity var 'RecordMessage'
                        VelocityT.IRecordMessageT RecordMessage {
                            // This exposes the RecordMessage range through its nested interface
                            // type.
                            get;
                        }
                        /// Accessor for member Velocity var 'JogMode'
                        VelocityT.IJogModeT JogMode {
                            // This exposes the JogMode range through its nested interface type.
                            get;
                        }
                        /// returns this for identifying the contained variables
                        VelocityT GetVar();
                    }
    #endregion // VelocityT

    #region RecordNumber
                    /// class representing variable Data.Runtime.Limits.RecordNumber
                    public partial class RecordNumberT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IRecordNumberT {
                        /// RecordNumberT member 'Minimum'
                        private TypeRecordNumberT minimum;
                        /// RecordNumberT member 'Maximum'
                        private TypeRecordNumberT maximum;
                        /// Constructor taking attributes for base properties and new instance variables
                        public RecordNumberT(string name, VariantFactory varFactory)
                         : base (name) {
                            // Default properties
                            this.DefaultSaveData = true;
                            // Instance variables for members
                            TypeRecordNumberT TypeRecordNumber;
                            // Minimum is created and added first. The name given here is the key
                            // used by SetFields.
                            this.minimum = TypeRecordNumber = new TypeRecordNumberT("Minimum", varFactory);
                            // The member has to be in the container before Fixed is set.
                            this.Add(TypeRecordNumber);
                            // The same local is reused for Maximum.
                            this.maximum = TypeRecordNumber = new TypeRecordNumberT("Maximum", varFactory);
                            // Both record-number members exist.
                            this.Add(TypeRecordNumber);
                            // Set standard properties. Must be after all vars are created!
                            this.Fixed = true;
                        }
                        /// Copy-construction with source
                        public RecordNumberT(RecordNumberT source)
                         : base (source) {
                            // Set all fields for this container
                            SetFields();
                        }
                        /// Copy-construction with optional initialisation and optional exclusion of expressions
                        protected RecordNumberT(RecordNumberT source, bool beginInit, bool excludeExpressions)
                         : base (source, beginInit, excludeExpressions) {
                            // Set all fields for this container
                            SetFields();
                        }
                        /// Is called when the var container is initializing
                        protected override void DoInit(CalculatorFactory calcFactory) {
                            // The record maximum is bound to the record table count after base
                            // initialisation. A table with 64 entries makes Maximum read 64. The
                            // string constructor assigns no Minimum value.
                            base.DoInit(calcFactory);
                            // Set expressions
                            this.maximum.AddExpression(@"{CmmoBase.Data.Controller.RecordTable.Count}", calcFactory);
                        }
                        /// Sets the members according to contained member variables by name
                        /// @remark For containers it is very inefficient to use the string based operators[]. Use this method to set the members array
                        private void SetFields() {
                            // This rebinds the field after a copy by name.
                            this.minimum = (TypeRecordNumberT)this.Members[@"Minimum"];
                            // The cast throws if the entry is not of type TypeRecordNumberT.
                            this.maximum = (TypeRecordNumberT)this.Members[@"Maximum"];
                        }
                        #region IRecordNumberT Members
                        /// Accessor for member RecordNumber var 'Minimum'
                        TypeRecordNumberT IRecordNumberT.Minimum {
                            get {
                                // This is an explicit interface member, reachable only through
                                // IRecordNumberT.
                                return this.minimum;
                            }
                        }
                        /// Accessor for member RecordNumber var 'Maximum'
                        TypeRecordNumberT IRecordNumberT.Maximum {
                            get {
                                // This returns the variable bound to the record table count.
                                return this.maximum;
                            }
                        }
                        /// returns this for identifying the contained variables
                        RecordNumberT IRecordNumberT.GetVar() {
                            // This returns the concrete container.
                            return this;
                        }
                        #endregion // IRecordNumberT Members
                    }
                    /// Interface for class RecordNumberT
                    /// makes it possible to identify variables by their API-class
                    public partial interface IRecordNumberT {
                        /// Accessor for member RecordNumber var 'Minimum'
                        TypeRecordNumberT Minimum {
                            // This is a read-only accessor.
                            get;
                        }
                        /// Accessor for member RecordNumber var 'Maximum'
                        TypeRecordNumberT Maximum {
                            // This is a read-only accessor.
                            get;
                        }
                        /// returns this for identifying the contained variables
                        RecordNumberT GetVar();
                    }
    #endregion // RecordNumberT
                }
                /// Interface for class LimitsT
                /// makes it possible to identify variables by their API-class
                public partial interface ILimitsT {
                }
    #endregion // LimitsT
            }
            /// Interface for class RuntimeT
            /// makes it possible to identify variables by their API-class
            public partial interface IRuntimeT {
            }
    #endregion // RuntimeT
        }
        /// Interface for class CmmoBaseT
        /// makes it possible to identify variables by their API-class
        public partial interface ICmmoBaseT {
        }
    #endregion // CmmoBaseT
    }
    #endregion // CMMOSTVarsT
}
