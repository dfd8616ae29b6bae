/*
 * Defines part of a nested tree of configuration variables: the homing method of an axis, the
 * read-only interfaces for the homing, measurement, option and setpoint groups, and the trace
 * configuration with its channels, settings and trigger. Each complex node's name constructor
 * creates its named children and adds them, marks its data for default saving, and sets Fixed
 * last. The copy constructors let the base class build the members from the source, then rebind
 * the private fields by looking the children up under the same name strings. Callers reach the
 * children through explicitly implemented interfaces, and each GetVar hands back the concrete
 * node. The homing target gets two validators in DoInit whose expressions read input types under
 * the axis options by path string, so those member names must stay stable.
 */
using System;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMMOBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
   public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
	{
      #region CmmoBaseT
      public partial class CmmoBaseT : GenBaseComplexVar, EXCMVarsT.ICmmoBaseT
		{
         #region DataT
         public partial class DataT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IDataT
			{
				#region AxisT
				public partial class AxisT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.IAxisT
				{
               #region HomingT
					public partial class HomingT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.AxisT.IHomingT
					{
                  #region MethodT
                  /// <summary>
                  /// Node for the homing method, made of a target, a direction and an execution
                  /// order; the target is checked against the axis input configuration by
                  /// validators attached during DoInit.
                  /// </summary>
                  public class MethodT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.IMethodT
						{
							/// <summary>
							/// Cached references to children held in Members; the name constructor
							/// assigns them directly and SetFields assigns them after a copy, and
							/// the interface getters return them unchanged.
							/// </summary>
							private HomingMethodTargetsT target;
							private HomingMethodDirectionsT direction;
                     private HomingExecutionOrderT executionOrder;
							
							/// <summary>
							/// Builds fresh children from varFactory. Each child is added under the
							/// exact string that SetFields later uses as its lookup key, so
							/// renaming one side alone breaks every copy of this node.
							/// </summary>
							public MethodT(string name, VariantFactory varFactory) : base(name)
							{
								// Every complex node in this file sets DefaultSaveData first in
								// its name constructor, before adding children.
								DefaultSaveData = true;
								Add(target = new HomingMethodTargetsT("Target", varFactory));
								Add(direction = new HomingMethodDirectionsT("Direction", varFactory));
                        Add(executionOrder = new HomingExecutionOrderT("ExecutionOrder", varFactory));
                        // Fixed is set as the final step, after every Add, as in each other
                        // complex node's name constructor here.
                        Fixed = true;
							}

							/// <summary>
							/// base(source) builds the member collection from source, but it cannot
							/// set this class's private fields, so they stay null until SetFields
							/// fills them; the getters depend on this call.
							/// </summary>
							public MethodT(EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.MethodT source) :
								base(source)
							{
								SetFields();
							}

							/// <summary>
							/// Same as the public copy constructor, with beginInit and
							/// excludeExpressions passed straight to the base; the fields are
							/// rebound the same way afterwards.
							/// </summary>
							protected MethodT(EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.MethodT source, bool beginInit, bool excludeExpressions) :
								base(source, beginInit, excludeExpressions)
							{
								SetFields();
							}

							/// <summary>
							/// Runs the base initialization first and then attaches validators,
							/// which need the calcFactory that only arrives here rather than in the
							/// constructors.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
								base.DoInit (calcFactory);

                        // Both validators use the same message key and mix an expression on {this}
                        // with expressions over CmmoBase.Data.Axis.Options.Input1.Type and
                        // Input2.Type; these paths are plain strings, so renaming those members
                        // elsewhere is not caught at compile time.
                        target.AddValidator(new Validator("{this} != 2 & {this} != 5", "ErrorProvider_ValidHomingMethod", "{CmmoBase.Data.Axis.Options.Input1.Type} != 3 & {CmmoBase.Data.Axis.Options.Input2.Type} != 3", true, calcFactory));
								target.AddValidator(new Validator("{this} != 1", "ErrorProvider_ValidHomingMethod", "{CmmoBase.Data.Axis.Options.Input1.Type} != 1 & {CmmoBase.Data.Axis.Options.Input2.Type} != 1 & {CmmoBase.Data.Axis.Options.Input1.Type} != 2 & {CmmoBase.Data.Axis.Options.Input2.Type} != 2", true, calcFactory));
							}

							/// <summary>
							/// Looks each child up by the name used in the name constructor; if a
							/// member under that name has a different type, the explicit cast
							/// throws InvalidCastException.
							/// </summary>
							private void SetFields()
							{
								target = (HomingMethodTargetsT) Members["Target"];
								direction = (HomingMethodDirectionsT) Members["Direction"];
                        executionOrder = (HomingExecutionOrderT) Members["ExecutionOrder"];
							}
							
							/// <summary>
							/// Explicit interface implementation, so Target is reachable only
							/// through IMethodT and not on a MethodT reference.
							/// </summary>
							EXCMVarsT.HomingMethodTargetsT EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.IMethodT.Target
							{
								get {return target;}
							}
							 
							EXCMVarsT.HomingMethodDirectionsT EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.IMethodT.Direction
							{
								get {return direction;}
							}
                     EXCMVarsT.HomingExecutionOrderT EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.IMethodT.ExecutionOrder
                     {
                        get { return executionOrder; }
                     }
							
							/// <summary>
							/// Returns this, letting code that holds only IMethodT get the concrete
							/// MethodT back, for example to pass it to a copy constructor.
							/// </summary>
							EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.MethodT EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.IMethodT.GetVar()
							{
								return this;
							}
						}
                  #endregion MethodT
                  #region ParametersT
						public partial class ParametersT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.IParametersT
						{
							/// <summary>
							/// Exposes the force limit child of the homing parameters through
							/// IParametersT only.
							/// </summary>
							EXCMVarsT.TypeForceHomingLimitedT EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.IParametersT.ForceLimit
							{
								get {return forceLimit;}
							}

							/// <summary>
							/// Returns this so interface holders can reach the concrete
							/// ParametersT.
							/// </summary>
							EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.ParametersT EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.IParametersT.GetVar()
							{
								return this;
							}
						}
                  #endregion ParametersT
						/// <summary>
						/// Read-only view of the homing method: the three children plus the
						/// concrete node.
						/// </summary>
						public interface IMethodT
						{
							EXCMVarsT.HomingMethodTargetsT Target {get;}
							EXCMVarsT.HomingMethodDirectionsT Direction {get;}
                     EXCMVarsT.HomingExecutionOrderT ExecutionOrder { get;}
							EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.MethodT GetVar();
						}

						/// <summary>
						/// Read-only view of the homing parameters: search velocity, maximum
						/// acceleration and force limit, each a separately limited type.
						/// </summary>
						public interface IParametersT
						{
							EXCMVarsT.TypeVelocityHomingLimitedT SearchVelocity {get;}
							EXCMVarsT.TypeAccelerationUserLimitedT MaxAcceleration {get;}
							EXCMVarsT.TypeForceHomingLimitedT ForceLimit {get;}

							EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.ParametersT GetVar();
						}

						/// <summary>
						/// Read-only view of further homing values: two user-limited velocities, an
						/// unlimited velocity limit, a message delay, two BoolVar switches and a
						/// timeout.
						/// </summary>
						public interface IExtraParametersT
						{
							EXCMVarsT.TypeVelocityUserLimitedT CrawlingVelocity {get;}
							EXCMVarsT.TypeVelocityUserLimitedT DriveVelocity {get;}
							EXCMVarsT.TypeVelocityT VelocityLimit {get;}
							EXCMVarsT.TypeTimeHomingLimitedT MessageDelay {get;}
							BoolVar GoToAxisZeroPoint {get;}
							BoolVar AutomaticHoming {get;}
							EXCMVarsT.TypeTimeTimeoutLimitedT Timeout {get;}
							EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.ExtraParametersT GetVar();
						}
					}
               
					/// <summary>
					/// Groups the three homing views, method, parameters and extra parameters,
					/// under one node.
					/// </summary>
					public interface IHomingT
					{
						EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.IMethodT Method {get;}
						EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.IParametersT Parameters {get;}
						EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT.IExtraParametersT ExtraParameters {get;}
						EXCMVarsT.CmmoBaseT.DataT.AxisT.HomingT GetVar();
					}
               #endregion HomingT
               /// <summary>
               /// Read-only view of axis measurements; project zero point and both software limits
               /// come as X and Y pairs of distinct types, while the two measured feed constants
               /// share one type.
               /// </summary>
               public interface IMeasurementsT
					{
						EXCMVarsT.PointOfOriginT PointOfOrigin {get;}
						EXCMVarsT.TypePositionAxisZeroPointLimitedT AxisZeroPoint {get;}
						EXCMVarsT.TypeProjectZeroPointLimitedXT ProjectZeroPointX {get;}
						EXCMVarsT.TypeProjectZeroPointLimitedYT ProjectZeroPointY {get;}
						EXCMVarsT.TypePositionSoftwareLimitNegativeLimitedXT SoftwareLimitNegativeX {get;}
						EXCMVarsT.TypePositionSoftwareLimitNegativeLimitedYT SoftwareLimitNegativeY {get;}
						EXCMVarsT.TypePositionSoftwareLimitPositiveLimitedXT SoftwareLimitPositiveX {get;}
						EXCMVarsT.TypePositionSoftwareLimitPositiveLimitedYT SoftwareLimitPositiveY {get;}
						EXCMVarsT.TypeFeedConstantLimitedT FeedConstant {get;}
						EXCMVarsT.TypeFeedConstantMeasuredLimitedT FeedConstantMeasuredM1 {get;}
						EXCMVarsT.TypeFeedConstantMeasuredLimitedT FeedConstantMeasuredM2 {get;}

						EXCMVarsT.CmmoBaseT.DataT.AxisT.MeasurementsT GetVar();
					}
         
					/// <summary>
					/// Read-only view of the axis options; the Type members of Input1 and Input2
					/// are the values the homing target validators read by path.
					/// </summary>
					public interface IOptionsT
					{
						EXCMVarsT.CmmoBaseT.DataT.AxisT.OptionsT.IInput1T Input1 {get;}
						EXCMVarsT.CmmoBaseT.DataT.AxisT.OptionsT.IInput2T Input2 {get;}
						UIntVar SwitchConfiguration {get;}

						EXCMVarsT.CmmoBaseT.DataT.AxisT.OptionsT GetVar();
					}
               #region SetpointsT
               /// <summary>
               /// Read-only view of the setpoint groups: common restrictions, stop decelerations
               /// and direct mode.
               /// </summary>
               public interface ISetpointsT
               {
                  EXCMVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.ICommonRestrictionsT CommonRestrictions { get;}
                  EXCMVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.IStopDecelerationsT StopDecelerations { get;}
                  EXCMVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.IDirectModeT DirectMode { get;}

                  EXCMVarsT.CmmoBaseT.DataT.AxisT.SetpointsT GetVar();
               }
               #endregion SetpointsT
            }
				#endregion AxisT
            #region TraceT
            public partial class TraceT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.ITraceT
            {
               /// <summary>
               /// Only child of the trace node; set in the name constructor or rebound by SetFields
               /// after a copy.
               /// </summary>
               private ConfigurationT configuration;

               /// <summary>
               /// Creates the single Configuration child under the name that SetFields looks up.
               /// </summary>
               public TraceT(string name, VariantFactory varFactory) : base(name)
               {
                  DefaultSaveData = true;
                  Add(configuration = new ConfigurationT("Configuration", varFactory));
                  Fixed = true;
               }

               /// <summary>
               /// The base builds the members from source; SetFields then rebinds the configuration
               /// field, which would otherwise stay null.
               /// </summary>
               public TraceT(EXCMVarsT.CmmoBaseT.DataT.TraceT source) :
                  base(source)
               {
                  SetFields();
               }

               /// <summary>
               /// Protected copy variant passing beginInit and excludeExpressions to the base
               /// before rebinding.
               /// </summary>
               protected TraceT(EXCMVarsT.CmmoBaseT.DataT.TraceT source, bool beginInit, bool excludeExpressions) :
                  base(source, beginInit, excludeExpressions)
               {
                  SetFields();
               }

               /// <summary>
               /// The key must match the name used in the name constructor.
               /// </summary>
               private void SetFields()
               {
                  configuration = (ConfigurationT)Members["Configuration"];
               }

               /// <summary>
               /// Exposes the configuration only through ITraceT.
               /// </summary>
               EXCMVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT EXCMVarsT.CmmoBaseT.DataT.ITraceT.Configuration
               {
                  get { return configuration; }
               }

               /// <summary>
               /// Returns this so ITraceT holders can reach the concrete TraceT.
               /// </summary>
               EXCMVarsT.CmmoBaseT.DataT.TraceT EXCMVarsT.CmmoBaseT.DataT.ITraceT.GetVar()
               {
                  return this;
               }
               #region ConfigurationT
               public partial class ConfigurationT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT
               {
                  /// <summary>
                  /// Cached references to the five configuration children; the interface getters
                  /// return these, so they must be rebound after every copy.
                  /// </summary>
                  private ChannelT channel;
                  private TraceSettingsT traceSettings;
                  private TriggerT trigger;
                  private TraceDisplayModeT displayMode;
                  private BoolVar traceActive;

                  /// <summary>
                  /// Adds the channel array, the trace settings, the trigger, the display mode and
                  /// the TraceActive flag, then fixes the node.
                  /// </summary>
                  public ConfigurationT(string name, VariantFactory varFactory) : base(name)
                  {
                     DefaultSaveData = true;
                     Add(channel = new ChannelT("Channel", varFactory));
                     Add(traceSettings = new TraceSettingsT("TraceSettings", varFactory));
                     Add(trigger = new TriggerT("Trigger", varFactory));
                     Add(displayMode = new TraceDisplayModeT("DisplayMode", varFactory));
                     // TraceActive is a plain BoolVar created without varFactory, so its save
                     // settings are set here directly.
                     Add(traceActive = new BoolVar("TraceActive"));
                     traceActive.DefaultSaveData = true;
                     // TraceActive is marked for default saving but its save mode is NoSave; both
                     // settings are kept side by side.
                     traceActive.SaveMode = Variable.SaveModes.NoSave;
                     Fixed = true;
                  }

                  public ConfigurationT(EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT source) :
                     base(source)
                  {
                     SetFields();
                  }

                  protected ConfigurationT(EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT source, bool beginInit, bool excludeExpressions) :
                     base(source, beginInit, excludeExpressions)
                  {
                     SetFields();
                  }

                  /// <summary>
                  /// Only forwards to the base; unlike MethodT, no validators are attached at this
                  /// level.
                  /// </summary>
                  protected override void DoInit(CalculatorFactory calcFactory)
                  {
                     base.DoInit(calcFactory);
                  }

                  /// <summary>
                  /// Rebinds all five fields by the same names used in the name constructor; a
                  /// wrong type under a name throws InvalidCastException.
                  /// </summary>
                  private void SetFields()
                  {
                     channel = (ChannelT)Members["Channel"];
                     traceSettings = (TraceSettingsT)Members["TraceSettings"];
                     trigger = (TriggerT)Members["Trigger"];
                     displayMode = (TraceDisplayModeT)Members["DisplayMode"];
                     traceActive = (BoolVar)Members["TraceActive"];
                  }

                  /// <summary>
                  /// The channel array is exposed as IChannelT, which offers indexed access and a
                  /// count.
                  /// </summary>
                  EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT EXCMVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.Channel
                  {
                     get { return channel; }
                  }

                  EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT EXCMVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.TraceSettings
                  {
                     get { return traceSettings; }
                  }

                  EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT EXCMVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.Trigger
                  {
                     get { return trigger; }
                  }

                  EXCMVarsT.TraceDisplayModeT EXCMVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.DisplayMode
                  {
                     get { return displayMode; }
                  }
                  /// <summary>
                  /// Exposes the TraceActive flag through IConfigurationT only.
                  /// </summary>
                  BoolVar EXCMVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.TraceActive
                  {
                     get { return traceActive; }
                  }

                  /// <summary>
                  /// Returns this so IConfigurationT holders can reach the concrete ConfigurationT.
                  /// </summary>
                  EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT EXCMVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.GetVar()
                  {
                     return this;
                  }
                  #region TraceSettingsT
                  /// <summary>
                  /// Timing of a trace: resolution, duration and delay as limited time types, plus
                  /// two integer counts.
                  /// </summary>
                  public class TraceSettingsT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT
                  {
                     /// <summary>
                     /// Cached child references, assigned in the name constructor or rebound by
                     /// SetFields after a copy.
                     /// </summary>
                     private TypeTimeTraceResolutionLimitedT resolution;
                     private TypeTimeTraceDurationLimitedT duration;
                     private TypeTimeTraceDelayLimitedT delay;
                     private IntVar valueCount;
                     private IntVar valueCountDelay;

                     /// <summary>
                     /// Adds the three time values from varFactory and the two counts as plain
                     /// IntVars.
                     /// </summary>
                     public TraceSettingsT(string name, VariantFactory varFactory) : base(name)
                     {
                        DefaultSaveData = true;
                        Add(resolution = new TypeTimeTraceResolutionLimitedT("Resolution", varFactory));
                        Add(duration = new TypeTimeTraceDurationLimitedT("Duration", varFactory));
                        Add(delay = new TypeTimeTraceDelayLimitedT("Delay", varFactory));
                        Add(valueCount = new IntVar("ValueCount"));
                        Add(valueCountDelay = new IntVar("ValueCountDelay"));
                        // The two IntVars are marked for default saving one by one; the typed time
                        // children get no such call in this constructor.
                        valueCountDelay.DefaultSaveData = true;
                        valueCount.DefaultSaveData = true;
                        Fixed = true;
                     }

                     public TraceSettingsT(EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TraceSettingsT source) :
                        base(source)
                     {
                        SetFields();
                     }

                     protected TraceSettingsT(EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TraceSettingsT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                     {
                        SetFields();
                     }

                     protected override void DoInit(CalculatorFactory calcFactory)
                     {
                        base.DoInit(calcFactory);
                     }

                     /// <summary>
                     /// Keys must match the five names used in the name constructor.
                     /// </summary>
                     private void SetFields()
                     {
                        resolution = (TypeTimeTraceResolutionLimitedT)Members["Resolution"];
                        duration = (TypeTimeTraceDurationLimitedT)Members["Duration"];
                        delay = (TypeTimeTraceDelayLimitedT)Members["Delay"];
                        valueCount = (IntVar)Members["ValueCount"];
                        valueCountDelay = (IntVar)Members["ValueCountDelay"];
                     }

                     /// <summary>
                     /// Explicit implementations, so these values are reachable only through
                     /// ITraceSettingsT.
                     /// </summary>
                     EXCMVarsT.TypeTimeTraceResolutionLimitedT EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT.Resolution
                     {
                        get { return resolution; }
                     }

                     EXCMVarsT.TypeTimeTraceDurationLimitedT EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT.Duration
                     {
                        get { return duration; }
                     }

                     EXCMVarsT.TypeTimeTraceDelayLimitedT EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT.Delay
                     {
                        get { return delay; }
                     }
                     IntVar EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT.ValueCount
                     {
                        get { return valueCount; }
                     }
                     IntVar EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT.ValueCountDelay
                     {
                        get { return valueCountDelay; }
                     }

                     /// <summary>
                     /// Returns this so ITraceSettingsT holders can reach the concrete
                     /// TraceSettingsT.
                     /// </summary>
                     EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TraceSettingsT EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITraceSettingsT.GetVar()
                     {
                        return this;
                     }
                  }
                  #endregion TraceSettingsT
                  #region ChannelT
                  /// <summary>
                  /// Array node of trace channels; items are reached by index, so there are no
                  /// cached fields to rebind after a copy.
                  /// </summary>
                  public class ChannelT : GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT
                  {
                     /// <summary>
                     /// A TraceChannelT named Item is passed to the base as the template member,
                     /// and TemplateMember.BeginInit is called on it before the real items are
                     /// added.
                     /// </summary>
                     public ChannelT(string name, VariantFactory varFactory) : base(name, new TraceChannelT("Item", varFactory))
                     {
                        DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        // The name constructor adds four items, Item0 to Item3, each a separate
                        // TraceChannelT from varFactory.
                        Add(new TraceChannelT("Item0", varFactory));
                        Add(new TraceChannelT("Item1", varFactory));
                        Add(new TraceChannelT("Item2", varFactory));
                        Add(new TraceChannelT("Item3", varFactory));
                     }

                     /// <summary>
                     /// No SetFields is needed here because the indexer reads Members directly.
                     /// </summary>
                     public ChannelT(EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ChannelT source) :
                        base(source)
                     {
                     }

                     protected ChannelT(EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ChannelT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                     {
                     }

                     /// <summary>
                     /// Casts the member at index i to ITraceChannelT; the valid range of i is
                     /// whatever Members accepts.
                     /// </summary>
                     EXCMVarsT.ITraceChannelT EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT.this[int i]
                     {
                        get { return (ITraceChannelT)Members[i]; }
                     }

                     /// <summary>
                     /// Returns the base Count, which after the name constructor includes the four
                     /// items it added.
                     /// </summary>
                     int EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT.GetCount()
                     {
                        return Count;
                     }

                     /// <summary>
                     /// Returns this so IChannelT holders can reach the concrete ChannelT.
                     /// </summary>
                     EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ChannelT EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT.GetVar()
                     {
                        return this;
                     }
                  }
                  #endregion ChannelT
                  #region TriggerT
                  public partial class TriggerT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.ITriggerT
                  {
                     /// <summary>
                     /// Cached trigger children: data type, digital and numeric data, a threshold,
                     /// an edge and a mode.
                     /// </summary>
                     private TraceDataTypesT dataType;
                     private TraceDigitalDataT digitalData;
                     private TraceNumericDataT numericData;
                     private DoubleVar threshold;
                     private TraceTriggerEdgesT edge;
                     private TraceTriggerModesT mode;

                     /// <summary>
                     /// Adds the six children under the names used for lookup after a copy, then
                     /// fixes the node.
                     /// </summary>
                     public TriggerT(string name, VariantFactory varFactory) : base(name)
                     {
                        DefaultSaveData = true;
                        Add(dataType = new TraceDataTypesT("DataType", varFactory));
                        Add(digitalData = new TraceDigitalDataT("DigitalData", varFactory));
                        Add(numericData = new TraceNumericDataT("NumericData", varFactory));
                        // The threshold is a plain DoubleVar created without varFactory, so its
                        // save flag is set separately below.
                        Add(threshold = new DoubleVar("Threshold"));
                        Add(edge = new TraceTriggerEdgesT("Edge", varFactory));
                        Add(mode = new TraceTriggerModesT("Mode", varFactory));
                        threshold.DefaultSaveData = true;
                        Fixed = true;
                     }

                     /// <summary>
                     /// The base builds the members from source; SetFields then rebinds the cached
                     /// fields by name.
                     /// </summary>
                     public TriggerT(EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TriggerT source) :
                        base(source)
                     {
                        SetFields();
                     }

                     /// <summary>
                     /// Protected copy variant passing beginInit and excludeExpressions to the base
                     /// before rebinding the fields.
                     /// </summary>
                     protected TriggerT(EXCMVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TriggerT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                     {
                        SetFields();
                     }
                  }
                  #endregion TriggerT
               }
               #endregion ConfigurationT
            }
            #endregion TraceT
			}
         #endregion DataT
      }
      #endregion CmmoBaseT
	}
}
