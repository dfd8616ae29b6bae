/*
 * Builds the nested variable trees that the CMXH variant keeps for decimal-place definitions,
 * motion records and direct-mode records. The nested types share one pattern. A name-based
 * constructor creates typed members, registers them with Add under fixed string names and then
 * sets Fixed. Copy constructors let the base copy the member collection and then call SetFields,
 * which finds the copies by those same names and casts them back into the typed fields. DoInit
 * runs with a CalculatorFactory and attaches the expressions and validators that link members,
 * such as a record's Visible flag to its Type. Typed access goes through explicit interface
 * properties, and GetVar hands back the concrete instance behind an interface.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    #region class CMXHVarsT

    /// <summary>
    /// Contains all variables that are needed by the PlugIn with type specific members.
    /// </summary>
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        #region class DecimalPlacesDefinitionT

        /// <summary>
        /// Stores the number of decimal places and its default for one kind of value.
        /// </summary>
        public class DecimalPlacesDefinitionT : GenBaseComplexVar, IDecimalPlacesDefinitionT
        {
            #region non-static member field
            /// <summary>
            /// Typed shortcuts to the two members registered in the constructor. After a copy they
            /// are rebound by SetFields, because the base copy fills Members but not these fields.
            /// </summary>
            IntVar decimalPlaces;
            IntVar _default;
            #endregion non-static member field

            #region constructor

            /// <summary>
            /// Creates the variable with its members.
            /// </summary>
            public DecimalPlacesDefinitionT(string name, VariantFactory varFactory)
                : base(name)
            {
                // The container and, below, both IntVar children get DefaultSaveData set
                // explicitly. RecordT, by contrast, sets it only on some of its children.
                DefaultSaveData = true;

                // The strings "DecimalPlaces" and "Default" are the Members keys that SetFields
                // reads back. A rename must be made in both places, or the lookup after a copy
                // will no longer match.
                decimalPlaces = new IntVar("DecimalPlaces");
                Add(decimalPlaces);
                _default = new IntVar("Default");
                Add(_default);

                decimalPlaces.DefaultSaveData = true;
                _default.DefaultSaveData = true;

                Fixed = true;
            }

            /// <summary>
            /// Copy Constructor, needed to create a correct deep copy.
            /// </summary>
            public DecimalPlacesDefinitionT(DecimalPlacesDefinitionT source)
                : base(source)
            {
                // base(source) copies the members, and SetFields then points the typed fields at
                // those copies. Without this call the fields of the new instance would keep their
                // default null value.
                SetFields();
            }

            /// <summary>
            /// Copy Constructor, needed to suppress "beginInit" and "excludeExpressions" when we want to create a deep copy.
            /// </summary>
            protected DecimalPlacesDefinitionT(DecimalPlacesDefinitionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                // This does the same rebinding as the public copy constructor. The two flags are
                // only passed through to the base.
                SetFields();
            }
            #endregion constructor

            /// <summary>
            /// No expressions or validators are added for this type beyond the base initialization.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                return;
            }

            /// <summary>
            /// Looks up each member by the name used in the constructor and casts it. If a member
            /// of another type sits under that name, the cast throws InvalidCastException.
            /// </summary>
            private void SetFields()
            {
                decimalPlaces = (IntVar)Members["DecimalPlaces"];
                _default = (IntVar)Members["Default"];
            }
            #region non-static members


            /// <summary>
            /// These are explicit interface implementations, so the members can be reached only
            /// through an IDecimalPlacesDefinitionT reference, not through the class type.
            /// </summary>
            IntVar IDecimalPlacesDefinitionT.DecimalPlaces
            {
                get { return decimalPlaces; }
            }


            IntVar IDecimalPlacesDefinitionT.Default
            {
                get { return _default; }
            }

            #endregion non-static members

            #region IDecimalPlacesDefinitionT Members

            /// <summary>
            /// Returns this same instance, so a holder of the interface can reach the concrete
            /// class, for example to pass it to the public copy constructor.
            /// </summary>
            DecimalPlacesDefinitionT IDecimalPlacesDefinitionT.GetVar()
            {
                return this;
            }

            #endregion
        }
        #endregion class DecimalPlacesDefinitionT

        #region class DecimalPlacesDefinitionsT

        /// <summary>
        /// Stores the decimal places definitions for position, velocity and acceleration.
        /// </summary>
        public class DecimalPlacesDefinitionsT : GenBaseComplexVar, IDecimalPlacesDefinitionsT
        {
            #region non-static member field
            /// <summary>
            /// Each field is a full DecimalPlacesDefinitionT, so position, velocity and
            /// acceleration each keep their own DecimalPlaces and Default pair.
            /// </summary>
            DecimalPlacesDefinitionT position;
            DecimalPlacesDefinitionT velocity;
            DecimalPlacesDefinitionT acceleration;
            #endregion non-static member field

            #region constructor

            /// <summary>
            /// Creates the variable with its members.
            /// </summary>
            public DecimalPlacesDefinitionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                // The child names Position, Velocity and Acceleration become the Members keys that
                // SetFields casts back to DecimalPlacesDefinitionT. All three children receive the
                // same varFactory.
                position = new DecimalPlacesDefinitionT("Position", varFactory);
                Add(position);
                velocity = new DecimalPlacesDefinitionT("Velocity", varFactory);
                Add(velocity);
                acceleration = new DecimalPlacesDefinitionT("Acceleration", varFactory);
                Add(acceleration);

                Fixed = true;
            }

            /// <summary>
            /// Copy Constructor, needed to create a correct deep copy.
            /// </summary>
            public DecimalPlacesDefinitionsT(DecimalPlacesDefinitionsT source)
                : base(source)
            {
                // Rebinds the three typed fields to the copied children. Otherwise they would stay
                // null in the copy.
                SetFields();
            }

            /// <summary>
            /// Copy Constructor, needed to suppress "beginInit" and "excludeExpressions" when we want to create a deep copy.
            /// </summary>
            protected DecimalPlacesDefinitionsT(DecimalPlacesDefinitionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            #endregion constructor

            /// <summary>
            /// Reads back the three children under the constructor's names. Any name change must be
            /// made in both places.
            /// </summary>
            private void SetFields()
            {
                position = (DecimalPlacesDefinitionT)Members["Position"];
                velocity = (DecimalPlacesDefinitionT)Members["Velocity"];
                acceleration = (DecimalPlacesDefinitionT)Members["Acceleration"];
            }
            #region non-static members


            /// <summary>
            /// Callers get the child only as IDecimalPlacesDefinitionT. They reach its
            /// DecimalPlaces and Default through that interface, or the concrete child through its
            /// GetVar.
            /// </summary>
            IDecimalPlacesDefinitionT IDecimalPlacesDefinitionsT.Position
            {
                get { return position; }
            }


            IDecimalPlacesDefinitionT IDecimalPlacesDefinitionsT.Velocity
            {
                get { return velocity; }
            }


            IDecimalPlacesDefinitionT IDecimalPlacesDefinitionsT.Acceleration
            {
                get { return acceleration; }
            }


            /// <summary>
            /// Returns the complex variable instance.
            /// </summary>
            DecimalPlacesDefinitionsT IDecimalPlacesDefinitionsT.GetVar()
            {
                return this;
            }

            #endregion non-static members
        }
        #endregion class DecimalPlacesDefinitionsT

        #region RecordT

        /// <summary>
        /// Defines a record.
        /// </summary>
        public class RecordT : GenBaseComplexVar, IRecordT
        {
            #region non-static member field
            /// <summary>
            /// The type member drives the Visible flag through the expression added in DoInit. The
            /// other members hold the record's X and Y targets, its dynamics limits and a free-text
            /// comment.
            /// </summary>
            RecordTypesT type;
            TypePositionXRecordLimitedT targetX;
            TypePositionYRecordLimitedT targetY;
            TypeVelocityRecordLimitedT velocity;
            TypeAccelerationRecordLimitedT acceleration;
            TypeJerkRecordLimitedT jerk;
            StringVar comment;
            BoolVar visible;
            #endregion non-static member field

            #region constructor
            /// <summary>
            /// Creates the variable with its members.
            /// </summary>
            public RecordT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Only the container, comment and visible get DefaultSaveData in this constructor.
                // The six typed members are not given the flag here.
                DefaultSaveData = true;
                // Add(field = new ...) assigns the field and registers it in one expression, since
                // an assignment evaluates to the assigned object.
                Add(type = new RecordTypesT("Type", varFactory));
                Add(targetX = new TypePositionXRecordLimitedT("TargetX", varFactory));
                Add(targetY = new TypePositionYRecordLimitedT("TargetY", varFactory));
                Add(velocity = new TypeVelocityRecordLimitedT("Velocity", varFactory));
                Add(acceleration = new TypeAccelerationRecordLimitedT("Acceleration", varFactory));
                Add(jerk = new TypeJerkRecordLimitedT("Jerk", varFactory));
                Add(comment = new StringVar("Comment"));
                Add(visible = new BoolVar("Visible"));

                comment.DefaultSaveData = true;
                visible.DefaultSaveData = true;
                // Visible gets SaveModes.None while also having DefaultSaveData set. Its value is
                // defined by the {Type} > 0 expression that DoInit attaches.
                visible.SaveMode = SaveModes.None;

                Fixed = true;
            }

            /// <summary>
            /// Copy Constructor, needed to create a correct deep copy.
            /// </summary>
            public RecordT(RecordT source)
                : base(source)
            {
                // Rebinds all eight typed fields to the members copied by the base. DoInit's
                // validators and expression are not added here.
                SetFields();
            }

            /// <summary>
            /// Copy Constructor, needed to suppress "beginInit" and "excludeExpressions" when we want to create a deep copy.
            /// </summary>
            protected RecordT(RecordT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            #endregion constructor

            /// <summary>
            /// The validators and the Visible expression are attached here rather than in the
            /// constructor, because they need the CalculatorFactory passed to DoInit. base.DoInit
            /// runs first.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // These SimpleVars need special validation arrangements for this specific variant (this is CMXHVarsT) of the class DrivesVarsT.
                comment.AddValidator(new Validator(@"StrLen({this})<=16", "ErrorProvider_ValidRecordComment", "CmmoBase.Runtime.Configuration.Present & ({parent.Visible})", true, calcFactory));
                // Together with the validator above, the comment must pass StrLen({this})<=16, so
                // 16 characters pass and 17 fail. It must also not be flagged by
                // ContainsInvalidCharacters. Both validators share the expression
                // CmmoBase.Runtime.Configuration.Present & ({parent.Visible}), which links them to
                // that configuration flag and to this record's Visible member, reached from the
                // comment through {parent}.
                comment.AddValidator(new Validator(@"!ContainsInvalidCharacters({this})", "ErrorProvider_InvalidCharactersRecordComment", "CmmoBase.Runtime.Configuration.Present & ({parent.Visible})", true, calcFactory));
                // Visible follows the record Type. Type 0 gives false and Type 1 or higher gives
                // true, so any Type at or below zero leaves the record not visible.
                visible.AddExpression("{Type} > 0", calcFactory);
            }

            /// <summary>
            /// Makes eight lookups, one for each member added in the constructor, with matching
            /// names and casts. Adding a member to the constructor needs a matching line here.
            /// </summary>
            private void SetFields()
            {
                type = (RecordTypesT)Members["Type"];
                targetX = (TypePositionXRecordLimitedT)Members["TargetX"];
                targetY = (TypePositionYRecordLimitedT)Members["TargetY"];
                velocity = (TypeVelocityRecordLimitedT)Members["Velocity"];
                acceleration = (TypeAccelerationRecordLimitedT)Members["Acceleration"];
                jerk = (TypeJerkRecordLimitedT)Members["Jerk"];
                comment = (StringVar)Members["Comment"];
                visible = (BoolVar)Members["Visible"];
            }

            #region non-static members


            /// <summary>
            /// Unlike DecimalPlacesDefinitionsT and DirectModeRecordT, RecordT returns its members
            /// as concrete types rather than interfaces.
            /// </summary>
            RecordTypesT IRecordT.Type
            {
                get { return type; }
            }


            TypePositionXRecordLimitedT IRecordT.TargetX
            {
                get { return targetX; }
            }


            TypePositionYRecordLimitedT IRecordT.TargetY
            {
                get { return targetY; }
            }


            TypeVelocityRecordLimitedT IRecordT.Velocity
            {
                get { return velocity; }
            }


            TypeAccelerationRecordLimitedT IRecordT.Acceleration
            {
                get { return acceleration; }
            }


            TypeJerkRecordLimitedT IRecordT.Jerk
            {
                get { return jerk; }
            }


            StringVar IRecordT.Comment
            {
                get { return comment; }
            }

            /// <summary>
            /// Specifies whether this record is visible.
            /// </summary>
            BoolVar IRecordT.Visible
            {
                get { return visible; }
            }

            /// <summary>
            /// Returns this instance, so callers holding IRecordT can reach RecordT itself.
            /// </summary>
            RecordT IRecordT.GetVar()
            {
                return this;
            }
            #endregion non-static members
        }
        #endregion

        #region DirectModeRecordT

        /// <summary>
        /// Defines a record for direct mode.
        /// </summary>
        public partial class DirectModeRecordT : GenBaseComplexVar, IDirectModeRecordT
        {
            #region non-static member field
            /// <summary>
            /// These are the six sub-records of a direct-mode record. PositioningModeT,
            /// VelocityModeT, ForceModeT, GeneralT and LimitsT are nested classes defined further
            /// down in this class.
            /// </summary>
            PositioningModeT positioningMode;
            VelocityModeT velocityMode;
            ForceModeT forceMode;
            GeneralT general;
            SetMessagesT setMessages;
            LimitsT limits;
            #endregion non-static member field

            #region constructor
            /// <summary>
            /// Creates the variable with its members.
            /// </summary>
            public DirectModeRecordT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Each sub-record is built with the shared varFactory and registered under the
                // name that SetFields reads back after a copy.
                DefaultSaveData = true;
                Add(positioningMode = new PositioningModeT("PositioningMode", varFactory));
                Add(velocityMode = new VelocityModeT("VelocityMode", varFactory));
                Add(forceMode = new ForceModeT("ForceMode", varFactory));
                Add(general = new GeneralT("General", varFactory));
                Add(setMessages = new SetMessagesT("SetMessages", varFactory));
                Add(limits = new LimitsT("Limits", varFactory));

                Fixed = true;
            }

            /// <summary>
            /// Copy Constructor, needed to create a correct deep copy.
            /// </summary>
            public DirectModeRecordT(DirectModeRecordT source)
                : base(source)
            {
                // Rebinds the six sub-record fields to the copies made by the base. Without it,
                // the interface properties below would return null.
                SetFields();
            }

            /// <summary>
            /// Copy Constructor, needed to suppress "beginInit" and "excludeExpressions" when we want to create a deep copy.
            /// </summary>
            protected DirectModeRecordT(DirectModeRecordT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            #endregion constructor

            /// <summary>
            /// Each cast expects the same concrete type that the constructor created under that
            /// name. A mismatch throws InvalidCastException.
            /// </summary>
            private void SetFields()
            {
                positioningMode = (PositioningModeT)Members["PositioningMode"];
                velocityMode = (VelocityModeT)Members["VelocityMode"];
                forceMode = (ForceModeT)Members["ForceMode"];
                general = (GeneralT)Members["General"];
                setMessages = (SetMessagesT)Members["SetMessages"];
                limits = (LimitsT)Members["Limits"];
            }

            #region non-static members


            /// <summary>
            /// Sub-records are exposed as interfaces. Use GetVar on each one to reach its concrete
            /// nested class.
            /// </summary>
            IPositioningModeT IDirectModeRecordT.PositioningMode
            {
                get { return positioningMode; }
            }


            IVelocityModeT IDirectModeRecordT.VelocityMode
            {
                get { return velocityMode; }
            }


            IForceModeT IDirectModeRecordT.ForceMode
            {
                get { return forceMode; }
            }


            IGeneralT IDirectModeRecordT.General
            {
                get { return general; }
            }


            ISetMessagesT IDirectModeRecordT.SetMessages
            {
                get { return setMessages; }
            }


            ILimitsT IDirectModeRecordT.Limits
            {
                get { return limits; }
            }

            DirectModeRecordT IDirectModeRecordT.GetVar()
            {
                return this;
            }

            #endregion non-static members


            #region class GeneralT

            /// <summary>
            /// Defines the general settings of a direct mode record.
            /// </summary>
            public class GeneralT : GenBaseComplexVar, IGeneralT
            {
                #region non-static member field
                /// <summary>
                /// These are five settings that apply to the direct-mode record as a whole, next to
                /// the mode-specific sub-records.
                /// </summary>
                TypeJerkLimitedT jerk;
                TypeForceTechnicalLimitedT maximumForce;
                TypeTorqueFeedForwardLimitedT torqueFeedForward;
                TypeTimeLimitedT startDelay;
                RecordStartConditionsT startCondition;
                #endregion non-static member field

                #region constructor
                /// <summary>
                /// Creates the variable with its members.
                /// </summary>
                public GeneralT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Members are keyed by the same names that SetFields casts back. GeneralT
                    // attaches no expressions of its own here.
                    DefaultSaveData = true;
                    Add(jerk = new TypeJerkLimitedT("Jerk", varFactory));
                    Add(maximumForce = new TypeForceTechnicalLimitedT("MaximumForce", varFactory));
                    Add(torqueFeedForward = new TypeTorqueFeedForwardLimitedT("TorqueFeedForward", varFactory));
                    Add(startDelay = new TypeTimeLimitedT("StartDelay", varFactory));
                    Add(startCondition = new RecordStartConditionsT("StartCondition", varFactory));

                    Fixed = true;
                }

                /// <summary>
                /// Copy Constructor, needed to create a correct deep copy.
                /// </summary>
                public GeneralT(GeneralT source)
                    : base(source)
                {
                    // Rebinds the five typed fields after the base has copied the members.
                    SetFields();
                }

                /// <summary>
                /// Copy Constructor, needed to suppress "beginInit" and "excludeExpressions" when we want to create a deep copy.
                /// </summary>
                protected GeneralT(GeneralT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion constructor

                /// <summary>
                /// The casts must match the types created in the constructor. StartCondition, for
                /// example, must be a RecordStartConditionsT.
                /// </summary>
                private void SetFields()
                {
                    jerk = (TypeJerkLimitedT)Members["Jerk"];
                    maximumForce = (TypeForceTechnicalLimitedT)Members["MaximumForce"];
                    torqueFeedForward = (TypeTorqueFeedForwardLimitedT)Members["TorqueFeedForward"];
                    startDelay = (TypeTimeLimitedT)Members["StartDelay"];
                    startCondition = (RecordStartConditionsT)Members["StartCondition"];
                }

                #region non-static members


                /// <summary>
                /// Explicit implementations: these members are reachable only through IGeneralT.
                /// </summary>
                TypeJerkLimitedT IGeneralT.Jerk
                {
                    get { return jerk; }
                }


                TypeForceTechnicalLimitedT IGeneralT.MaximumForce
                {
                    get { return maximumForce; }
                }


                TypeTorqueFeedForwardLimitedT IGeneralT.TorqueFeedForward
                {
                    get { return torqueFeedForward; }
                }


                TypeTimeLimitedT IGeneralT.StartDelay
                {
                    get { return startDelay; }
                }


                RecordStartConditionsT IGeneralT.StartCondition
                {
                    get { return startCondition; }
                }

                /// <summary>
                /// Returns this instance for callers that hold IGeneralT.
                /// </summary>
                GeneralT IGeneralT.GetVar()
                {
                    return this;
                }

                #endregion non-static members

            }
            #endregion class GeneralT

            #region class ForceModeT

            /// <summary>
            /// Defines the force mode settings of a direct mode record.
            /// </summary>
            public class ForceModeT : GenBaseComplexVar, IForceModeT
            {
                #region non-static member field
                /// <summary>
                /// ForceModeT and VelocityModeT each hold their own TypePositionMessagesLimitedT
                /// under the key MaximumDistance. The two are separate members, not one shared
                /// instance.
                /// </summary>
                TypePositionMessagesLimitedT maximumDistance;
                #endregion non-static member field

                #region constructor
                /// <summary>
                /// Creates the variable with its members.
                /// </summary>
                public ForceModeT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    // This is the only member of ForceModeT, so its Members collection holds a
                    // single entry keyed MaximumDistance.
                    Add(maximumDistance = new TypePositionMessagesLimitedT("MaximumDistance", varFactory));

                    Fixed = true;
                }

                /// <summary>
                /// Copy Constructor, needed to create a correct deep copy.
                /// </summary>
                public ForceModeT(ForceModeT source)
                    : base(source)
                {
                    // Rebinds maximumDistance to the copied member.
                    SetFields();
                }

                /// <summary>
                /// Copy Constructor, needed to suppress "beginInit" and "excludeExpressions" when we want to create a deep copy.
                /// </summary>
                protected ForceModeT(ForceModeT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion constructor

                private void SetFields()
                {
                    // The lookup key must stay identical to the name passed to Add in the
                    // constructor.
                    maximumDistance = (TypePositionMessagesLimitedT)Members["MaximumDistance"];
                }

                #region non-static members

                TypePositionMessagesLimitedT IForceModeT.MaximumDistance
                {
                    get { return maximumDistance; }
                }

                /// <summary>
                /// Returns this instance for callers that hold IForceModeT.
                /// </summary>
                ForceModeT IForceModeT.GetVar()
                {
                    return this;
                }

                #endregion non-static members
            }
            #endregion class ForceModeT

            #region class PositioningModeT

            /// <summary>
            /// Defines the positioning mode settings of a direct mode record.
            /// </summary>
            public class PositioningModeT : GenBaseComplexVar, IPositioningModeT
            {
                #region non-static member field
                /// <summary>
                /// Velocity, end velocity, acceleration and deceleration for a positioning move.
                /// Deceleration is tied to Acceleration by the expression in DoInit.
                /// </summary>
                TypeVelocityUserLimitedT velocity;
                TypeEndVelocityDirectModeLimitedT endVelocity;
                TypeAccelerationDirectModeLimitedT acceleration;
                TypeDecelerationDirectModeLimitedT deceleration;
                #endregion non-static member field

                #region constructor
                /// <summary>
                /// Creates the variable with its members.
                /// </summary>
                public PositioningModeT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Acceleration and Deceleration are separate members here, and DoInit links
                    // them afterwards.
                    DefaultSaveData = true;
                    Add(velocity = new TypeVelocityUserLimitedT("Velocity", varFactory));
                    Add(endVelocity = new TypeEndVelocityDirectModeLimitedT("EndVelocity", varFactory));
                    Add(acceleration = new TypeAccelerationDirectModeLimitedT("Acceleration", varFactory));
                    Add(deceleration = new TypeDecelerationDirectModeLimitedT("Deceleration", varFactory));

                    Fixed = true;
                }

                /// <summary>
                /// Copy Constructor, needed to create a correct deep copy.
                /// </summary>
                public PositioningModeT(PositioningModeT source)
                    : base(source)
                {
                    // Rebinds the four typed fields. The deceleration expression is not added
                    // here.
                    SetFields();
                }

                /// <summary>
                /// Copy Constructor, needed to suppress "beginInit" and "excludeExpressions" when we want to create a deep copy.
                /// </summary>
                protected PositioningModeT(PositioningModeT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion constructor

                /// <summary>
                /// Adds the deceleration expression once the calculator factory is available.
                /// base.DoInit runs first.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    // Chooses between Deceleration's own value and Acceleration. With ToInt
                    // turning the AsymmetricRampGenerator flag into 1 or 0, a set flag gives this
                    // * 1 + Acceleration * 0, which is Deceleration's own value, and a cleared
                    // flag gives Acceleration. For example, Acceleration 800 and Deceleration 500
                    // yield 500 with the flag set and 800 with it cleared.
                    deceleration.AddExpression("this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {Acceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})", calcFactory);
                }

                /// <summary>
                /// The expression in DoInit refers to {Acceleration} by name, so that member name
                /// must stay in step with the key used here and in the constructor.
                /// </summary>
                private void SetFields()
                {
                    velocity = (TypeVelocityUserLimitedT)Members["Velocity"];
                    endVelocity = (TypeEndVelocityDirectModeLimitedT)Members["EndVelocity"];
                    acceleration = (TypeAccelerationDirectModeLimitedT)Members["Acceleration"];
                    deceleration = (TypeDecelerationDirectModeLimitedT)Members["Deceleration"];
                }

                #region non-static members


                TypeVelocityUserLimitedT IPositioningModeT.Velocity
                {
                    get { return velocity; }
                }


                TypeEndVelocityDirectModeLimitedT IPositioningModeT.EndVelocity
                {
                    get { return endVelocity; }
                }


                TypeAccelerationDirectModeLimitedT IPositioningModeT.Acceleration
                {
                    get { return acceleration; }
                }

                /// <summary>
                /// Returns the member whose value the AsymmetricRampGenerator expression controls.
                /// </summary>
                TypeDecelerationDirectModeLimitedT IPositioningModeT.Deceleration
                {
                    get { return deceleration; }
                }

                /// <summary>
                /// Returns this instance for callers that hold IPositioningModeT.
                /// </summary>
                PositioningModeT IPositioningModeT.GetVar()
                {
                    return this;
                }

                #endregion non-static members
            }
            #endregion class PositioningModeT

            #region class VelocityModeT

            /// <summary>
            /// Defines the velocity mode settings of a direct mode record.
            /// </summary>
            public class VelocityModeT : GenBaseComplexVar, IVelocityModeT
            {
                #region non-static member field
                /// <summary>
                /// BasisAcceleration uses the same direct-mode acceleration type as
                /// PositioningModeT.Acceleration, but it is a separate member with no expression
                /// linking the two.
                /// </summary>
                TypeAccelerationDirectModeLimitedT basisAcceleration;
                TypePositionMessagesLimitedT maximumDistance;
                #endregion non-static member field

                #region constructor

                /// <summary>
                /// Creates the variable with its members.
                /// </summary>
                public VelocityModeT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    // Two members, keyed BasisAcceleration and MaximumDistance, which SetFields
                    // reads back.
                    Add(basisAcceleration = new TypeAccelerationDirectModeLimitedT("BasisAcceleration", varFactory));
                    Add(maximumDistance = new TypePositionMessagesLimitedT("MaximumDistance", varFactory));

                    Fixed = true;
                }

                /// <summary>
                /// Copy Constructor, needed to create a correct deep copy.
                /// </summary>
                public VelocityModeT(VelocityModeT source)
                    : base(source)
                {
                    // Rebinds both typed fields after the base has copied the members.
                    SetFields();
                }

                /// <summary>
                /// Copy Constructor, needed to suppress "beginInit" and "excludeExpressions" when we want to create a deep copy.
                /// </summary>
                protected VelocityModeT(VelocityModeT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion constructor

                private void SetFields()
                {
                    // The casts must match the constructor's types. Swapping the two names would
                    // make a cast throw InvalidCastException.
                    basisAcceleration = (TypeAccelerationDirectModeLimitedT)Members["BasisAcceleration"];
                    maximumDistance = (TypePositionMessagesLimitedT)Members["MaximumDistance"];
                }

                #region non-static members

                TypeAccelerationDirectModeLimitedT IVelocityModeT.BasisAcceleration
                {
                    get { return basisAcceleration; }
                }

                TypePositionMessagesLimitedT IVelocityModeT.MaximumDistance
                {
                    get { return maximumDistance; }
                }

                /// <summary>
                /// Returns this instance for callers that hold IVelocityModeT.
                /// </summary>
                VelocityModeT IVelocityModeT.GetVar()
                {
                    return this;
                }

                #endregion non-static members
            }
            #endregion class VelocityModeT

            #region class LimitsT

            /// <summary>
            /// Defines a set of record limits for direct mode.
            /// </summary>
            public partial class LimitsT : GenBaseComplexVar, ILimitsT
            {
                #region non-static member field
                /// <summary>
                /// Nested limit groups: EndVelocityT holds minimum and maximum fields of
                /// TypeVelocityT, and AccelerationT the same with TypeAccelerationT.
                /// </summary>
                EndVelocityT endVelocity;
                AccelerationT acceleration;
                #endregion non-static member field

                #region constructor
                /// <summary>
                /// Creates the variable with its members.
                /// </summary>
                public LimitsT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // DefaultSaveData is set on the container together with the SaveMode below,
                    // before any child is added.
                    DefaultSaveData = true;

                    // Must use specific SaveMode.
                    SaveMode = SaveModes.None;

                    // Both children are added after SaveMode is set on LimitsT itself. Their own
                    // save settings come from their constructors.
                    Add(endVelocity = new EndVelocityT("EndVelocity", varFactory));
                    Add(acceleration = new AccelerationT("Acceleration", varFactory));

                    Fixed = true;
                }

                /// <summary>
                /// Copy Constructor, needed to create a correct deep copy.
                /// </summary>
                public LimitsT(LimitsT source)
                    : base(source)
                {
                    // Rebinds endVelocity and acceleration to the copied children.
                    SetFields();
                }

                /// <summary>
                /// Copy Constructor, needed to suppress "beginInit" and "excludeExpressions" when we want to create a deep copy.
                /// </summary>
                protected LimitsT(LimitsT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion constructor

                private void SetFields()
                {
                    // Casts to the nested EndVelocityT and AccelerationT types that the
                    // constructor created under these names.
                    endVelocity = (EndVelocityT)Members["EndVelocity"];
                    acceleration = (AccelerationT)Members["Acceleration"];
                }

                /// <summary>
                /// End velocity limit.
                /// </summary>
                public partial class EndVelocityT : GenBaseComplexVar, IEndVelocityT
                {
                    #region non-static member field
                    /// <summary>
                    /// Lower and upper end-velocity bounds, both of type TypeVelocityT.
                    /// </summary>
                    TypeVelocityT minimum;
                    TypeVelocityT maximum;
                    #endregion non-static member field
                }

                /// <summary>
                /// acceleration limit.
                /// </summary>
                public class AccelerationT : GenBaseComplexVar, IAccelerationT
                {
                    #region non-static member field
                    /// <summary>
                    /// Lower and upper acceleration bounds. The constructor seeds them with a
                    /// symmetric range.
                    /// </summary>
                    TypeAccelerationT minimum;
                    TypeAccelerationT maximum;
                    #endregion non-static member field

                    #region constructor
                    /// <summary>
                    /// Creates the variable with its members.
                    /// </summary>
                    public AccelerationT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // The two bounds are separate TypeAccelerationT members, keyed Minimum and
                        // Maximum.
                        Add(minimum = new TypeAccelerationT("Minimum", varFactory));
                        Add(maximum = new TypeAccelerationT("Maximum", varFactory));

                        // The start values are given as strings and set in the constructor, before
                        // DoInit. Maximum and minimum differ only in sign, so the initial range is
                        // centred on zero. The second argument is passed as null for both calls.
                        maximum.SetValue("2147483647.0", null);
                        minimum.SetValue("-2147483647.0", null);

                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy Constructor, needed to create a correct deep copy.
                    /// </summary>
                    public AccelerationT(AccelerationT source)
                        : base(source)
                    {
                        // Rebinds minimum and maximum after the base has copied the members. The
                        // seeded values come from the source, not from the constructor above.
                        SetFields();
                    }

                    /// <summary>
                    /// Copy Constructor, needed to suppress "beginInit" and "excludeExpressions" when we want to create a deep copy.
                    /// </summary>
                    protected AccelerationT(AccelerationT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    #endregion constructor

                    /// <summary>
                    /// No expressions or validators are added beyond the base initialization.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    private void SetFields()
                    {
                        // The lookup names must match the constructor's Add calls exactly.
                        minimum = (TypeAccelerationT)Members["Minimum"];
                        maximum = (TypeAccelerationT)Members["Maximum"];
                    }


                    /// <summary>
                    /// Explicit implementations, reachable only through IAccelerationT.
                    /// </summary>
                    TypeAccelerationT IAccelerationT.Minimum
                    {
                        get { return minimum; }
                    }


                    TypeAccelerationT IAccelerationT.Maximum
                    {
                        get { return maximum; }
                    }

                    /// <summary>
                    /// Returns this instance for callers that hold IAccelerationT.
                    /// </summary>
                    AccelerationT IAccelerationT.GetVar()
                    {
                        return this;
                    }
                }

                #region non-static members

                /// <summary>
                /// Returned as IEndVelocityT, so its bounds are read through that interface.
                /// </summary>
                IEndVelocityT ILimitsT.EndVelocity
                {
                    get { return endVelocity; }
                }


                IAccelerationT ILimitsT.Acceleration
                {
                    get { return acceleration; }
                }

                /// <summary>
                /// Returns this instance for callers that hold ILimitsT.
                /// </summary>
                LimitsT ILimitsT.GetVar()
                {
                    return this;
                }

                #endregion non-static members
            }
            #endregion class LimitsT
        }

        #endregion
    }
    #endregion
}
