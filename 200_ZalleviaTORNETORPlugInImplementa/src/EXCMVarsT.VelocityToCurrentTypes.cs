using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.Expressions;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    /// <summary>
    /// This class is used for the variable factory, which is the central component
    /// for the creation of all variables within the plug-in.
    /// </summary>
    public partial class EXCMVarsT
    {
        #region Motion type variables

        #region TypeVelocityT
        /// <summary>
        /// The limited velocity types are defined by deriving TypeVelocityT 
        /// to be able to be recognizable in the frame by boxing and unboxing.
        /// Additionally the saveData flag is set by default 
        /// because the data will be needed during operation of the software.
        /// </summary>
        public class TypeVelocityTechnicalLimitedT : TypeVelocityT
        {
            public TypeVelocityTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityTechnicalLimitedT(TypeVelocityTechnicalLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityTechnicalLimitedT(TypeVelocityTechnicalLimitedT source, bool beginInit,
                                                  bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Technical.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeVelocityUserLimitedT : TypeVelocityT
        {
            public TypeVelocityUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityUserLimitedT(TypeVelocityUserLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityUserLimitedT(TypeVelocityUserLimitedT source, bool beginInit,
                                           bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeVelocityHomingLimitedT : TypeVelocityT
        {
            public TypeVelocityHomingLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityHomingLimitedT(TypeVelocityHomingLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityHomingLimitedT(TypeVelocityHomingLimitedT source, bool beginInit,
                                             bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.Homing.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Homing.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeVelocityTraceLimitedT : TypeVelocityT
        {
            public TypeVelocityTraceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityTraceLimitedT(TypeVelocityTraceLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityTraceLimitedT(TypeVelocityTraceLimitedT source, bool beginInit,
                                            bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeVelocityClosedLoopLimitedT : TypeVelocityT
        {
            public TypeVelocityClosedLoopLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityClosedLoopLimitedT(TypeVelocityClosedLoopLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityClosedLoopLimitedT(TypeVelocityClosedLoopLimitedT source, bool beginInit,
                                            bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        public class TypeVelocityRecordLimitedT : TypeVelocityT
        {
            public TypeVelocityRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityRecordLimitedT(TypeVelocityRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityRecordLimitedT(TypeVelocityRecordLimitedT source, bool beginInit,
                                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.Visible}", true, calcFactory));
            }
        }

        public class TypeVelocityRecordMessageLimitedT : TypeVelocityT
        {
            public TypeVelocityRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityRecordMessageLimitedT(TypeVelocityRecordMessageLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityRecordMessageLimitedT(TypeVelocityRecordMessageLimitedT source, bool beginInit,
                                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.parent.Visible}", true, calcFactory));
            }
        }

        public class TypeVelocityUserNegativeLimitedT : TypeVelocityT
        {
            public TypeVelocityUserNegativeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityUserNegativeLimitedT(TypeVelocityUserNegativeLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityUserNegativeLimitedT(TypeVelocityUserNegativeLimitedT source, bool beginInit,
                                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeEndVelocityRecordLimitedT : TypeVelocityT
        {
            public TypeEndVelocityRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeEndVelocityRecordLimitedT(TypeEndVelocityRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeEndVelocityRecordLimitedT(TypeEndVelocityRecordLimitedT source, bool beginInit,
                                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {parent.parent.Limits.EndVelocity.Minimum} & {this} <= {parent.parent.Limits.EndVelocity.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible} & (({parent.parent.Type} == 0x10)|({parent.parent.Type} == 0x11) | ({parent.parent.Type} == 0x12 ))", true, calcFactory));
            }
        }

        public class TypeEndVelocityDirectModeLimitedT : TypeVelocityT
        {
            public TypeEndVelocityDirectModeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeEndVelocityDirectModeLimitedT(TypeEndVelocityDirectModeLimitedT source)
                : base(source)
            {
            }

            protected TypeEndVelocityDirectModeLimitedT(TypeEndVelocityDirectModeLimitedT source, bool beginInit,
                                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {parent.parent.Limits.EndVelocity.Minimum} & {this} <= {parent.parent.Limits.EndVelocity.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeVelocityManualMoveLimitedT : TypeVelocityT
        {
            public TypeVelocityManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityManualMoveLimitedT(TypeVelocityManualMoveLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityManualMoveLimitedT(TypeVelocityManualMoveLimitedT source, bool beginInit,
                                            bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypeAccelerationT

        /// <summary>
        /// The acceleration type has to be defined by deriving the general DoubleVar 
        /// to be able to be recognizable in the frame by boxing and unboxing.
        /// Additionally the saveData flag is set by default 
        /// because the data will be needed during operation of the software.
        /// </summary>
        public class TypeAccelerationT : DoubleVar
        {
            public TypeAccelerationT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationT(TypeAccelerationT source)
                : base(source)
            {
            }

            protected TypeAccelerationT(TypeAccelerationT source, bool beginInit,
                                    bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeAccelerationTechnicalLimitedT : TypeAccelerationT
        {
            public TypeAccelerationTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationTechnicalLimitedT(TypeAccelerationTechnicalLimitedT source)
                : base(source)
            {
            }

            protected TypeAccelerationTechnicalLimitedT(TypeAccelerationTechnicalLimitedT source, bool beginInit,
                                                      bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeAccelerationUserLimitedT : TypeAccelerationT
        {
            public TypeAccelerationUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationUserLimitedT(TypeAccelerationUserLimitedT source)
                : base(source)
            {
            }

            protected TypeAccelerationUserLimitedT(TypeAccelerationUserLimitedT source, bool beginInit,
                                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.User.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeAccelerationUserNegativeLimitedT : TypeAccelerationT
        {
            public TypeAccelerationUserNegativeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationUserNegativeLimitedT(TypeAccelerationUserNegativeLimitedT source)
                : base(source)
            {
            }

            protected TypeAccelerationUserNegativeLimitedT(TypeAccelerationUserNegativeLimitedT source, bool beginInit,
                                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.UserNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.UserNegative.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeAccelerationRecordLimitedT : TypeAccelerationT
        {
            public TypeAccelerationRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationRecordLimitedT(TypeAccelerationRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeAccelerationRecordLimitedT(TypeAccelerationRecordLimitedT source, bool beginInit,
                                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.User.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.Visible}", true, calcFactory));
            }
        }

        public class TypeDecelerationRecordLimitedT : TypeAccelerationT
        {
            public TypeDecelerationRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeDecelerationRecordLimitedT(TypeDecelerationRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeDecelerationRecordLimitedT(TypeDecelerationRecordLimitedT source, bool beginInit,
                                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.User.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.Visible} & {CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}", true, calcFactory));
            }
        }

        public class TypeAccelerationDirectModeLimitedT : TypeAccelerationT
        {
            public TypeAccelerationDirectModeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationDirectModeLimitedT(TypeAccelerationDirectModeLimitedT source)
                : base(source)
            {
            }

            protected TypeAccelerationDirectModeLimitedT(TypeAccelerationDirectModeLimitedT source, bool beginInit,
                                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.User.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeDecelerationDirectModeLimitedT : TypeAccelerationT
        {
            public TypeDecelerationDirectModeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeDecelerationDirectModeLimitedT(TypeDecelerationDirectModeLimitedT source)
                : base(source)
            {
            }

            protected TypeDecelerationDirectModeLimitedT(TypeDecelerationDirectModeLimitedT source, bool beginInit,
                                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {parent.Limits.Acceleration.Minimum} & {this} <= {parent.Limits.Acceleration.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}", true, calcFactory));
            }
        }

        #endregion

        #region TypeForceT

        /// <summary>
        /// The force type has to be defined by deriving the general DoubleVar 
        /// to be able to be recognizable in the frame by boxing and unboxing.
        /// Additionally the saveData flag is set by default 
        /// because the data will be needed during operation of the software.
        /// </summary>
        public class TypeForceT : DoubleVar
        {
            public TypeForceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeForceT(TypeForceT source)
                : base(source)
            {
            }

            protected TypeForceT(TypeForceT source, bool beginInit,
                             bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeForceTechnicalLimitedT : TypeForceT
        {
            public TypeForceTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceTechnicalLimitedT(TypeForceTechnicalLimitedT source)
                : base(source)
            {
            }

            protected TypeForceTechnicalLimitedT(TypeForceTechnicalLimitedT source, bool beginInit,
                                                  bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        public class TypeForceHomingLimitedT : TypeForceT
        {
            public TypeForceHomingLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceHomingLimitedT(TypeForceHomingLimitedT source)
                : base(source)
            {
            }

            protected TypeForceHomingLimitedT(TypeForceHomingLimitedT source, bool beginInit,
                                              bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Homing.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Homing.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        public class TypeForceRecordLimitedT : TypeForceT
        {
            public TypeForceRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceRecordLimitedT(TypeForceRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeForceRecordLimitedT(TypeForceRecordLimitedT source, bool beginInit,
                                              bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}", true, calcFactory));
            }
        }

        public class TypeForceRecordMessageLimitedT : TypeForceT
        {
            public TypeForceRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceRecordMessageLimitedT(TypeForceRecordMessageLimitedT source)
                : base(source)
            {
            }

            protected TypeForceRecordMessageLimitedT(TypeForceRecordMessageLimitedT source, bool beginInit,
                                              bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.parent.Visible}", true, calcFactory));
            }
        }

        public class TypeHoldForceUserLimitedT : TypeForceT
        {
            public TypeHoldForceUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeHoldForceUserLimitedT(TypeHoldForceUserLimitedT source)
                : base(source)
            {
            }

            protected TypeHoldForceUserLimitedT(TypeHoldForceUserLimitedT source, bool beginInit,
                                            bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// This method is called just after the variable has been created.
            /// It is used to set all the needed initializations. The tasks may be for example:
            /// changing default values, adding validators, event bindings, etc.
            /// </summary>
            /// <param name="calcFactory">
            /// The calc factory which is used to create the expression based validators, triggers, etc.,
            /// and to analyze and create the expressions in the source code.
            /// </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 1", true, calcFactory));
            }
        }
        #endregion

        #region TypeCurrentT

        /// <summary>
        /// The current type has to be defined by deriving the general DoubleVar 
        /// to be able to be recognizable in the frame by boxing and unboxing.
        /// Additionally the saveData flag is set by default 
        /// because the data will be needed during operation of the software.
        /// </summary>
        public class TypeCurrentT : DoubleVar
        {
            public TypeCurrentT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeCurrentT(TypeCurrentT source)
                : base(source)
            {
            }

            protected TypeCurrentT(TypeCurrentT source, bool beginInit,
                               bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public partial class TypeCurrentLimitedT : TypeCurrentT
        {
            public TypeCurrentLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeCurrentLimitedT(TypeCurrentLimitedT source)
                : base(source)
            {
            }

            protected TypeCurrentLimitedT(TypeCurrentLimitedT source, bool beginInit,
                                       bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        #endregion
        #endregion
    }
}
