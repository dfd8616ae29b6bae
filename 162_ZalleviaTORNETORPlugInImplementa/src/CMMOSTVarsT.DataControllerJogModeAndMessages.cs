/*
 * Defines the configuration tree for the CMMO-ST controller's jog-mode parameters and
 * message-detection windows, as nested composite variables. Each class builds its children in its
 * name-and-factory constructor: it registers each child with Add under a string name, then sets
 * Fixed. The copy constructors let the base class copy the source and then rebind the typed fields
 * by looking up those same names in Members. The motion-complete and velocity-zero groups also
 * attach expressions in DoInit that derive a DoubleVar as twice the absolute value of a sibling
 * window. Each group is reached through an interface whose GetVar returns the concrete object.
 */
using System;
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using System.ComponentModel;
using Zallevia.EditorSDK.UI.Data;
using Zallevia.EditorSDK.UI.Data.Display;
using Zallevia.EditorSDK.UI.Data.TypeEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.TypeDisplayOnly;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.TypeEditors;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Display;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    /// <summary>
    /// Variables of the PlugIn for controller CMMO-ST.
    /// </summary>
    public partial class CMMOSTVarsT: DrivesVarsT, ICMMOSTVarsT
    {   
        /// <summary>
        /// Hardware base data.
        /// </summary>
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {   
            public partial class DataT : GenBaseComplexVar, IDataT
            {   
                #region *** single PPM-areas (structs) ***

                /// <summary>
                /// Controller configuration object.
                /// </summary>
                public partial class ControllerT : GenBaseComplexVar, IControllerT
                {   
                    #region *** nested structs ***
                    /// <summary>
                    /// Jog mode posioning settings.
                    /// </summary>
                    public partial class JogModeT : GenBaseComplexVar, IJogModeT
                    {   
                        #region *** nested structs ***
                        /// <summary>
                        /// Jog mode posioning: Slow jog settings.
                        /// </summary>
                        public partial class CrawlingT : GenBaseComplexVar, ICrawlingT
                        {   
                            #region *** region fields ***

                            /// <summary>
                            /// Explicit interface implementation, so SlowMovingTime can only be
                            /// read through an ICrawlingT reference and not on a CrawlingT
                            /// variable. It returns the field itself, so changes made through it
                            /// act on that same object.
                            /// </summary>
                            TypeTimeLimitedT ICrawlingT.SlowMovingTime
                            {
                                get
                                {
                                    return slowMovingTime;
                                }
                            }

                            #endregion

                            /// <summary>
                            /// Lets code that only holds the ICrawlingT interface get back the
                            /// concrete CrawlingT. It returns the same instance and makes no copy.
                            /// </summary>
                            CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.JogModeT.CrawlingT ICrawlingT.GetVar()
                            {
                                return this;
                            }				
                        }

                        /// <summary>
                        /// Read-only view of the slow-jog group. Both members return variable
                        /// objects that can be modified, so "get only" covers the reference and not
                        /// the values.
                        /// </summary>
                        public interface ICrawlingT
                        {
                            #region *** region fields ***

                            TypeVelocityJogModeLimitedT Velocity { get; }
                            TypeTimeLimitedT SlowMovingTime { get; }
                            #endregion

                            /// <summary>
                            /// Returns the concrete class behind the interface, giving access to
                            /// members the interface does not expose.
                            /// </summary>
                            CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.JogModeT.CrawlingT GetVar();
                        }

                        /// <summary>
                        /// Jog mode posioning: Parameter settings.
                        /// </summary>
                        public class ParametersT: GenBaseComplexVar, IParametersT
                        {   
                            /// <summary>
                            /// Typed handles to the four children registered in the constructor.
                            /// Each field and the Members entry with the same name refer to one
                            /// object, and SetFields keeps them that way after a copy.
                            /// </summary>
                            private TypeVelocityUserLimitedT maximumVelocity;
                            private TypeAccelerationUserLimitedT acceleration;
                            private TypePositionFollowingErrorLimitedT maxFollowingError;
                            private TypeTimeLimitedT messageDelay;

                            /// <summary>
                            /// Builds a new parameter group with fresh children from varFactory.
                            /// The steps run in a fixed order: DefaultSaveData, then the four Add
                            /// calls, then Fixed last, after every child is in place.
                            /// </summary>
                            public ParametersT(String name, VariantFactory varFactory)
                            : base(name)
                            {
                                // Set on the group before any child is added. Classes in this tree
                                // whose children are plain DoubleVars set that flag on each of
                                // them separately after adding them.
                                DefaultSaveData = true;
                                // The assignment inside the Add call stores the new object in the
                                // field and registers it in one expression. The string
                                // "MaximumVelocity" is also the key that SetFields uses, so the
                                // two must stay identical.
                                Add(maximumVelocity = new TypeVelocityUserLimitedT("MaximumVelocity", varFactory));
                                Add(acceleration = new TypeAccelerationUserLimitedT("Acceleration", varFactory));
                                Add(maxFollowingError = new TypePositionFollowingErrorLimitedT("MaxFollowingError", varFactory));
                                Add(messageDelay = new TypeTimeLimitedT("MessageDelay", varFactory));

                                // Assigned only after all four Add calls. Anything added later
                                // would come after the group has already been marked fixed.
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy path. It does not call Add. It depends on base(source) to fill
                            /// Members under the same four names, then rebinds the private fields
                            /// from Members so they point at this copy's children and not the
                            /// source's.
                            /// </summary>
                            public ParametersT(ParametersT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Passes beginInit and excludeExpressions straight to the base copy.
                            /// This class does not read either flag itself. It is protected, so
                            /// only derived or base code can reach it.
                            /// </summary>
                            protected ParametersT(ParametersT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Rebinds each typed field to the Members entry registered under its
                            /// name. Each explicit cast throws InvalidCastException if that entry
                            /// is of a different type, so a type change in the constructor must be
                            /// matched here.
                            /// </summary>
                            private void SetFields()
                            {
                                // The key must match the name passed to Add in the main
                                // constructor, letter for letter.
                                maximumVelocity = (TypeVelocityUserLimitedT)Members["MaximumVelocity"];
                                acceleration = (TypeAccelerationUserLimitedT)Members["Acceleration"];
                                maxFollowingError = (TypePositionFollowingErrorLimitedT)Members["MaxFollowingError"];
                                messageDelay = (TypeTimeLimitedT)Members["MessageDelay"];
                            }

                            #region *** region fields ***

                            /// <summary>
                            /// Like the other three properties below, this is visible only through
                            /// IParametersT and returns the stored field unchanged.
                            /// </summary>
                            TypeVelocityUserLimitedT IParametersT.MaximumVelocity
                            {
                                get
                                {
                                    return maximumVelocity;
                                }
                            }

                            TypeAccelerationUserLimitedT IParametersT.Acceleration
                            {
                                get
                                {
                                    return acceleration;
                                }
                            }

                            TypePositionFollowingErrorLimitedT IParametersT.MaxFollowingError
                            {
                                get
                                {
                                    return maxFollowingError;
                                }
                            }

                            TypeTimeLimitedT IParametersT.MessageDelay
                            {
                                get
                                {
                                    return messageDelay;
                                }
                            }
                            #endregion

                            /// <summary>
                            /// Returns this instance typed as the concrete ParametersT, for callers
                            /// that only have the interface.
                            /// </summary>
                            CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.JogModeT.ParametersT IParametersT.GetVar()
                            {
                                return this;
                            }				
                        }

                        /// <summary>
                        /// Unlike IMessagesT, this interface exposes the concrete leaf variable
                        /// types directly, with no interface for each sub-group.
                        /// </summary>
                        public interface IParametersT
                        {
                            #region *** region fields ***
                            /// <summary>
                            /// Each member here must have a matching explicit implementation in
                            /// ParametersT. Adding one here without a body there stops ParametersT
                            /// from compiling.
                            /// </summary>
                            TypeVelocityUserLimitedT MaximumVelocity { get; }
                            TypeAccelerationUserLimitedT Acceleration { get; }
                            TypePositionFollowingErrorLimitedT MaxFollowingError { get; }
                            TypeTimeLimitedT MessageDelay { get; }

                            #endregion

                            CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.JogModeT.ParametersT GetVar();
                        }
                        #endregion
                    }

                    /// <summary>
                    /// Message detection telegram messages performance (CMMOS only).
                    /// </summary>
                    public class MessagesT : GenBaseComplexVar, IMessagesT
                    {   
                        /// <summary>
                        /// Four sub-group objects, each itself a composite with its own children
                        /// and interface. They are stored as concrete types but exposed below only
                        /// through their interfaces.
                        /// </summary>
                        private OffsetT offset;
                        private VelocityZeroT velocityZero;
                        private MotionCompleteT motionComplete;
                        private AxisInMotionT axisInMotion;

                        /// <summary>
                        /// Creates the four message sub-groups, each with its own name and the
                        /// shared varFactory, which is handed on to their constructors. Fixed is
                        /// set after all four are added, as in ParametersT.
                        /// </summary>
                        public MessagesT(String name, VariantFactory varFactory)
                        : base(name)
                        {
                            DefaultSaveData = true;
                            // "Offset" is both the child's name and the key SetFields reads back.
                            // The child gets the same varFactory so its own MessageDelay is
                            // created the same way.
                            Add(offset = new OffsetT("Offset", varFactory));
                            Add(velocityZero = new VelocityZeroT("VelocityZero", varFactory));
                            Add(motionComplete = new MotionCompleteT("MotionComplete", varFactory));
                            Add(axisInMotion = new AxisInMotionT("AxisInMotion", varFactory));

                            // Set last. The four sub-groups already built their own children and
                            // set their own Fixed inside their constructors.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy path. base(source) supplies the copied sub-groups, and SetFields
                        /// binds the fields to them by name.
                        /// </summary>
                        public MessagesT(MessagesT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected copy overload. Both flags go only to the base constructor, and
                        /// SetFields then runs the same way as in the public copy.
                        /// </summary>
                        protected MessagesT(MessagesT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Casts each entry to the concrete sub-group class. A copied tree whose
                        /// entries are of other classes fails here with InvalidCastException.
                        /// </summary>
                        private void SetFields()
                        {
                            offset = (OffsetT)Members["Offset"];
                            velocityZero = (VelocityZeroT)Members["VelocityZero"];
                            motionComplete = (MotionCompleteT)Members["MotionComplete"];
                            axisInMotion = (AxisInMotionT)Members["AxisInMotion"];
                        }

                        #region *** region fields ***

                        /// <summary>
                        /// Returns the concrete OffsetT field through its IOffsetT interface, so
                        /// callers see only MessageDelay and GetVar. The other three properties
                        /// follow the same pattern.
                        /// </summary>
                        IOffsetT IMessagesT.Offset
                        {
                            get
                            {
                                return offset;
                            }
                        }

                        IVelocityZeroT IMessagesT.VelocityZero
                        {
                            get
                            {
                                return velocityZero;
                            }
                        }

                        IMotionCompleteT IMessagesT.MotionComplete
                        {
                            get
                            {
                                return motionComplete;
                            }
                        }

                        IAxisInMotionT IMessagesT.AxisInMotion
                        {
                            get
                            {
                                return axisInMotion;
                            }
                        }
                        #endregion

                        /// <summary>
                        /// Returns the same instance as the concrete MessagesT for callers holding
                        /// only IMessagesT.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT IMessagesT.GetVar()
                        {
                            return this;
                        }				
                        /// <summary>
                        /// Offset message settings. It holds a single child, a time value named
                        /// MessageDelay, built and rebound the same way as the parent classes.
                        /// </summary>
                        public class OffsetT : GenBaseComplexVar, IOffsetT
                        {   
                            /// <summary>
                            /// Of type TypeTimeMessagesLimitedT, the type that VelocityZeroT also
                            /// uses for its delay. ParametersT and MotionCompleteT use
                            /// TypeTimeLimitedT for theirs.
                            /// </summary>
                            private TypeTimeMessagesLimitedT messageDelay;

                            /// <summary>
                            /// The name given by the parent ("Offset") goes to the base. The
                            /// child's own name, "MessageDelay", is fixed here.
                            /// </summary>
                            public OffsetT(String name, VariantFactory varFactory)
                            : base(name)
                            {
                                DefaultSaveData = true;
                                // The child is created through varFactory. Its key must match the
                                // one in SetFields.
                                Add(messageDelay = new TypeTimeMessagesLimitedT("MessageDelay", varFactory));

                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor. base(source) fills Members, and SetFields then
                            /// rebinds messageDelay to this copy's entry.
                            /// </summary>
                            public OffsetT(OffsetT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Same rebinding as the public copy. The beginInit and
                            /// excludeExpressions flags are used only by the base.
                            /// </summary>
                            protected OffsetT(OffsetT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// A single lookup. If the name or type of the child changes in the
                            /// constructor, this line must change with it.
                            /// </summary>
                            private void SetFields()
                            {
                                messageDelay = (TypeTimeMessagesLimitedT)Members["MessageDelay"];
                            }

                            #region *** region fields ***

                            /// <summary>
                            /// Read-only through IOffsetT. It returns the stored child object, and
                            /// the caller may change its value.
                            /// </summary>
                            TypeTimeMessagesLimitedT IOffsetT.MessageDelay
                            {
                                get
                                {
                                    return messageDelay;
                                }
                            }
                            #endregion

                            /// <summary>
                            /// Returns this OffsetT for interface holders that need the concrete
                            /// type.
                            /// </summary>
                            CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.OffsetT IOffsetT.GetVar()
                            {
                                return this;
                            }				
                        }
                        /// <summary>
                        /// Axis-in-motion message settings. It holds one velocity child named
                        /// MessageVelocity and is built with the same Add-then-Fixed order.
                        /// </summary>
                        public class AxisInMotionT : GenBaseComplexVar, IAxisInMotionT
                        {   
                            /// <summary>
                            /// Uses the same velocity type as
                            /// MotionCompleteT.MessageWindowVelocity.
                            /// </summary>
                            private TypeVelocityMessagesLimitedT messageVelocity;

                            public AxisInMotionT(String name, VariantFactory varFactory)
                            : base(name)
                            {
                                DefaultSaveData = true;
                                // Registered under "MessageVelocity". SetFields reads it back with
                                // that exact key.
                                Add(messageVelocity = new TypeVelocityMessagesLimitedT("MessageVelocity", varFactory));

                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor. It relies on base(source) to copy the child under
                            /// the same name, then binds the field to it.
                            /// </summary>
                            public AxisInMotionT(AxisInMotionT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Protected copy that passes the flags through to the base, then binds
                            /// the field the same way.
                            /// </summary>
                            protected AxisInMotionT(AxisInMotionT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Rebinds the one field. The cast fails if the entry is not a
                            /// TypeVelocityMessagesLimitedT.
                            /// </summary>
                            private void SetFields()
                            {
                                messageVelocity = (TypeVelocityMessagesLimitedT)Members["MessageVelocity"];
                            }

                            #region *** region fields ***

                            /// <summary>
                            /// Exposed only through IAxisInMotionT and returned unchanged.
                            /// </summary>
                            TypeVelocityMessagesLimitedT IAxisInMotionT.MessageVelocity
                            {
                                get
                                {
                                    return messageVelocity;
                                }
                            }
                            #endregion

                            /// <summary>
                            /// Returns this instance as the concrete AxisInMotionT.
                            /// </summary>
                            CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.AxisInMotionT IAxisInMotionT.GetVar()
                            {
                                return this;
                            }				
                        }

                        /// <summary>
                        /// Motion-complete window settings. Position, velocity and force each pair
                        /// a limited value with a plain DoubleVar, and DoInit binds that DoubleVar
                        /// to twice the absolute value of its partner. A delay child completes the
                        /// group.
                        /// </summary>
                        public class MotionCompleteT : GenBaseComplexVar, IMotionCompleteT
                        {   
                            /// <summary>
                            /// Each "Double" field holds the computed partner of the field above
                            /// it. Together with messageDelay there are seven children, matching
                            /// the seven Add calls and the seven lookups in SetFields.
                            /// </summary>
                            private TypePositionMessagesMotionCompleteLimitedT messageWindowPosition;
                            private DoubleVar messageWindowPositionDouble;
                            private TypeVelocityMessagesLimitedT messageWindowVelocity;
                            private DoubleVar messageWindowVelocityDouble;
                            private TypeForceMessagesLimitedT messageWindowForce;
                            private DoubleVar messageWindowForceDouble;
                            private TypeTimeLimitedT messageDelay;

                            public MotionCompleteT(String name, VariantFactory varFactory)
                            : base(name)
                            {
                                DefaultSaveData = true;
                                // Each limited value is added just before its DoubleVar partner.
                                // The names matter because the DoInit expressions refer to these
                                // children by the names given here.
                                Add(messageWindowPosition = new TypePositionMessagesMotionCompleteLimitedT("MessageWindowPosition", varFactory));
                                // A plain DoubleVar with no factory. Its value comes from the
                                // expression attached in DoInit, not from this constructor.
                                Add(messageWindowPositionDouble = new DoubleVar("MessageWindowPositionDouble"));
                                Add(messageWindowVelocity = new TypeVelocityMessagesLimitedT("MessageWindowVelocity", varFactory));
                                Add(messageWindowVelocityDouble = new DoubleVar("MessageWindowVelocityDouble"));
                                Add(messageWindowForce = new TypeForceMessagesLimitedT("MessageWindowForce", varFactory));
                                Add(messageWindowForceDouble = new DoubleVar("MessageWindowForceDouble"));
                                Add(messageDelay = new TypeTimeLimitedT("MessageDelay", varFactory));
                                // The three DoubleVars are flagged one by one after being added.
                                // The group-level DefaultSaveData set earlier is not relied on to
                                // cover them.
                                messageWindowForceDouble.DefaultSaveData = true;
                                messageWindowPositionDouble.DefaultSaveData = true;
                                messageWindowVelocityDouble.DefaultSaveData = true;

                                // Set after all seven children exist and the DoubleVar flags are
                                // set.
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor. It does not call DoInit itself and only rebinds
                            /// the seven fields to the copied Members entries.
                            /// </summary>
                            public MotionCompleteT(MotionCompleteT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// The excludeExpressions flag is passed to the base, and this class
                            /// does not check it. SetFields runs after the base copy, as in the
                            /// public overload.
                            /// </summary>
                            protected MotionCompleteT(MotionCompleteT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Calls the base DoInit first, then attaches one expression to each
                            /// DoubleVar. The expressions are added after the base initialisation,
                            /// and calcFactory is passed to each of them.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Runs before the three AddExpression calls below, so the base
                                // initialisation comes first.
                                base.DoInit(calcFactory);

                                // The placeholder {MessageWindowForce} is the name passed to Add
                                // in the constructor, so renaming that child means changing the
                                // string here too. Example: a force window of -0.5 gives Abs(-0.5
                                // * 2) = 1.0, and 0.3 gives 0.6.
                                messageWindowForceDouble.AddExpression("Abs({MessageWindowForce} * 2)", calcFactory);
                                // Example: a position window of 0.25 gives Abs(0.25 * 2) = 0.5.
                                // Because of Abs, a negative window gives the same positive
                                // result, so -0.25 also gives 0.5.
                                messageWindowPositionDouble.AddExpression("Abs({MessageWindowPosition} * 2)", calcFactory);
                                // Same form for velocity: a window of 10 gives 20. A window of
                                // zero gives zero.
                                messageWindowVelocityDouble.AddExpression("Abs({MessageWindowVelocity} * 2)", calcFactory);

                            }

                            /// <summary>
                            /// Rebinds all seven fields after a copy. Each key matches an Add name,
                            /// and each cast matches the type created for that name.
                            /// </summary>
                            private void SetFields()
                            {
                                // If this lookup returned a different object from the one the
                                // expression refers to, the field and the computed DoubleVar would
                                // no longer describe the same child.
                                messageWindowPosition = (TypePositionMessagesMotionCompleteLimitedT)Members["MessageWindowPosition"];
                                messageWindowPositionDouble = (DoubleVar)Members["MessageWindowPositionDouble"];
                                messageWindowVelocity = (TypeVelocityMessagesLimitedT)Members["MessageWindowVelocity"];
                                messageWindowVelocityDouble = (DoubleVar)Members["MessageWindowVelocityDouble"];
                                messageWindowForce = (TypeForceMessagesLimitedT)Members["MessageWindowForce"];
                                messageWindowForceDouble = (DoubleVar)Members["MessageWindowForceDouble"];
                                messageDelay = (TypeTimeLimitedT)Members["MessageDelay"];
                            }

                            #region *** region fields ***

                            /// <summary>
                            /// Like every property of this class, this is reachable only through
                            /// IMotionCompleteT and returns the stored object.
                            /// </summary>
                            TypePositionMessagesMotionCompleteLimitedT IMotionCompleteT.MessageWindowPosition
                            {
                                get
                                {
                                    return messageWindowPosition;
                                }
                            }

                            /// <summary>
                            /// Exposes the computed DoubleVar itself. Its value follows the
                            /// expression set in DoInit.
                            /// </summary>
                            DoubleVar IMotionCompleteT.MessageWindowPositionDouble
                            {
                                get
                                {
                                    return messageWindowPositionDouble;
                                }
                            }

                            TypeVelocityMessagesLimitedT IMotionCompleteT.MessageWindowVelocity
                            {
                                get
                                {
                                    return messageWindowVelocity;
                                }
                            }

                            DoubleVar IMotionCompleteT.MessageWindowVelocityDouble
                            {
                                get
                                {
                                    return messageWindowVelocityDouble;
                                }
                            }

                            TypeForceMessagesLimitedT IMotionCompleteT.MessageWindowForce
                            {
                                get
                                {
                                    return messageWindowForce;
                                }
                            }

                            DoubleVar IMotionCompleteT.MessageWindowForceDouble
                            {
                                get
                                {
                                    return messageWindowForceDouble;
                                }
                            }

                            TypeTimeLimitedT IMotionCompleteT.MessageDelay
                            {
                                get
                                {
                                    return messageDelay;
                                }
                            }
                            #endregion

                            /// <summary>
                            /// Returns this instance as the concrete MotionCompleteT.
                            /// </summary>
                            CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.MotionCompleteT IMotionCompleteT.GetVar()
                            {
                                return this;
                            }				
                        }

                        /// <summary>
                        /// Velocity-zero message settings. A position window is paired with a
                        /// DoubleVar equal to twice its absolute value, plus a delay.
                        /// </summary>
                        public class VelocityZeroT : GenBaseComplexVar, IVelocityZeroT
                        {   
                            /// <summary>
                            /// messageWindowDouble is derived from messageWindow in DoInit, so the
                            /// two are used as a pair.
                            /// </summary>
                            private TypePositionMessagesVelocityZeroLimitedT messageWindow;
                            private DoubleVar messageWindowDouble;
                            private TypeTimeMessagesLimitedT messageDelay;

                            public VelocityZeroT(String name, VariantFactory varFactory)
                            : base(name)
                            {
                                DefaultSaveData = true;
                                // The name "MessageWindow" is also the placeholder in the DoInit
                                // expression and the key in SetFields.
                                Add(messageWindow = new TypePositionMessagesVelocityZeroLimitedT("MessageWindow", varFactory));
                                // Added with no factory and no value. Its value comes from the
                                // expression attached in DoInit.
                                Add(messageWindowDouble = new DoubleVar("MessageWindowDouble"));
                                Add(messageDelay = new TypeTimeMessagesLimitedT("MessageDelay", varFactory));
                                // Flagged on its own after being added, as the DoubleVars in
                                // MotionCompleteT are.
                                messageWindowDouble.DefaultSaveData = true;

                                // Set after all three children exist.
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor. It rebinds fields only and does not call DoInit.
                            /// </summary>
                            public VelocityZeroT(VelocityZeroT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Protected copy overload. Its flags are handled only by the base
                            /// constructor.
                            /// </summary>
                            protected VelocityZeroT(VelocityZeroT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Calls base.DoInit first, then attaches the single expression.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);

                                // Example: a window of 1.5 gives Abs(1.5 * 2) = 3.0, and -1.5 also
                                // gives 3.0. The placeholder must match the name "MessageWindow"
                                // used in the constructor.
                                messageWindowDouble.AddExpression("Abs({MessageWindow} * 2)", calcFactory);

                            }

                            /// <summary>
                            /// Keys and casts match the three Add calls in the constructor.
                            /// </summary>
                            private void SetFields()
                            {
                                messageWindow = (TypePositionMessagesVelocityZeroLimitedT)Members["MessageWindow"];
                                messageWindowDouble = (DoubleVar)Members["MessageWindowDouble"];
                                messageDelay = (TypeTimeMessagesLimitedT)Members["MessageDelay"];
                            }

                            #region *** region fields ***

                            /// <summary>
                            /// Returns the stored limited window through IVelocityZeroT.
                            /// MessageWindowDouble below returns its computed partner.
                            /// </summary>
                            TypePositionMessagesVelocityZeroLimitedT IVelocityZeroT.MessageWindow
                            {
                                get
                                {
                                    return messageWindow;
                                }
                            }

                            /// <summary>
                            /// Returns the computed DoubleVar, whose value follows the expression
                            /// set in DoInit.
                            /// </summary>
                            DoubleVar IVelocityZeroT.MessageWindowDouble
                            {
                                get
                                {
                                    return messageWindowDouble;
                                }
                            }

                            /// <summary>
                            /// Read-only access to the delay child through IVelocityZeroT.
                            /// </summary>
                            TypeTimeMessagesLimitedT IVelocityZeroT.MessageDelay
                            {
                                get
                                {
                                    return messageDelay;
                                }
                            }
                            #endregion

                            /// <summary>
                            /// Returns this instance as the concrete VelocityZeroT.
                            /// </summary>
                            CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.VelocityZeroT IVelocityZeroT.GetVar()
                            {
                                return this;
                            }				
                        }

                        /// <summary>
                        /// One delay plus GetVar. It matches OffsetT's explicit implementation
                        /// member for member.
                        /// </summary>
                        public interface IOffsetT
                        {
                            #region *** region fields ***
                            TypeTimeMessagesLimitedT MessageDelay { get; }

                            #endregion

                            CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.OffsetT GetVar();
                        }

                        /// <summary>
                        /// Exposes both the input window and its computed DoubleVar, so callers can
                        /// read either one.
                        /// </summary>
                        public interface IVelocityZeroT
                        {
                            #region *** region fields ***
                            TypePositionMessagesVelocityZeroLimitedT MessageWindow { get; }
                            DoubleVar MessageWindowDouble { get; }
                            TypeTimeMessagesLimitedT MessageDelay { get; }

                            #endregion

                            CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.VelocityZeroT GetVar();
                        }

                        /// <summary>
                        /// Three value/DoubleVar pairs and a delay, in the same order as the fields
                        /// in MotionCompleteT.
                        /// </summary>
                        public interface IMotionCompleteT
                        {
                            #region *** region fields ***
                            TypePositionMessagesMotionCompleteLimitedT MessageWindowPosition { get; }
                            DoubleVar MessageWindowPositionDouble { get; }
                            TypeVelocityMessagesLimitedT MessageWindowVelocity { get; }
                            DoubleVar MessageWindowVelocityDouble { get; }
                            TypeForceMessagesLimitedT MessageWindowForce { get; }
                            DoubleVar MessageWindowForceDouble { get; }
                            TypeTimeLimitedT MessageDelay { get; }

                            #endregion

                            CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.MotionCompleteT GetVar();
                        }

                        /// <summary>
                        /// A single velocity plus GetVar. It matches AxisInMotionT.
                        /// </summary>
                        public interface IAxisInMotionT
                        {
                            #region *** region fields ***
                            TypeVelocityMessagesLimitedT MessageVelocity { get; }

                            #endregion

                            CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.AxisInMotionT GetVar();
                        }
                        #endregion
                    }

                    /// <summary>
                    /// Digital I/O switch settings.
                    /// </summary>
                    public interface IDigitalIOT
                    {
                        #region *** region fields ***
                        /// <summary>
                        /// Three output mappings share the type DigitalOutputMappingT and are told
                        /// apart only by their property names.
                        /// </summary>
                        DigitalOutputMappingT DOUT2 { get; }
                        DigitalOutputMappingT DOUT6 { get; }
                        DigitalOutputMappingT DOUT7 { get; }
                        BoolVar AutomaticSaveAfterTeach { get; }
                        FlyingMeasureModeT FlyingMeasureMode { get; }
                        #endregion

                        /// <summary>
                        /// Returns the concrete DigitalIOT behind this interface.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.DigitalIOT GetVar();
                    }

                    /// <summary>
                    /// Direct mode data.
                    /// </summary>
                    public interface IDirectModeT
                    {
                        #region *** region fields ***

                        /// <summary>
                        /// Exposes the direct-mode record only through its own interface,
                        /// IDirectModeRecordT, and not as a concrete type.
                        /// </summary>
                        IDirectModeRecordT Record { get; }

                        #endregion

                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.DirectModeT GetVar();
                    }

                    /// <summary>
                    /// Error management configuration.
                    /// </summary>
                    [TypeConverter(typeof(FHPPReducedFieldsTypeConverter))]
                    public interface IErrorManagementT
                    {
                        #region *** region fields ***
                        /// <summary>
                        /// Sorting is a typed options variable, while Count is a plain IntVar.
                        /// </summary>
                        ErrorManagementSortingOptionsT Sorting { get; }
                        /// <summary>
                        /// Uses the fully qualified nested interface under ErrorManagementT.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.IErrorGroupsT ErrorGroups { get; }
                        IntVar Count { get; }
                        #endregion

                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT GetVar();
                    }

                    /// <summary>
                    /// Fieldbus settings.
                    /// </summary>
                    public interface IFieldbusT
                    {
                        #region *** region fields ***
                        /// <summary>
                        /// Each of the five fieldbus sub-groups is exposed through a nested
                        /// interface of FieldbusT.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFhppSettingsT FhppSettings { get; }
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ICanOpenT CanOpen { get; }
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfibusT Profibus { get; }
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT ProfiNet { get; }
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFactorsT Factors { get; }
                        #endregion

                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT GetVar();
                    }

                    /// <summary>
                    /// Jog mode posioning settings.
                    /// </summary>
                    public interface IJogModeT
                    {
                        #region *** region fields ***
                        /// <summary>
                        /// Exposes the two jog-mode groups defined above, Crawling and Parameters,
                        /// only through their interfaces.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.JogModeT.ICrawlingT Crawling { get; }
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.JogModeT.IParametersT Parameters { get; }
                        #endregion

                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.JogModeT GetVar();
                    }

                    /// <summary>
                    /// Message detection telegram messages performance (CMMOS only).
                    /// </summary>
                    public interface IMessagesT
                    {
                        #region *** region fields ***
                        /// <summary>
                        /// These four interfaces are implemented by the nested classes of MessagesT
                        /// above, whose explicit properties return the matching fields.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IOffsetT Offset { get; }
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IVelocityZeroT VelocityZero { get; }
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IMotionCompleteT MotionComplete { get; }
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IAxisInMotionT AxisInMotion { get; }
                        #endregion

                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT GetVar();
                    }

                    /// <summary>
                    /// Network settings.
                    /// </summary>
                    public interface INetworkSettingsT
                    {
                        #region *** region fields ***
                        /// <summary>
                        /// A flag stored beside the limited timeout value on the next line.
                        /// </summary>
                        BoolVar ConnectionTimeoutActive { get; }
                        /// <summary>
                        /// A limited timeout type of its own, separate from the time types used by
                        /// the message groups.
                        /// </summary>
                        TypeConnectionTimeoutLimitedT ConnectionTimeout { get; }
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.NetworkSettingsT.IControlViaEthernetT ControlViaEthernet { get; }
                        #endregion

                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.NetworkSettingsT GetVar();
                    }
                    #endregion
                }
            }
        }
    }
}
