#pragma warning disable 1591
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
	using System;
	using Zallevia.TORNETOR.PlugInBase;
	using Zallevia.TORNETOR.PlugInBase.Drives;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
	
	
	/// <SUMMARY>
	/// Class defines the PluginMemory variables
	/// </SUMMARY>
	public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
	{
		
	public partial class CmmoBaseT: GenBaseComplexVar, ICmmoBaseT
	{
		public partial class DataT: GenBaseComplexVar, IDataT
		{
			public partial class AxisT: GenBaseComplexVar, IAxisT
			{
				public partial class HomingT: GenBaseComplexVar, IHomingT
				{
				
				
					public partial class ExtraParametersT : GenBaseComplexVar, IExtraParametersT
					{
					
						/// <SUMMARY>
						/// Constructor for defining normal variable.
						/// </SUMMARY>
						public ExtraParametersT(
							String name, 
							VariantFactory varFactory) : 
							base(name)
						{
						
							// Marks the whole group for saving. Of the children, only the two
							// BoolVar members below get DefaultSaveData set here; the velocity and
							// time children keep whatever default their own types give them.
							this.DefaultSaveData = true;
							// Each child is registered under the string passed to its constructor.
							// SetFields later looks members up by exactly these strings, so a name
							// changed here must be changed there too, or copies will fail to
							// rebind.
							this.Add(this.crawlingVelocity = new TypeVelocityUserLimitedT("CrawlingVelocity", varFactory));
							this.Add(this.driveVelocity = new TypeVelocityUserLimitedT("DriveVelocity", varFactory));
							this.Add(this.velocityLimit = new TypeVelocityT("VelocityLimit", varFactory));
							this.Add(this.messageDelay = new TypeTimeHomingLimitedT("MessageDelay", varFactory));
							this.Add(this.goToAxisZeroPoint = new BoolVar("GoToAxisZeroPoint"));
							this.Add(this.automaticHoming = new BoolVar("AutomaticHoming"));
							this.Add(this.timeout = new TypeTimeTimeoutLimitedT("Timeout", varFactory));
							// Set after Add, on the same instances the fields hold, so the flag
							// applies to the registered children.
							this.automaticHoming.DefaultSaveData = true;
							this.goToAxisZeroPoint.DefaultSaveData = true;

							// Runs only after every child has been added, so the member set is
							// complete before the group is marked fixed.
							this.Fixed = true;	
						}
	
						/// <SUMMARY>
						/// Constructor for making a copy of a variable.
						/// </SUMMARY>
						public ExtraParametersT(
							ExtraParametersT source) : 
							base(source)
						{
							// The C# base(source) call runs before this body, so Members is
							// already populated from the source. The typed fields start out null
							// in a copy, and without this call every interface getter below would
							// return null.
							this.SetFields();
						}
						
						/// <SUMMARY>
						/// Constructor for making a copy of a variable.
						/// Special version with more paramters for internal use
						/// (not supposed to use in application).
						/// </SUMMARY>
						protected ExtraParametersT(
							ExtraParametersT source,
							bool beginInit, 
							bool excludeExpressions) : 
							base(source, beginInit, excludeExpressions)
						{
							// Same rebinding as the public copy constructor. The beginInit and
							// excludeExpressions flags only go to the base copy and do not change
							// which fields are rebound.
							this.SetFields();
						}

						/// <summary>
						/// Adds nothing beyond base initialization: unlike MethodT and OptionsT,
						/// this group attaches no validators or expressions.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						private void SetFields()
						{
							// Each cast throws InvalidCastException if the member stored under
							// that name has a different type, so a child's type in the constructor
							// and its cast here must stay the same.
							this.crawlingVelocity = (TypeVelocityUserLimitedT)this.Members["CrawlingVelocity"];
							this.driveVelocity = (TypeVelocityUserLimitedT)this.Members["DriveVelocity"];
							this.velocityLimit = (TypeVelocityT)this.Members["VelocityLimit"];
							this.messageDelay = (TypeTimeHomingLimitedT)this.Members["MessageDelay"];
							this.goToAxisZeroPoint = (BoolVar)this.Members["GoToAxisZeroPoint"];
							this.automaticHoming = (BoolVar)this.Members["AutomaticHoming"];
							this.timeout = (TypeTimeTimeoutLimitedT)this.Members["Timeout"];
						}
			
						/// <summary>
						/// These are explicit interface implementations, so the getters are
						/// reachable only through an IExtraParametersT reference, not through a
						/// variable typed as ExtraParametersT.
						/// </summary>
						TypeVelocityUserLimitedT IExtraParametersT.CrawlingVelocity
						{
							get
							{
								return this.crawlingVelocity;
							}
						}

						TypeVelocityUserLimitedT IExtraParametersT.DriveVelocity
						{
							get
							{
								return this.driveVelocity;
							}
						}

						TypeVelocityT IExtraParametersT.VelocityLimit
						{
							get
							{
								return this.velocityLimit;
							}
						}

						TypeTimeHomingLimitedT IExtraParametersT.MessageDelay
						{
							get
							{
								return this.messageDelay;
							}
						}
 
						BoolVar IExtraParametersT.GoToAxisZeroPoint
						{
							get
							{
								return this.goToAxisZeroPoint;
							}
						}
 
						BoolVar IExtraParametersT.AutomaticHoming
						{
							get
							{
								return this.automaticHoming;
							}
						}
 
						TypeTimeTimeoutLimitedT IExtraParametersT.Timeout
						{
							get
							{
								return this.timeout;
							}
						}
 	
						/// <summary>
						/// Returns this same object, not a copy, so callers holding only the
						/// interface can get back to the concrete class.
						/// </summary>
						ExtraParametersT IExtraParametersT.GetVar()
						{
							return this;
						}
					}

				
					/// <summary>
					/// Groups the homing target, direction and execution order, and validates the
					/// target against the input types configured under Options.
					/// </summary>
					public class MethodT : GenBaseComplexVar, IMethodT
					{
						/// <summary>
						/// Bound either by the name constructor or by SetFields after a copy, and
						/// used by DoInit to attach validators.
						/// </summary>
						private HomingMethodTargetsT target;
						private HomingMethodDirectionsT direction;
						private HomingExecutionOrderT executionOrder;
					
						/// <SUMMARY>
						/// Constructor for defining normal variable.
						/// </SUMMARY>
						public MethodT(
							String name, 
							VariantFactory varFactory) : 
							base(name)
						{
						
							this.DefaultSaveData = true;
							this.Add(this.target = new HomingMethodTargetsT("Target", varFactory));
							this.Add(this.direction = new HomingMethodDirectionsT("Direction", varFactory));
							this.Add(this.executionOrder = new HomingExecutionOrderT("ExecutionOrder", varFactory));

							this.Fixed = true;	
						}
	
						/// <SUMMARY>
						/// Constructor for making a copy of a variable.
						/// </SUMMARY>
						public MethodT(
							MethodT source) : 
							base(source)
						{
							this.SetFields();
						}
						
						/// <SUMMARY>
						/// Constructor for making a copy of a variable.
						/// Special version with more paramters for internal use
						/// (not supposed to use in application).
						/// </SUMMARY>
						protected MethodT(
							MethodT source,
							bool beginInit, 
							bool excludeExpressions) : 
							base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}

						/// <summary>
						/// Validators are attached only after base.DoInit, using the supplied
						/// calcFactory. Their expressions are strings, so renaming Options, Input1,
						/// Input2 or Type elsewhere is not caught at compile time.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
							
							// Works like the validator that follows and uses the same message key.
							// {this} != 2 & {this} != 5 is false only for targets 2 and 5, and the
							// third expression is true only while neither input's Type equals 3.
							// For example, with target 5 and both types 0, the first is false and
							// the third is true.
							this.target.AddValidator(new Validator(
								"{this} != 2 & {this} != 5",
								"ErrorProvider_ValidHomingMethod",
								"{CmmoBase.Data.Axis.Options.Input1.Type} != 3 & {CmmoBase.Data.Axis.Options.Input2.Type} != 3",
								true,
								calcFactory));
							// Rejects target value 1 with the same message key while neither
							// Input1.Type nor Input2.Type is a limit switch (1 or 2).
							this.target.AddValidator(new Validator(
								"{this} != 1",
								"ErrorProvider_ValidHomingMethod",
								"{CmmoBase.Data.Axis.Options.Input1.Type} != 1 & {CmmoBase.Data.Axis.Options.Input2.Type} != 1 & {CmmoBase.Data.Axis.Options.Input1.Type} != 2 & {CmmoBase.Data.Axis.Options.Input2.Type} != 2",
								true,
								calcFactory));
						}

						/// <summary>
						/// Names and casts must match the three Add calls in the name constructor.
						/// </summary>
						private void SetFields()
						{
							this.target = (HomingMethodTargetsT)this.Members["Target"];
							this.direction = (HomingMethodDirectionsT)this.Members["Direction"];
							this.executionOrder = (HomingExecutionOrderT)this.Members["ExecutionOrder"];
						}
			
						/// <summary>
						/// Exposes the same instance that DoInit attached the validators to, so
						/// reads through the interface see the validated variable.
						/// </summary>
						HomingMethodTargetsT IMethodT.Target
						{
							get
							{
								return this.target;
							}
						}

						HomingMethodDirectionsT IMethodT.Direction
						{
							get
							{
								return this.direction;
							}
						}

						HomingExecutionOrderT IMethodT.ExecutionOrder
						{
							get
							{
								return this.executionOrder;
							}
						}
 	
						/// <summary>
						/// Returns this instance itself, not a copy.
						/// </summary>
						MethodT IMethodT.GetVar()
						{
							return this;
						}
					}

				
					/// <summary>
					/// Groups search velocity, maximum acceleration and force limit. Because it has
					/// no DoInit override, only base initialization applies to it.
					/// </summary>
					public class ParametersT : GenBaseComplexVar, IParametersT
					{
						private TypeVelocityHomingLimitedT searchVelocity;
						private TypeAccelerationUserLimitedT maxAcceleration;
						private TypeForceHomingLimitedT forceLimit;
					
						/// <SUMMARY>
						/// Constructor for defining normal variable.
						/// </SUMMARY>
						public ParametersT(
							String name, 
							VariantFactory varFactory) : 
							base(name)
						{
						
							// Marks the group for saving. No child's DefaultSaveData is set
							// explicitly here.
							this.DefaultSaveData = true;
							this.Add(this.searchVelocity = new TypeVelocityHomingLimitedT("SearchVelocity", varFactory));
							this.Add(this.maxAcceleration = new TypeAccelerationUserLimitedT("MaxAcceleration", varFactory));
							this.Add(this.forceLimit = new TypeForceHomingLimitedT("ForceLimit", varFactory));

							this.Fixed = true;	
						}
	
						/// <SUMMARY>
						/// Constructor for making a copy of a variable.
						/// </SUMMARY>
						public ParametersT(
							ParametersT source) : 
							base(source)
						{
							// Rebinds the three typed fields from the Members copied by
							// base(source).
							this.SetFields();
						}
						
						/// <SUMMARY>
						/// Constructor for making a copy of a variable.
						/// Special version with more paramters for internal use
						/// (not supposed to use in application).
						/// </SUMMARY>
						protected ParametersT(
							ParametersT source,
							bool beginInit, 
							bool excludeExpressions) : 
							base(source, beginInit, excludeExpressions)
						{
							// Same rebinding as the public copy constructor, after the flagged
							// base copy.
							this.SetFields();
						}

						/// <summary>
						/// Keys and casts must match the three Add calls in the name constructor.
						/// </summary>
						private void SetFields()
						{
							this.searchVelocity = (TypeVelocityHomingLimitedT)this.Members["SearchVelocity"];
							this.maxAcceleration = (TypeAccelerationUserLimitedT)this.Members["MaxAcceleration"];
							this.forceLimit = (TypeForceHomingLimitedT)this.Members["ForceLimit"];
						}
			
						TypeVelocityHomingLimitedT IParametersT.SearchVelocity
						{
							get
							{
								return this.searchVelocity;
							}
						}

						TypeAccelerationUserLimitedT IParametersT.MaxAcceleration
						{
							get
							{
								return this.maxAcceleration;
							}
						}

						TypeForceHomingLimitedT IParametersT.ForceLimit
						{
							get
							{
								return this.forceLimit;
							}
						}
 	
						/// <summary>
						/// Returns this same object so interface holders can reach the concrete
						/// ParametersT.
						/// </summary>
						ParametersT IParametersT.GetVar()
						{
							return this;
						}
					}

					/// <summary>
					/// A read-only view of the extra homing parameters. Each getter returns the
					/// live child variable.
					/// </summary>
					public interface IExtraParametersT
					{
						TypeVelocityUserLimitedT CrawlingVelocity {get;}
						
						TypeVelocityUserLimitedT DriveVelocity {get;}
						
						TypeVelocityT VelocityLimit {get;}
						
						TypeTimeHomingLimitedT MessageDelay {get;}
						
						BoolVar GoToAxisZeroPoint {get;}
						
						BoolVar AutomaticHoming {get;}
						
						TypeTimeTimeoutLimitedT Timeout {get;}
						
						ExtraParametersT GetVar();
					}

					/// <summary>
					/// A read-only view of the homing method. Target is the variable that carries
					/// the two validators.
					/// </summary>
					public interface IMethodT
					{
						HomingMethodTargetsT Target {get;}
						
						HomingMethodDirectionsT Direction {get;}
						
						HomingExecutionOrderT ExecutionOrder {get;}
						
						MethodT GetVar();
					}

					/// <summary>
					/// A read-only view of the homing parameters.
					/// </summary>
					public interface IParametersT
					{
						TypeVelocityHomingLimitedT SearchVelocity {get;}
						
						TypeAccelerationUserLimitedT MaxAcceleration {get;}
						
						TypeForceHomingLimitedT ForceLimit {get;}
						
						ParametersT GetVar();
					}
				}
 

				/// <summary>
				/// Holds the two input configurations and SwitchConfiguration, a UIntVar that
				/// DoInit binds to an expression over both inputs.
				/// </summary>
				public class OptionsT : GenBaseComplexVar, IOptionsT
				{
					private Input1T input1;
					private Input2T input2;
					/// <summary>
					/// Unlike the other children, it is a plain UIntVar that is given a computed
					/// expression rather than a typed variable.
					/// </summary>
					private UIntVar switchConfiguration;
					
					/// <SUMMARY>
					/// Constructor for defining normal variable.
					/// </SUMMARY>
					public OptionsT(
						String name, 
						VariantFactory varFactory) : 
						base(name)
					{
						
						this.DefaultSaveData = true;
						this.Add(this.input1 = new Input1T("Input1", varFactory));
						this.Add(this.input2 = new Input2T("Input2", varFactory));
						// Registered under "SwitchConfiguration", the key SetFields uses to rebind
						// it after a copy.
						this.Add(this.switchConfiguration = new UIntVar("SwitchConfiguration"));
						// Only this child gets DefaultSaveData set explicitly; Input1 and Input2
						// set the flag on themselves in their own constructors.
						this.switchConfiguration.DefaultSaveData = true;

						this.Fixed = true;	
					}
	
					/// <SUMMARY>
					/// Constructor for making a copy of a variable.
					/// </SUMMARY>
					public OptionsT(
						OptionsT source) : 
						base(source)
					{
						this.SetFields();
					}
						
					/// <SUMMARY>
					/// Constructor for making a copy of a variable.
					/// Special version with more paramters for internal use
					/// (not supposed to use in application).
					/// </SUMMARY>
					protected OptionsT(
						OptionsT source,
						bool beginInit, 
						bool excludeExpressions) : 
						base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);

						// Passes Input1.Type, Input1.TypeSpecial, Input2.Type and
						// Input2.TypeSpecial, in that order, to ConvertToSwitchConfiguration.
						// SwitchConfiguration is therefore derived from these four values. The
						// same Type values also drive the target validators in MethodT.
						this.switchConfiguration.AddExpression("ConvertToSwitchConfiguration({CmmoBase.Data.Axis.Options.Input1.Type}, {CmmoBase.Data.Axis.Options.Input1.TypeSpecial}, {CmmoBase.Data.Axis.Options.Input2.Type}, {CmmoBase.Data.Axis.Options.Input2.TypeSpecial})", calcFactory);
					}

					private void SetFields()
					{
						// Keys must match the names used in the constructor; the nested Input
						// classes have their own copy constructors and SetFields.
						this.input1 = (Input1T)this.Members["Input1"];
						this.input2 = (Input2T)this.Members["Input2"];
						this.switchConfiguration = (UIntVar)this.Members["SwitchConfiguration"];
					}
			
					/// <summary>
					/// Returns the input through its interface type, IInput1T, not the concrete
					/// Input1T.
					/// </summary>
					IInput1T IOptionsT.Input1
					{
						get
						{
							return this.input1;
						}
					}

					IInput2T IOptionsT.Input2
					{
						get
						{
							return this.input2;
						}
					}
 
					/// <summary>
					/// Returns the variable bound to the ConvertToSwitchConfiguration expression in
					/// DoInit.
					/// </summary>
					UIntVar IOptionsT.SwitchConfiguration
					{
						get
						{
							return this.switchConfiguration;
						}
					}
 	
					/// <summary>
					/// Returns this same object.
					/// </summary>
					OptionsT IOptionsT.GetVar()
					{
						return this;
					}


					
					/// <summary>
					/// Holds Type, TypeSpecial and SelectedType for the first input. Input2T has
					/// the same members and names, so a change to one class usually has to be
					/// repeated in the other.
					/// </summary>
					public class Input1T : GenBaseComplexVar, IInput1T
					{
						private AxisOptionsInputTypesT type;
						private AxisOptionsInputTypesSpecialT typeSpecial;
						/// <summary>
						/// Constructed by the name constructor or rebound by SetFields under the
						/// key "SelectedType".
						/// </summary>
						private AxisOptionsInputSelectedTypeT selectedType;
					
						/// <SUMMARY>
						/// Constructor for defining normal variable.
						/// </SUMMARY>
						public Input1T(
							String name, 
							VariantFactory varFactory) : 
							base(name)
						{
						
							// Each Input class marks itself for saving, independently of the
							// enclosing OptionsT.
							this.DefaultSaveData = true;
							// The path {CmmoBase.Data.Axis.Options.Input1.Type} in the expressions
							// resolves to this child by its name "Type", so renaming it breaks
							// those expressions.
							this.Add(this.type = new AxisOptionsInputTypesT("Type", varFactory));
							this.Add(this.typeSpecial = new AxisOptionsInputTypesSpecialT("TypeSpecial", varFactory));
							this.Add(this.selectedType = new AxisOptionsInputSelectedTypeT("SelectedType", varFactory));

							this.Fixed = true;	
						}
	
						/// <SUMMARY>
						/// Constructor for making a copy of a variable.
						/// </SUMMARY>
						public Input1T(
							Input1T source) : 
							base(source)
						{
							// Rebinds the three typed fields from the copied Members.
							this.SetFields();
						}
						
						/// <SUMMARY>
						/// Constructor for making a copy of a variable.
						/// Special version with more paramters for internal use
						/// (not supposed to use in application).
						/// </SUMMARY>
						protected Input1T(
							Input1T source,
							bool beginInit, 
							bool excludeExpressions) : 
							base(source, beginInit, excludeExpressions)
						{
							// Same rebinding after the flagged base copy.
							this.SetFields();
						}

						/// <summary>
						/// Keys and casts must match the constructor's Add calls.
						/// </summary>
						private void SetFields()
						{
							this.type = (AxisOptionsInputTypesT)this.Members["Type"];
							this.typeSpecial = (AxisOptionsInputTypesSpecialT)this.Members["TypeSpecial"];
							this.selectedType = (AxisOptionsInputSelectedTypeT)this.Members["SelectedType"];
						}
			
						AxisOptionsInputTypesT IInput1T.Type
						{
							get
							{
								return this.type;
							}
						}

						AxisOptionsInputTypesSpecialT IInput1T.TypeSpecial
						{
							get
							{
								return this.typeSpecial;
							}
						}

						AxisOptionsInputSelectedTypeT IInput1T.SelectedType
						{
							get
							{
								return this.selectedType;
							}
						}
 	
						/// <summary>
						/// Returns this instance, not a copy.
						/// </summary>
						Input1T IInput1T.GetVar()
						{
							return this;
						}
					}

				
					/// <summary>
					/// The second input, with the same structure as Input1T. Its Type is read as
					/// {CmmoBase.Data.Axis.Options.Input2.Type} by the validators and the switch
					/// configuration expression.
					/// </summary>
					public class Input2T : GenBaseComplexVar, IInput2T
					{
						private AxisOptionsInputTypesT type;
						private AxisOptionsInputTypesSpecialT typeSpecial;
						private AxisOptionsInputSelectedTypeT selectedType;
					
						/// <SUMMARY>
						/// Constructor for defining normal variable.
						/// </SUMMARY>
						public Input2T(
							String name, 
							VariantFactory varFactory) : 
							base(name)
						{
						
							this.DefaultSaveData = true;
							// Named "Type" so that path expressions containing Input2.Type resolve
							// to this child.
							this.Add(this.type = new AxisOptionsInputTypesT("Type", varFactory));
							this.Add(this.typeSpecial = new AxisOptionsInputTypesSpecialT("TypeSpecial", varFactory));
							this.Add(this.selectedType = new AxisOptionsInputSelectedTypeT("SelectedType", varFactory));

							this.Fixed = true;	
						}
	
						/// <SUMMARY>
						/// Constructor for making a copy of a variable.
						/// </SUMMARY>
						public Input2T(
							Input2T source) : 
							base(source)
						{
							// Rebinds the typed fields after base(source) has populated Members.
							this.SetFields();
						}
						
						/// <SUMMARY>
						/// Constructor for making a copy of a variable.
						/// Special version with more paramters for internal use
						/// (not supposed to use in application).
						/// </SUMMARY>
						protected Input2T(
							Input2T source,
							bool beginInit, 
							bool excludeExpressions) : 
							base(source, beginInit, excludeExpressions)
						{
							// Same rebinding after the flagged base copy.
							this.SetFields();
						}

						/// <summary>
						/// Keys and casts must match the constructor's Add calls.
						/// </summary>
						private void SetFields()
						{
							this.type = (AxisOptionsInputTypesT)this.Members["Type"];
							this.typeSpecial = (AxisOptionsInputTypesSpecialT)this.Members["TypeSpecial"];
							this.selectedType = (AxisOptionsInputSelectedTypeT)this.Members["SelectedType"];
						}
			
						AxisOptionsInputTypesT IInput2T.Type
						{
							get
							{
								return this.type;
							}
						}

						AxisOptionsInputTypesSpecialT IInput2T.TypeSpecial
						{
							get
							{
								return this.typeSpecial;
							}
						}

						AxisOptionsInputSelectedTypeT IInput2T.SelectedType
						{
							get
							{
								return this.selectedType;
							}
						}
 	
						/// <summary>
						/// Returns this same object.
						/// </summary>
						Input2T IInput2T.GetVar()
						{
							return this;
						}
					}

					/// <summary>
					/// A read-only view of the first input. Its members match IInput2T, but the two
					/// are separate types.
					/// </summary>
					public interface IInput1T
					{
						AxisOptionsInputTypesT Type {get;}
						
						AxisOptionsInputTypesSpecialT TypeSpecial {get;}
						
						AxisOptionsInputSelectedTypeT SelectedType {get;}
						
						Input1T GetVar();
					}

					/// <summary>
					/// A read-only view of the second input.
					/// </summary>
					public interface IInput2T
					{
						AxisOptionsInputTypesT Type {get;}
						
						AxisOptionsInputTypesSpecialT TypeSpecial {get;}
						
						AxisOptionsInputSelectedTypeT SelectedType {get;}
						
						Input2T GetVar();
					}
				}
 
				/// <summary>
				/// A read-only view of homing, split into method, parameters and extra parameters,
				/// each typed by an interface nested in HomingT.
				/// </summary>
				public interface IHomingT
				{
					HomingT.IMethodT Method {get;}
					
					HomingT.IParametersT Parameters {get;}
					
					HomingT.IExtraParametersT ExtraParameters {get;}
					
					HomingT GetVar();
				}

				/// <summary>
				/// A read-only view of the axis options, with the two inputs and the derived switch
				/// configuration.
				/// </summary>
				public interface IOptionsT
				{
					OptionsT.IInput1T Input1 {get;}
					
					OptionsT.IInput2T Input2 {get;}
					
					UIntVar SwitchConfiguration {get;}
					
					OptionsT GetVar();
				}
				
				/// <summary>
				/// A read-only view of axis measurements. X and Y values are exposed as separately
				/// typed members, and the two measured feed constants share one type.
				/// </summary>
				public interface IMeasurementsT
				{
					PointOfOriginT PointOfOrigin {get;}
					
					TypePositionAxisZeroPointLimitedT AxisZeroPoint {get;}
					
					TypeProjectZeroPointLimitedXT ProjectZeroPointX {get;}
					
					TypeProjectZeroPointLimitedYT ProjectZeroPointY {get;}
					
					TypePositionSoftwareLimitNegativeLimitedXT SoftwareLimitNegativeX {get;}
					
					TypePositionSoftwareLimitNegativeLimitedYT SoftwareLimitNegativeY {get;}
					
					TypePositionSoftwareLimitPositiveLimitedXT SoftwareLimitPositiveX {get;}
					
					TypePositionSoftwareLimitPositiveLimitedYT SoftwareLimitPositiveY {get;}
					
					TypeFeedConstantLimitedT FeedConstant {get;}
					
					TypeFeedConstantMeasuredLimitedT FeedConstantMeasuredM1 {get;}
					
					TypeFeedConstantMeasuredLimitedT FeedConstantMeasuredM2 {get;}
					
					MeasurementsT GetVar();
				}
				

				/// <summary>
				/// A read-only view of the setpoint groups, each typed by an interface nested in
				/// SetpointsT.
				/// </summary>
				public interface ISetpointsT
				{
					SetpointsT.ICommonRestrictionsT CommonRestrictions {get;}
					
					SetpointsT.IStopDecelerationsT StopDecelerations {get;}
					
					SetpointsT.IDirectModeT DirectMode {get;}
					
					SetpointsT GetVar();
				}
			}
	
 			/// <summary>
 			/// A read-only view of application data. ControlProfile is exposed as a concrete type,
 			/// not as an interface.
 			/// </summary>
 			public interface IApplicationDataT
			{
				ControlProfilesT ControlProfile {get;}
				
				ApplicationDataT.ISettingsT Settings {get;}
				
				ApplicationDataT.IUsedFunctionsT UsedFunctions {get;}
				
				ApplicationDataT.IDigitalIOT DigitalIO {get;}
				
				ApplicationDataT GetVar();
			}
			
			/// <summary>
			/// The axis interface under DataT. It is a different type from ConfigurationT.IAxisT
			/// referenced below, despite the shared name.
			/// </summary>
			public interface IAxisT
			{
				AxisT.ISetpointsT Setpoints {get;}
				
				AxisT.IOptionsT Options {get;}
				
				AxisT.IHomingT Homing {get;}
				
				AxisT.IMeasurementsT Measurements {get;}
				
				AxisT GetVar();
			}

			/// <summary>
			/// A read-only view of configuration. Its Axis member uses the interface nested in
			/// ConfigurationT, not the IAxisT declared above.
			/// </summary>
			public interface IConfigurationT
			{
				ConfigurationT.IControllerT Controller {get;}
				
				ConfigurationT.IMotorT Motor {get;}
				
				ConfigurationT.IAxisT Axis {get;}
				
				ConfigurationT.IExcmT Excm {get;}
				
				ConfigurationT GetVar();
			}
			
			/// <summary>
			/// A read-only view of the controller. ClosedLoop is typed by an unqualified
			/// IClosedLoopT, while the other members use interfaces nested in ControllerT.
			/// </summary>
			public interface IControllerT
			{
				ControllerT.IFieldbusT Fieldbus {get;}
				
				ControllerT.IRecordTableT RecordTable {get;}
				
				ControllerT.IJogModeT JogMode {get;}
				
				ControllerT.IMessagesT Messages {get;}
				
				IClosedLoopT ClosedLoop {get;}
				
				ControllerT.IErrorManagementT ErrorManagement {get;}
				
				ControllerT GetVar();
			}
		}
	}
	}
}
