/*
 * Defines a tree of named, nested configuration variables for a device, axis and homing settings.
 * It also defines the interfaces that expose each node's typed children. Each node's (name,
 * varFactory) constructor creates its children, registers them with Add under string names, marks
 * chosen ones for default saving, then sets Fixed. Each copy constructor hands the source to the
 * base class and then calls SetFields, which re-reads the child fields from Members by those same
 * names. Interface getters are implemented explicitly, so callers reach children through the
 * interfaces, and GetVar turns an interface back into the concrete node.
 */
using System.Windows.Forms;

using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, CMXHVarsT.ICmmoBaseT
        {
            
            public partial class DeviceT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.IDeviceT
            {
                public partial class InformationT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.IInformationT
                {
                   /// <summary>
                   /// Explicit interface getter, so the value is reachable only through an
                   /// IInformationT reference, not on the class itself.
                   /// </summary>
                   UIntVar CMXHVarsT.CmmoBaseT.DeviceT.IInformationT.EncoderCircuitBoardFcc { get { return encoderCircuitBoardFcc; } }
                    /// <summary>
                    /// Returns the same object, letting code that holds only the interface reach
                    /// the concrete InformationT without a cast.
                    /// </summary>
                    CMXHVarsT.CmmoBaseT.DeviceT.InformationT CMXHVarsT.CmmoBaseT.DeviceT.IInformationT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// Node holding three boolean firmware capability flags, each created with a value
                /// of true.
                /// </summary>
                public class FirmwareSupportedFeaturesT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.IFirmwareSupportedFeaturesT
                {
                    /// <summary>
                    /// Typed handles to children that are also stored in Members; constructors and
                    /// SetFields must keep both views pointing at the same objects.
                    /// </summary>
                    BoolVar homingForceLimit;
                    BoolVar homingExecutionOrder;
                    BoolVar modbus;

                    /// <summary>
                    /// Builds a fresh node; varFactory is accepted to match the other constructors
                    /// but this body never uses it.
                    /// </summary>
                    public FirmwareSupportedFeaturesT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // Marks the node itself for default saving; each flag also gets the same
                        // setting below.
                        DefaultSaveData = true;

                        BoolVar	var;

                        
                        // The chained assignment keeps one object in both the field and the local,
                        // so the instance passed to Add is exactly the one the getter later
                        // returns.
                        homingForceLimit = var = new BoolVar("HomingForceLimit");
						Add(var);

                        homingExecutionOrder = var = new BoolVar("HomingExecutionOrder");
						Add(var);

                        modbus = var = new BoolVar("Modbus");
						Add(var);

                        // The flags are given their values only after all three are added, so each
                        // one is already registered when SetValue runs.
                        modbus.DefaultSaveData = true;
                        // The value is passed as the text "true", not a bool, so it goes through
                        // the variable's string parsing path.
                        modbus.SetValue("true", null);
                        
                        homingForceLimit.DefaultSaveData = true;
                        homingForceLimit.SetValue("true", null);
                        
                        homingExecutionOrder.DefaultSaveData = true;
                        homingExecutionOrder.SetValue("true", null);
                        
                        
                        // Set after the last Add; in every constructor here new children go above
                        // this line.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor: base(source) builds this node from the source, and
                    /// SetFields then rebinds the typed fields from this node's Members, so the
                    /// getters never return the source's children.
                    /// </summary>
                    public FirmwareSupportedFeaturesT(CMXHVarsT.CmmoBaseT.DeviceT.FirmwareSupportedFeaturesT source) : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Same rebinding as the public copy constructor, for the base constructor that
                    /// takes beginInit and excludeExpressions.
                    /// </summary>
                    protected FirmwareSupportedFeaturesT(CMXHVarsT.CmmoBaseT.DeviceT.FirmwareSupportedFeaturesT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Only forwards to the base initialisation; flag values are fixed in the
                    /// constructor, not here.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);

                    }

                    /// <summary>
                    /// Looks up each child by the exact name used at creation and casts it back.
                    /// Renaming "Modbus" in the constructor without changing it here would make
                    /// copies fail at this lookup or cast.
                    /// </summary>
                    void SetFields()
                    {
                        homingForceLimit = (BoolVar)Members["HomingForceLimit"];
                        homingExecutionOrder = (BoolVar)Members["HomingExecutionOrder"];
                        modbus = (BoolVar)Members["Modbus"];
                    }
                    /// <summary>
                    /// Explicit getters return the cached fields rather than searching Members on
                    /// every access.
                    /// </summary>
                    BoolVar CMXHVarsT.CmmoBaseT.DeviceT.IFirmwareSupportedFeaturesT.HomingForceLimit { get { return homingForceLimit; } }
                    BoolVar CMXHVarsT.CmmoBaseT.DeviceT.IFirmwareSupportedFeaturesT.HomingExecutionOrder { get { return homingExecutionOrder; } }
                    BoolVar CMXHVarsT.CmmoBaseT.DeviceT.IFirmwareSupportedFeaturesT.Modbus { get { return modbus; } }
                    /// <summary>
                    /// Returns this so a holder of IFirmwareSupportedFeaturesT can recover the
                    /// concrete node.
                    /// </summary>
                    CMXHVarsT.CmmoBaseT.DeviceT.FirmwareSupportedFeaturesT CMXHVarsT.CmmoBaseT.DeviceT.IFirmwareSupportedFeaturesT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Axis node grouping three sub-nodes (options, homing, measurements), each of
                /// which is itself a complex variable with its own children.
                /// </summary>
                public class AxisT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.IAxisT
                {
                    /// <summary>
                    /// Cached references to the three child groups, refreshed from Members by
                    /// SetFields after copying.
                    /// </summary>
                    OptionsT options;
                    HomingT homing;
                    MeasurementsT measurements;

                    /// <summary>
                    /// Passes varFactory on to every child group, which hand it to their own typed
                    /// children.
                    /// </summary>
                    public AxisT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        // Each assignment inside Add both stores the child and registers it under
                        // the name given, and that name is the key SetFields uses later.
                        Add(options = new OptionsT("Options", varFactory));
                        Add(homing = new HomingT("Homing", varFactory));
                        Add(measurements = new MeasurementsT("Measurements", varFactory));

                        // Fixed is set only after the three groups are in place.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copies through the base and then rebinds. For example, after base(source),
                    /// SetFields reads Members["Options"], Members["Homing"] and
                    /// Members["Measurements"] and casts them to OptionsT, HomingT and
                    /// MeasurementsT.
                    /// </summary>
                    public AxisT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT source) : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Protected copy path with begin-init and expression options; the field
                    /// rebinding is the same as in the public copy constructor.
                    /// </summary>
                    protected AxisT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// The names and casts here must match the constructor at the Add calls,
                    /// including the axis-level HomingT type nested in this class.
                    /// </summary>
                    void SetFields()
                    {
                        options = (OptionsT)Members["Options"];
                        homing = (HomingT)Members["Homing"];
                        measurements = (MeasurementsT)Members["Measurements"];
                    }

                    /// <summary>
                    /// Interface getters return the children as their interfaces, so callers go
                    /// through IOptionsT, IHomingT and IMeasurementsT and use GetVar for the
                    /// concrete type.
                    /// </summary>
                    CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IOptionsT CMXHVarsT.CmmoBaseT.DeviceT.IAxisT.Options { get { return options; } }
                    CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IHomingT CMXHVarsT.CmmoBaseT.DeviceT.IAxisT.Homing { get { return homing; } }
                    CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT CMXHVarsT.CmmoBaseT.DeviceT.IAxisT.Measurements { get { return measurements; } }

                    /// <summary>
                    /// Returns this so interface holders can reach the concrete AxisT.
                    /// </summary>
                    CMXHVarsT.CmmoBaseT.DeviceT.AxisT CMXHVarsT.CmmoBaseT.DeviceT.IAxisT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Axis options group with one unsigned value, SwitchConfiguration.
                    /// </summary>
                    public class OptionsT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IOptionsT
                    {
                        UIntVar switchConfiguration;

                        /// <summary>
                        /// varFactory is unused here because the only child is a plain UIntVar.
                        /// </summary>
                        public OptionsT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;

                            Add(switchConfiguration = new UIntVar("SwitchConfiguration"));

                            // Marks the one child for default saving, in addition to the group
                            // itself.
                            switchConfiguration.DefaultSaveData = true;
                            
                            Fixed = true;
                        }
                        /// <summary>
                        /// Copy constructor: after base(source), SetFields points the field at this
                        /// node's own "SwitchConfiguration" member.
                        /// </summary>
                        public OptionsT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT.OptionsT source) : base(source)
                        {
                            SetFields();
                        }

                        protected OptionsT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT.OptionsT source, bool beginInit, bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// The key must match the name passed to the UIntVar constructor above.
                        /// </summary>
                        void SetFields()
                        {
                            switchConfiguration = (UIntVar)Members["SwitchConfiguration"];
                        }
                       /// <summary>
                       /// Explicit getter, reachable only through IOptionsT.
                       /// </summary>
                       UIntVar CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IOptionsT.SwitchConfiguration { get { return switchConfiguration; } }
                       CMXHVarsT.CmmoBaseT.DeviceT.AxisT.OptionsT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IOptionsT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Axis measurements group with an origin and three zero-point values, each
                    /// built by its own type from varFactory.
                    /// </summary>
                    public class MeasurementsT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT
                    {
                        PointOfOriginT pointOfOrigin;
                        TypePositionAxisZeroPointLimitedT axisZeroPoint;
                        TypeProjectZeroPointLimitedXT projectZeroPointX;
                        TypeProjectZeroPointLimitedYT projectZeroPointY;

                        /// <summary>
                        /// Unlike some other groups, no child here gets DefaultSaveData set
                        /// explicitly; only the group itself does.
                        /// </summary>
                        public MeasurementsT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;

                            // The four children are added in this order, and each name is the key
                            // SetFields uses.
                            Add(pointOfOrigin = new PointOfOriginT("PointOfOrigin", varFactory));
                            Add(axisZeroPoint = new TypePositionAxisZeroPointLimitedT("AxisZeroPoint", varFactory));
                            Add(projectZeroPointX = new TypeProjectZeroPointLimitedXT("ProjectZeroPointX", varFactory));
                            Add(projectZeroPointY = new TypeProjectZeroPointLimitedYT("ProjectZeroPointY", varFactory));

                            Fixed = true;
                        }
                        /// <summary>
                        /// Copy constructor: base(source), then the four fields are re-read from
                        /// Members.
                        /// </summary>
                        public MeasurementsT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT.MeasurementsT source) : base(source)
                        {
                            SetFields();
                        }

                        protected MeasurementsT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT.MeasurementsT source, bool beginInit, bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Each cast must name the same type the constructor created for that key.
                        /// For example, "ProjectZeroPointY" must stay a
                        /// TypeProjectZeroPointLimitedYT.
                        /// </summary>
                        void SetFields()
                        {
                            pointOfOrigin = (PointOfOriginT)Members["PointOfOrigin"];
                            axisZeroPoint = (TypePositionAxisZeroPointLimitedT)Members["AxisZeroPoint"];
                            projectZeroPointX = (TypeProjectZeroPointLimitedXT)Members["ProjectZeroPointX"];
                            projectZeroPointY = (TypeProjectZeroPointLimitedYT)Members["ProjectZeroPointY"];
                        }

                        /// <summary>
                        /// Getters return the concrete value types directly, not interfaces.
                        /// </summary>
                        PointOfOriginT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT.PointOfOrigin { get { return pointOfOrigin; } }
                        TypePositionAxisZeroPointLimitedT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT.AxisZeroPoint { get { return axisZeroPoint; } }
                        TypeProjectZeroPointLimitedXT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT.ProjectZeroPointX { get { return projectZeroPointX; } }
                        TypeProjectZeroPointLimitedYT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT.ProjectZeroPointY { get { return projectZeroPointY; } }

                        CMXHVarsT.CmmoBaseT.DeviceT.AxisT.MeasurementsT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT.GetVar()
                        {
                            return this;
                        }

                    }

                    /// <summary>
                    /// Homing settings for one axis, split into method, parameters and extra
                    /// parameters sub-groups.
                    /// </summary>
                    public class HomingT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IHomingT
                    {
                        MethodT method;
                        ParametersT parameters;
                        ExtraParametersT extraParameters;

                        /// <summary>
                        /// The three sub-groups are created from the nested classes below and get
                        /// varFactory for their own typed children.
                        /// </summary>
                        public HomingT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;

                            Add(method = new MethodT("Method", varFactory));
                            
                            Add(parameters = new ParametersT("Parameters", varFactory));
                            
                            Add(extraParameters = new ExtraParametersT("ExtraParameters", varFactory));
                            
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor: after base(source), SetFields rebinds method,
                        /// parameters and extraParameters from this node's Members.
                        /// </summary>
                        public HomingT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT source) : base(source)
                        {
                            SetFields();
                        }

                        protected HomingT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT source, bool beginInit, bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// The keys "Method", "Parameters" and "ExtraParameters" must match the
                        /// names at creation.
                        /// </summary>
                        void SetFields()
                        {
                            method = (MethodT)Members["Method"];
                            parameters = (ParametersT)Members["Parameters"];
                            extraParameters = (ExtraParametersT)Members["ExtraParameters"];
                        }
                        /// <summary>
                        /// Children are exposed as their nested interfaces; GetVar on each gives
                        /// the concrete group.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IMethodT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IHomingT.Method { get { return method; } }
                        CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IParametersT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IHomingT.Parameters { get { return parameters; } }
                        CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IExtraParametersT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IHomingT.ExtraParameters { get { return extraParameters; } }

                        CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IHomingT.GetVar()
                        {
                            return this;
                        }

                    
                        /// <summary>
                        /// Homing method choice made of three values: target, direction and
                        /// execution order, each built by its own type.
                        /// </summary>
                        public class MethodT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IMethodT
                        {
                            HomingMethodTargetsT target;
                            HomingMethodDirectionsT direction;
                            HomingExecutionOrderT executionOrder;

                            /// <summary>
                            /// Children are added in order target, direction, execution order; only
                            /// the group itself is marked for default saving.
                            /// </summary>
                            public MethodT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                Add(target = new HomingMethodTargetsT("Target", varFactory));
                                
                                Add(direction = new HomingMethodDirectionsT("Direction", varFactory));
                                
                                Add(executionOrder = new HomingExecutionOrderT("ExecutionOrder", varFactory));
                                
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor; the base copies from source and SetFields rebinds
                            /// the three typed fields.
                            /// </summary>
                            public MethodT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.MethodT source) : base(source)
                            {
                                SetFields();
                            }

                            protected MethodT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.MethodT source, bool beginInit, bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// Lookup names and cast types must match the constructor one for one.
                            /// </summary>
                            void SetFields()
                            {
                                target = (HomingMethodTargetsT)Members["Target"];
                                direction = (HomingMethodDirectionsT)Members["Direction"];
                                executionOrder = (HomingExecutionOrderT)Members["ExecutionOrder"];
                            }
                            HomingMethodTargetsT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IMethodT.Target { get { return target; } }
                            HomingMethodDirectionsT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IMethodT.Direction { get { return direction; } }
                            HomingExecutionOrderT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IMethodT.ExecutionOrder { get { return executionOrder; } }

                            CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.MethodT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IMethodT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Extra homing settings: two limited velocities, a velocity limit, a
                        /// message delay, two boolean switches and a timeout.
                        /// </summary>
                        public class ExtraParametersT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IExtraParametersT
                        {
                            TypeVelocityUserLimitedT crawlingVelocity;
                            TypeVelocityUserLimitedT driveVelocity;
                            TypeVelocityT velocityLimit;
                            TypeTimeHomingLimitedT messageDelay;
                            BoolVar goToAxisZeroPoint;
                            BoolVar automaticHoming;
                            TypeTimeTimeoutLimitedT timeout;

                            /// <summary>
                            /// Children are created in a fixed order through two reused locals, one
                            /// for velocities and one for booleans.
                            /// </summary>
                            public ExtraParametersT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;

                                // One local serves both velocity children; each chained assignment
                                // stores the new object in its field before the local is reused.
                                TypeVelocityUserLimitedT	var;
                                        
                                    
                                crawlingVelocity = var = new TypeVelocityUserLimitedT("CrawlingVelocity", varFactory);
								Add(var);
                                
                                    
                                driveVelocity = var = new TypeVelocityUserLimitedT("DriveVelocity", varFactory);
								Add(var);
                                

                                // These children are added directly without the local, because
                                // their types differ from the local's type.
                                Add(velocityLimit = new TypeVelocityT("VelocityLimit", varFactory));

                                
                                
                                Add(messageDelay = new TypeTimeHomingLimitedT("MessageDelay", varFactory));
                                
                                
                                

                                // Separate local for the boolean children, since BoolVar does not
                                // fit the velocity-typed local.
                                BoolVar	varb;
                                        
                                    
                                goToAxisZeroPoint = varb = new BoolVar("GoToAxisZeroPoint");
								Add(varb);
                                
                                    
                                automaticHoming = varb = new BoolVar("AutomaticHoming");
								Add(varb);
                                
                                

                                // Timeout is added last, after the booleans.
                                Add(timeout = new TypeTimeTimeoutLimitedT("Timeout", varFactory));

                                
                                // Only the two boolean children are marked for default saving
                                // here; the velocity, delay and timeout children keep whatever
                                // their own types set.
                                automaticHoming.DefaultSaveData = true;

                                goToAxisZeroPoint.DefaultSaveData = true;
                                
                                
                                Fixed = true;

                            }

                            /// <summary>
                            /// Copy constructor; SetFields then rebinds all seven typed fields from
                            /// Members.
                            /// </summary>
                            public ExtraParametersT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.ExtraParametersT source) : base(source)
                            {
                                SetFields();
                            }

                            protected ExtraParametersT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.ExtraParametersT source, bool beginInit,
                                                     bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }
                            /// <summary>
                            /// Seven lookups, one per child. Both velocity keys cast to
                            /// TypeVelocityUserLimitedT, so swapping their names would silently
                            /// swap the two values without any cast failure.
                            /// </summary>
                            void SetFields()
                            {
                                crawlingVelocity = (TypeVelocityUserLimitedT)Members["CrawlingVelocity"];
                                driveVelocity = (TypeVelocityUserLimitedT)Members["DriveVelocity"];
                                velocityLimit = (TypeVelocityT)Members["VelocityLimit"];
                                messageDelay = (TypeTimeHomingLimitedT)Members["MessageDelay"];
                                goToAxisZeroPoint = (BoolVar)Members["GoToAxisZeroPoint"];
                                automaticHoming = (BoolVar)Members["AutomaticHoming"];
                                timeout = (TypeTimeTimeoutLimitedT)Members["Timeout"];
                            }
                            /// <summary>
                            /// Explicit getters return the cached fields; they are only reachable
                            /// through IExtraParametersT.
                            /// </summary>
                            TypeVelocityUserLimitedT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IExtraParametersT.CrawlingVelocity { get { return crawlingVelocity; } }
                            TypeVelocityUserLimitedT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IExtraParametersT.DriveVelocity { get { return driveVelocity; } }
                            TypeVelocityT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IExtraParametersT.VelocityLimit { get { return velocityLimit; } }
                            TypeTimeHomingLimitedT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IExtraParametersT.MessageDelay { get { return messageDelay; } }
                            BoolVar CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IExtraParametersT.GoToAxisZeroPoint { get { return goToAxisZeroPoint; } }
                            BoolVar CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IExtraParametersT.AutomaticHoming { get { return automaticHoming; } }
                            TypeTimeTimeoutLimitedT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IExtraParametersT.Timeout { get { return timeout; } }

                            CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.ExtraParametersT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IExtraParametersT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Homing parameters group holding only the search velocity.
                        /// </summary>
                        public class ParametersT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IParametersT
                        {
                            TypeVelocityHomingLimitedT searchVelocity;
                            
                            /// <summary>
                            /// One limited velocity child built through varFactory, then the group
                            /// is fixed.
                            /// </summary>
                            public ParametersT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                
                                Add(searchVelocity = new TypeVelocityHomingLimitedT("SearchVelocity", varFactory));
                                
                                Fixed = true;
                            }

                            public ParametersT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.ParametersT source) : base(source)
                            {
                                SetFields();
                            }

                            protected ParametersT(CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.ParametersT source, bool beginInit, bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// The key "SearchVelocity" must match the name given at creation.
                            /// </summary>
                            void SetFields()
                            {
                                searchVelocity = (TypeVelocityHomingLimitedT)Members["SearchVelocity"];
                            }
                            TypeVelocityHomingLimitedT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IParametersT.SearchVelocity { get { return searchVelocity; } }

                            CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.ParametersT CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IParametersT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Read-only view of the homing method group; GetVar returns the concrete
                        /// MethodT behind it.
                        /// </summary>
                        public interface IMethodT
                        {
                            HomingMethodTargetsT Target { get; }
                            HomingMethodDirectionsT Direction { get; }
                            HomingExecutionOrderT ExecutionOrder { get; }
                            CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.MethodT GetVar();
                        }

                        /// <summary>
                        /// Read-only view of the extra homing settings, with members matching the
                        /// seven children of ExtraParametersT.
                        /// </summary>
                        public interface IExtraParametersT
                        {
                            TypeVelocityUserLimitedT CrawlingVelocity { get; }
                            TypeVelocityUserLimitedT DriveVelocity { get; }
                            TypeVelocityT VelocityLimit { get; }
                            TypeTimeHomingLimitedT MessageDelay { get; }
                            BoolVar GoToAxisZeroPoint { get; }
                            BoolVar AutomaticHoming { get; }
                            TypeTimeTimeoutLimitedT Timeout { get; }

                            CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.ExtraParametersT GetVar();
                        }

                        /// <summary>
                        /// Read-only view of the homing parameters group.
                        /// </summary>
                        public interface IParametersT
                        {
                            TypeVelocityHomingLimitedT SearchVelocity { get; }
                            
                            CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.ParametersT GetVar();
                        }
                    }

                    /// <summary>
                    /// Read-only view of the axis options; GetVar returns the concrete OptionsT.
                    /// </summary>
                    public interface IOptionsT
                    {
                        UIntVar SwitchConfiguration { get; }
                        
                        CMXHVarsT.CmmoBaseT.DeviceT.AxisT.OptionsT GetVar();
                    }

                    /// <summary>
                    /// Read-only view of the axis measurements, returning the concrete value types.
                    /// </summary>
                    public interface IMeasurementsT
                    {
                        PointOfOriginT PointOfOrigin { get; }
                        TypePositionAxisZeroPointLimitedT AxisZeroPoint { get; }
                        TypeProjectZeroPointLimitedXT ProjectZeroPointX { get; }
                        TypeProjectZeroPointLimitedYT ProjectZeroPointY { get; }

                        CMXHVarsT.CmmoBaseT.DeviceT.AxisT.MeasurementsT GetVar();
                    }

                    /// <summary>
                    /// Read-only view of the axis homing group; each member returns another nested
                    /// interface.
                    /// </summary>
                    public interface IHomingT
                    {
                        CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IMethodT Method { get; }
                        CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IParametersT Parameters { get; }
                        CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT.IExtraParametersT ExtraParameters { get; }

                        CMXHVarsT.CmmoBaseT.DeviceT.AxisT.HomingT GetVar();
                    }
                }

                public partial class HomingT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.IHomingT
                {
                    /// <summary>
                    /// Device-level homing node with two signed integer positions, separate from
                    /// the axis HomingT nested in AxisT.
                    /// </summary>
                    IntVar	homingSwitchPosition;
                    IntVar	limitSwitchPosition;

                    /// <summary>
                    /// Builds both integer children through one reused local, then marks each for
                    /// default saving before fixing the node.
                    /// </summary>
                    public HomingT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        IntVar	var;

                        
                        homingSwitchPosition = var = new IntVar("HomingSwitchPosition");
						Add(var);
						
						
						limitSwitchPosition = var = new IntVar("LimitSwitchPosition");
						Add(var);

                        // Default saving is set on each child after both are added, following the
                        // same order as the firmware flags.
                        homingSwitchPosition.DefaultSaveData = true;
                        
                        limitSwitchPosition.DefaultSaveData = true;
                        

                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor for the device-level homing node; the base builds it from
                    /// source and SetFields rebinds the fields.
                    /// </summary>
                    public HomingT(CMXHVarsT.CmmoBaseT.DeviceT.HomingT source)
                        : base(source)
                    {
                        SetFields();
                    }

                }
            }
        }
    }
}
