using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Edits;
using Zallevia.TORNETOR.PlugInBase;
using AE = Zallevia.TORNETOR.PlugInBase.Drives.ApplicationDataExpressions;
using DE = Zallevia.TORNETOR.PlugInBase.Drives.CmmoBaseDataExpressions;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.EditorSDK.Calc;


namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    /// <summary>
    /// Command/Variable Structure
    /// </summary>
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        /// <summary>
        /// Type definition - for limiting position with following error check (fed)
        /// </summary>
        public partial class TypePositionFollowingErrorLimitedT : TypePositionT
        {
            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypePositionFollowingErrorLimitedT(TypePositionFollowingErrorLimitedT source, bool beginInit,
                                       bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation must run before the following error validator is added.
                base.DoInit(calcFactory);
                // The value must lie in the following error min/max range, inclusive on both ends,
                // and is checked only when a configuration is present. base.DoInit runs first so
                // any expressions and validators of the base type are set up before this one is
                // added.
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.FollowingErrorMin +
                                           "} & {this} <= {" + CmmoBaseDataExpressions.FollowingErrorMax + "}", "",
                                            CmmoBaseDataExpressions.ConfigurationPresent, true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting position (record maximum movement distance) with check
        /// </summary>
        public class TypePositionRecordMaximumDistanceLimitedT : TypePositionT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypePositionRecordMaximumDistanceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Values of this type are saved with the project by default.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypePositionRecordMaximumDistanceLimitedT(TypePositionRecordMaximumDistanceLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypePositionRecordMaximumDistanceLimitedT(TypePositionRecordMaximumDistanceLimitedT source,
                                                 bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.MessagePositionMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.MessagePositionMax + "}", "", 
                    CmmoBaseDataExpressions.ConfigurationPresent + " & {parent.parent.Visible}", true, calcFactory));
            }
        }

        // ------------------------------------------------

        /// <summary>
        /// Type definition - for the working stroke of the CMXH
        /// </summary>
        public class TypeWorkingStrokeT : DoubleVar
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeWorkingStrokeT(string name, VariantFactory varFactory)
                : base(name)
            {
                // The working stroke has no validator; it is only saved with the project.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeWorkingStrokeT(TypeWorkingStrokeT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeWorkingStrokeT(TypeWorkingStrokeT source, bool beginInit,
                                       bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Type definition - for the counter of the kinematics counter of axis X
        /// </summary>
        public class TypeKmCountXT : DoubleVar
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeKmCountXT(string name, VariantFactory varFactory)
                : base(name)
            {
                // The counter is derived from the device value by the expression added in DoInit,
                // and is still saved with the project.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeKmCountXT(TypeKmCountXT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeKmCountXT(TypeKmCountXT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // The device raw counter is scaled by 0.0001 after conversion to double, so a raw
                // 12345 reads as 1.2345; the conversion comes first so the product is not computed
                // on the raw integer type.
                AddExpression("ToDouble({" + CmmoBaseDataExpressions.KmCounterXDevice + "}) * 0.0001", calcFactory);
            }
        }

        /// <summary>
        /// Type definition - for the counter of the kinematics counter of axis Y
        /// </summary>
        public class TypeKmCountYT : DoubleVar
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeKmCountYT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeKmCountYT(TypeKmCountYT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeKmCountYT(TypeKmCountYT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Same scaling as axis X: raw device value converted to double, then times 0.0001,
                // so a raw 50000 reads as 5.0.
                AddExpression("ToDouble({" + CmmoBaseDataExpressions.KmCounterYDevice + "}) * 0.0001", calcFactory);
            }
        }

        /// <summary>
        /// Type definition - for the velocity
        /// </summary>
        public class TypeVelocityT : DoubleVar
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeVelocityT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeVelocityT(TypeVelocityT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeVelocityT(TypeVelocityT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Type definition - for limiting technical velocity with check
        /// </summary>
        public class TypeVelocityTechnicalLimitedT : TypeVelocityT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeVelocityTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeVelocityTechnicalLimitedT(TypeVelocityTechnicalLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeVelocityTechnicalLimitedT(TypeVelocityTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.VelocityTechnicalMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.VelocityTechnicalMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent, true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting user velocity with check
        /// </summary>
        public class TypeVelocityUserLimitedT : TypeVelocityT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeVelocityUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeVelocityUserLimitedT(TypeVelocityUserLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeVelocityUserLimitedT(TypeVelocityUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.VelocityUserMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.VelocityUserMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent, true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting homing velocity with check
        /// </summary>
        public class TypeVelocityHomingLimitedT : TypeVelocityT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeVelocityHomingLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeVelocityHomingLimitedT(TypeVelocityHomingLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeVelocityHomingLimitedT(TypeVelocityHomingLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.VelocityHomingMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.VelocityHomingMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent, true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting trace velocity with check
        /// </summary>
        public class TypeVelocityTraceLimitedT : TypeVelocityT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeVelocityTraceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeVelocityTraceLimitedT(TypeVelocityTraceLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeVelocityTraceLimitedT(TypeVelocityTraceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.VelocityUserMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.VelocityUserMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent, true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting velocity of level control with check
        /// </summary>
        public class TypeVelocityClosedLoopLimitedT : TypeVelocityT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeVelocityClosedLoopLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeVelocityClosedLoopLimitedT(TypeVelocityClosedLoopLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeVelocityClosedLoopLimitedT(TypeVelocityClosedLoopLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.VelocityUserMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.VelocityUserMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent +  " & {" + CmmoBaseDataExpressions.OperationMode + "} == " + (int)Cmmo.EnumOperatingMode.Positioning, true, calcFactory));
            }
        }

        


        /// <summary>
        /// Type definition - for limiting velocity (record) with check
        /// </summary>
        public class TypeVelocityRecordLimitedT : TypeVelocityT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeVelocityRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeVelocityRecordLimitedT(TypeVelocityRecordLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeVelocityRecordLimitedT(TypeVelocityRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.VelocityUserMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.VelocityUserMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent + " & {parent.Visible}", true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting velocity (message) with check
        /// for the limit of the negative velocity
        /// </summary>
        public class TypeVelocityRecordMessageLimitedT : TypeVelocityT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeVelocityRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeVelocityRecordMessageLimitedT(TypeVelocityRecordMessageLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeVelocityRecordMessageLimitedT(TypeVelocityRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.VelocityUserNegativeMin +
                   "} & {this} <= {" + CmmoBaseDataExpressions.VelocityUserNegativeMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent + " & {parent.parent.parent.Visible}", true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting velocity (user negative velocity) with check
        /// </summary>
        public class TypeVelocityUserNegativeLimitedT : TypeVelocityT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeVelocityUserNegativeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeVelocityUserNegativeLimitedT(TypeVelocityUserNegativeLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeVelocityUserNegativeLimitedT(TypeVelocityUserNegativeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.VelocityUserNegativeMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.VelocityUserNegativeMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent, true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting end velocity (record) with check
        /// </summary>
        public class TypeEndVelocityRecordLimitedT : TypeVelocityT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeEndVelocityRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeEndVelocityRecordLimitedT(TypeEndVelocityRecordLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeEndVelocityRecordLimitedT(TypeEndVelocityRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {parent.parent.Limits.EndVelocity.Minimum} & {this} <= {parent.parent.Limits.EndVelocity.Maximum}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent + " & {parent.parent.Visible} & (({parent.parent.Type} == 0x10)|({parent.parent.Type} == 0x11) | ({parent.parent.Type} == 0x12 ))", true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting end velocity (direct mode) with check
        /// </summary>
        public class TypeEndVelocityDirectModeLimitedT : TypeVelocityT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeEndVelocityDirectModeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeEndVelocityDirectModeLimitedT(TypeEndVelocityDirectModeLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeEndVelocityDirectModeLimitedT(TypeEndVelocityDirectModeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {parent.parent.Limits.EndVelocity.Minimum} & {this} <= {parent.parent.Limits.EndVelocity.Maximum}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent, true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting manual move velocity with check (record entry)
        /// </summary>
        public class TypeVelocityManualMoveLimitedT : TypeVelocityT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeVelocityManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeVelocityManualMoveLimitedT(TypeVelocityManualMoveLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeVelocityManualMoveLimitedT(TypeVelocityManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.VelocityUserMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.VelocityUserMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent, true, calcFactory));
            }
        }

        // ------------------------------------------------

        /// <summary>
        /// Type definition - for the acceleration
        /// </summary>
        public class TypeAccelerationT : DoubleVar
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeAccelerationT(string name, VariantFactory varFactory)
                : base(name)
            {
                // The plain acceleration type carries no limits; the derived types add validators
                // in DoInit.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeAccelerationT(TypeAccelerationT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeAccelerationT(TypeAccelerationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Type definition - for limiting technical acceleration with check
        /// </summary>
        public class TypeAccelerationTechnicalLimitedT : TypeAccelerationT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeAccelerationTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeAccelerationTechnicalLimitedT(TypeAccelerationTechnicalLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeAccelerationTechnicalLimitedT(TypeAccelerationTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.AccelerationTechnicalMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.AccelerationTechnicalMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent, true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting user acceleration with check
        /// </summary>
        public class TypeAccelerationUserLimitedT : TypeAccelerationT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeAccelerationUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeAccelerationUserLimitedT(TypeAccelerationUserLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeAccelerationUserLimitedT(TypeAccelerationUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.AccelerationUserMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.AccelerationUserMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent, true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting deceleration value (user negative acceleration) with check
        /// </summary>
        public class TypeAccelerationUserNegativeLimitedT : TypeAccelerationT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeAccelerationUserNegativeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeAccelerationUserNegativeLimitedT(TypeAccelerationUserNegativeLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeAccelerationUserNegativeLimitedT(TypeAccelerationUserNegativeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.AccelerationUserNegativeMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.AccelerationUserNegativeMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent, true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting acceleration (record) with check
        /// </summary>
        public class TypeAccelerationRecordLimitedT : TypeAccelerationT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeAccelerationRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeAccelerationRecordLimitedT(TypeAccelerationRecordLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeAccelerationRecordLimitedT(TypeAccelerationRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.AccelerationUserMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.AccelerationUserMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent + " & {parent.Visible}", true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting deceleration value (record) with check
        /// </summary>
        public class TypeDecelerationRecordLimitedT : TypeAccelerationT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeDecelerationRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeDecelerationRecordLimitedT(TypeDecelerationRecordLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeDecelerationRecordLimitedT(TypeDecelerationRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.AccelerationUserMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.AccelerationUserMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent + " & {parent.Visible} & {" + DE.UsedFunctions + ".AsymmetricRampGenerator}", true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting acceleration (direct mode) with check
        /// </summary>
        public class TypeAccelerationDirectModeLimitedT : TypeAccelerationT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeAccelerationDirectModeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeAccelerationDirectModeLimitedT(TypeAccelerationDirectModeLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeAccelerationDirectModeLimitedT(TypeAccelerationDirectModeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.AccelerationUserMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.AccelerationUserMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent, true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting deceleration (direct mode) with check
        /// </summary>
        public class TypeDecelerationDirectModeLimitedT : TypeAccelerationT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeDecelerationDirectModeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeDecelerationDirectModeLimitedT(TypeDecelerationDirectModeLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeDecelerationDirectModeLimitedT(TypeDecelerationDirectModeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {parent.Limits.Acceleration.Minimum} & {this} <= {parent.Limits.Acceleration.Maximum}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent + " & {" + DE.UsedFunctions + ".AsymmetricRampGenerator}", true, calcFactory));
            }
        }
        

        /// <summary>
        /// Type definition - for the force
        /// </summary>
        public class TypeForceT : DoubleVar
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeForceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeForceT(TypeForceT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeForceT(TypeForceT source, bool beginInit,
                                       bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Type definition - for limiting force with check
        /// </summary>
        public class TypeForceTechnicalLimitedT : TypeForceT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeForceTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeForceTechnicalLimitedT(TypeForceTechnicalLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeForceTechnicalLimitedT(TypeForceTechnicalLimitedT source, bool beginInit,
                                       bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// DoInit method
            /// </summary>
            /// <param name="calcFactory"></param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                //limits
                AddValidator(new Validator("{this} >= {" + CmmoBaseDataExpressions.ForceMin +
                    "} & {this} <= {" + CmmoBaseDataExpressions.ForceMax + "}", "",
                    CmmoBaseDataExpressions.ConfigurationPresent + " & {" + DE.OperationMode + "} == " + (int)Cmmo.EnumOperatingMode.Positioning, true, calcFactory));
            }
        }

        /// <summary>
        /// Type definition - for limiting homing force with check
        /// </summary>
        public partial class TypeForceHomingLimitedT : TypeForceT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public TypeForceHomingLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Homing force adds no validator here; it is only saved with the project.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypeForceHomingLimitedT(TypeForceHomingLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">If true, then BeginInit() is called at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">If true, then expressions and validators are not copied.</param>
            protected TypeForceHomingLimitedT(TypeForceHomingLimitedT source, bool beginInit,
                                       bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

        }

    }
}
