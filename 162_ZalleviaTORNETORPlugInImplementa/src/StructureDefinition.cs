/*
 * Defines a nested tree of editor variables for one axis: the settings of two axis inputs, plus
 * the homing method, parameters, extra parameters and options. Each composite node builds its
 * children in its name-and-factory constructor and registers them with Add under fixed names. It
 * turns on DefaultSaveData and sets Fixed last. The copy constructors let the base copy the
 * members, then call SetFields, which re-reads each child from Members by the same names so the
 * private fields point at the copy's own children. Children are read through explicitly
 * implemented interfaces whose GetVar returns the concrete node, and the homing method node
 * attaches two validators in DoInit that read the axis input types by path.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
	#region using statements

	using System;

	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.EditorSDK.Services;
	using Zallevia.EditorSDK.NodeBase;
	using Zallevia.EditorSDK.Enums;

	#endregion
	/// <summary>
	/// Exposes the root CmmoBase node of this variable tree on top of the drive variable interface;
	/// CMMOSTVarsT implements it.
	/// </summary>
	public interface ICMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT {
		CMMOSTVarsT.CmmoBaseT CmmoBase {
			get;
		}
	}



	public partial class CMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMOSTVarsT {
		#region CmmoBase
		public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT {
			#region Data
			public partial class DataT : GenBaseComplexVar, IDataT {
				#region Axis
				public partial class AxisT : GenBaseComplexVar, IAxisT {
					#region Measurements
					public partial class MeasurementsT : GenBaseComplexVar, IMeasurementsT {
						/// <summary>
						/// Returns the node itself, so code holding only the interface can reach
						/// the concrete MeasurementsT and its base-class members.
						/// </summary>
						MeasurementsT IMeasurementsT.GetVar() {
							return this;
						}
					}
					#endregion
					#region Options
					/// <summary>
					/// Holds the settings of the two axis inputs. The homing method validators read
					/// Input1.Type and Input2.Type by the path CmmoBase.Data.Axis.Options, so
					/// renaming this node or its children changes what those expressions refer to.
					/// </summary>
					public class OptionsT : GenBaseComplexVar, IOptionsT {
						#region nested variables
						/// <summary>
						/// Shortcuts into Members. The building constructor sets them and SetFields
						/// sets them on a copy; they are only read through the interface
						/// properties.
						/// </summary>
						private Input1T input1;
						private Input2T input2;
						#endregion nested variables
						#region Input1
						/// <summary>
						/// Input1T and Input2T have the same three children and the same
						/// construction steps, but they are separate types, so each interface
						/// property and GetVar yields its own type.
						/// </summary>
						public class Input1T : GenBaseComplexVar, IInput1T {
							#region nested variables
							private AxisOptionsInputTypesT type;
							private AxisOptionsInputTypesSpecialT typeSpecial;
							private AxisOptionsInputSelectedTypeT selectedType;
							#endregion nested variables
							/// <summary>
							/// The names given to Add are the keys SetFields looks up and the path
							/// segments the validators use, so both must stay in step with this
							/// constructor.
							/// </summary>
							public Input1T(string name, VariantFactory varFactory) : base(name) {
								DefaultSaveData=true;
								Add(type=new AxisOptionsInputTypesT("Type", varFactory));
								Add(typeSpecial=new AxisOptionsInputTypesSpecialT("TypeSpecial", varFactory));
								Add(selectedType=new AxisOptionsInputSelectedTypeT("SelectedType", varFactory));
								Fixed=true;
							}
							/// <summary>
							/// The base copies the members but cannot set these private fields, so
							/// without SetFields they would stay null on the copy.
							/// </summary>
							public Input1T(Input1T source): base(source) {
								SetFields();
							}
							/// <summary>
							/// Same as the copy constructor but forwards the begin-init and
							/// exclude-expressions flags to the base; being protected, only this
							/// type and types derived from it can call it.
							/// </summary>
							protected Input1T(Input1T source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
								SetFields();
							}
							/// <summary>
							/// Each cast throws InvalidCastException if the member stored under
							/// that name has another type, and the keys must equal the names used
							/// in the building constructor.
							/// </summary>
							private void SetFields() {
								type = (AxisOptionsInputTypesT)Members["Type"];
								typeSpecial = (AxisOptionsInputTypesSpecialT)Members["TypeSpecial"];
								selectedType = (AxisOptionsInputSelectedTypeT)Members["SelectedType"];
							}
							/// <summary>
							/// Implemented explicitly, so Type, TypeSpecial and SelectedType are
							/// reachable only through an IInput1T reference, not on an Input1T
							/// variable directly.
							/// </summary>
							AxisOptionsInputTypesT IInput1T.Type {
								get {return type;}
							}
							AxisOptionsInputTypesSpecialT IInput1T.TypeSpecial {
								get {return typeSpecial;}
							}
							AxisOptionsInputSelectedTypeT IInput1T.SelectedType {
								get {return selectedType;}
							}
							Input1T IInput1T.GetVar() {
								return this;
							}
						}
						#endregion
						#region Input2
						/// <summary>
						/// Built exactly like Input1T. The validators test Input2.Type alongside
						/// Input1.Type, so both inputs carry the same Type child under the same
						/// name.
						/// </summary>
						public class Input2T : GenBaseComplexVar, IInput2T {
							#region nested variables
							private AxisOptionsInputTypesT type;
							private AxisOptionsInputTypesSpecialT typeSpecial;
							private AxisOptionsInputSelectedTypeT selectedType;
							#endregion nested variables
							public Input2T(string name, VariantFactory varFactory) : base(name) {
								DefaultSaveData=true;
								Add(type=new AxisOptionsInputTypesT("Type", varFactory));
								Add(typeSpecial=new AxisOptionsInputTypesSpecialT("TypeSpecial", varFactory));
								Add(selectedType=new AxisOptionsInputSelectedTypeT("SelectedType", varFactory));
								Fixed=true;
							}
							public Input2T(Input2T source): base(source) {
								SetFields();
							}
							protected Input2T(Input2T source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
								SetFields();
							}
							private void SetFields() {
								type = (AxisOptionsInputTypesT)Members["Type"];
								typeSpecial = (AxisOptionsInputTypesSpecialT)Members["TypeSpecial"];
								selectedType = (AxisOptionsInputSelectedTypeT)Members["SelectedType"];
							}
							AxisOptionsInputTypesT IInput2T.Type {
								get {return type;}
							}
							AxisOptionsInputTypesSpecialT IInput2T.TypeSpecial {
								get {return typeSpecial;}
							}
							AxisOptionsInputSelectedTypeT IInput2T.SelectedType {
								get {return selectedType;}
							}
							Input2T IInput2T.GetVar() {
								return this;
							}
						}
						#endregion
						/// <summary>
						/// The names Input1 and Input2 are the segments the homing validators use
						/// in paths such as {CmmoBase.Data.Axis.Options.Input1.Type}.
						/// </summary>
						public OptionsT(string name, VariantFactory varFactory) : base(name) {
							DefaultSaveData=true;
							Add(input1=new Input1T("Input1", varFactory));
							Add(input2=new Input2T("Input2", varFactory));
							Fixed=true;
						}
						public OptionsT(OptionsT source): base(source) {
							SetFields();
						}
						protected OptionsT(OptionsT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
							SetFields();
						}
						/// <summary>
						/// Re-binds both input nodes after a copy; the keys match the names added
						/// in the building constructor.
						/// </summary>
						private void SetFields() {
							input1 = (Input1T)Members["Input1"];
							input2 = (Input2T)Members["Input2"];
						}
						IInput1T IOptionsT.Input1 {
							get {return input1;}
						}
						IInput2T IOptionsT.Input2 {
							get {return input2;}
						}
						OptionsT IOptionsT.GetVar() {
							return this;
						}
						/// <summary>
						/// Declared inside OptionsT, so outside code names it OptionsT.IInput1T;
						/// GetVar hands back the concrete node for members the interface does not
						/// expose.
						/// </summary>
						public interface IInput1T {
							AxisOptionsInputTypesT Type {
								get;
							}
							AxisOptionsInputTypesSpecialT TypeSpecial {
								get;
							}
							AxisOptionsInputSelectedTypeT SelectedType {
								get;
							}
							Input1T GetVar();
						}
						public interface IInput2T {
							AxisOptionsInputTypesT Type {
								get;
							}
							AxisOptionsInputTypesSpecialT TypeSpecial {
								get;
							}
							AxisOptionsInputSelectedTypeT SelectedType {
								get;
							}
							Input2T GetVar();
						}
					}
					#endregion
					#region Homing
					public partial class HomingT : GenBaseComplexVar, IHomingT {
						#region nested variables
						/// <summary>
						/// Shortcuts to the four homing sections. They are set when the node is
						/// built and re-bound by SetFields when it is copied.
						/// </summary>
						private MethodT method;
						private ParametersT parameters;
						private ExtraParametersT extraParameters;
						private OptionsT options;
						#endregion nested variables
						#region Method
						/// <summary>
						/// Holds the homing target, the direction and a selected-method string. Two
						/// validators added in DoInit check the target against the axis input
						/// types.
						/// </summary>
						public class MethodT : GenBaseComplexVar, IMethodT {
							#region nested variables
							private HomingMethodTargetsT target;
							private HomingMethodDirectionsT direction;
							private StringVar selectedMethod;
							#endregion nested variables
							public MethodT(string name, VariantFactory varFactory) : base(name) {
								DefaultSaveData=true;
								Add(target=new HomingMethodTargetsT("Target", varFactory));
								Add(direction=new HomingMethodDirectionsT("Direction", varFactory));
								// The StringVar is added through a Variable-typed alias so that
								// DefaultSaveData can be set on that child itself, apart from the
								// node's own flag set above.
								Variable temp;
								Add(temp = selectedMethod=new StringVar("SelectedMethod"));
								temp.DefaultSaveData=true;
								Fixed=true;
							}
							public MethodT(MethodT source): base(source) {
								SetFields();
							}
							protected MethodT(MethodT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
								SetFields();
							}
							/// <summary>
							/// The base runs first, then the validators are attached. They are
							/// built with the CalculatorFactory passed in here, which the
							/// constructors do not have.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory) {
								base.DoInit(calcFactory);
								// Flags target 2 or 5 while the third expression holds, that is,
								// the validator switch is off and neither input type is 3.
								// Example: with Input1.Type = 3 that expression is false, so
								// target 2 passes. With both types 0 and DeactivateValidator false
								// it is true, so target 5 is reported under
								// ErrorProvider_ValidHomingMethod.
								target.AddValidator(new Validator("{this} != 2 & {this} != 5", "ErrorProvider_ValidHomingMethod", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Data.Axis.Options.Input1.Type} != 3 & {CmmoBase.Data.Axis.Options.Input2.Type} != 3", true, calcFactory));
								// Disallows target 1 unless Input1.Type or Input2.Type is a limit
								// switch (1 or 2).
								target.AddValidator(new Validator("{this} != 1", "ErrorProvider_ValidHomingMethod", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Data.Axis.Options.Input1.Type} != 1 & {CmmoBase.Data.Axis.Options.Input2.Type} != 1 & {CmmoBase.Data.Axis.Options.Input1.Type} != 2 & {CmmoBase.Data.Axis.Options.Input2.Type} != 2", true, calcFactory));
							}
							/// <summary>
							/// Re-binds the target, direction and string after a copy. Without it
							/// the validators in DoInit would reach a null target on a copied node.
							/// </summary>
							private void SetFields() {
								target = (HomingMethodTargetsT)Members["Target"];
								direction = (HomingMethodDirectionsT)Members["Direction"];
								selectedMethod = (StringVar)Members["SelectedMethod"];
							}
							HomingMethodTargetsT IMethodT.Target {
								get {return target;}
							}
							HomingMethodDirectionsT IMethodT.Direction {
								get {return direction;}
							}
							/// <summary>
							/// Each section is exposed only through IMethodT, and GetVar returns
							/// the concrete MethodT.
							/// </summary>
							StringVar IMethodT.SelectedMethod {
								get {return selectedMethod;}
							}
							MethodT IMethodT.GetVar() {
								return this;
							}
						}
						#endregion
						#region Parameters
						/// <summary>
						/// Holds five homing motion values: search, crawling and drive velocity,
						/// maximum acceleration and the axis zero point. Each is a limited type
						/// built from the factory, and only this container's DefaultSaveData is set
						/// here.
						/// </summary>
						public class ParametersT : GenBaseComplexVar, IParametersT {
							#region nested variables
							private TypeSearchVelocityUserLimitedT searchVelocity;
							private TypeCrawlingVelocityUserLimitedT crawlingVelocity;
							private TypeVelocityUserLimitedT driveVelocity;
							private TypeAccelerationUserLimitedT maxAcceleration;
							private TypePositionAxisZeroPointLimitedT axisZeroPoint;
							#endregion nested variables
							public ParametersT(string name, VariantFactory varFactory) : base(name) {
								DefaultSaveData=true;
								Add(searchVelocity=new TypeSearchVelocityUserLimitedT("SearchVelocity", varFactory));
								Add(crawlingVelocity=new TypeCrawlingVelocityUserLimitedT("CrawlingVelocity", varFactory));
								Add(driveVelocity=new TypeVelocityUserLimitedT("DriveVelocity", varFactory));
								Add(maxAcceleration=new TypeAccelerationUserLimitedT("MaxAcceleration", varFactory));
								Add(axisZeroPoint=new TypePositionAxisZeroPointLimitedT("AxisZeroPoint", varFactory));
								Fixed=true;
							}
							public ParametersT(ParametersT source): base(source) {
								SetFields();
							}
							protected ParametersT(ParametersT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
								SetFields();
							}
							/// <summary>
							/// The keys must match the five names passed to Add in the building
							/// constructor, or the casts below fail.
							/// </summary>
							private void SetFields() {
								searchVelocity = (TypeSearchVelocityUserLimitedT)Members["SearchVelocity"];
								crawlingVelocity = (TypeCrawlingVelocityUserLimitedT)Members["CrawlingVelocity"];
								driveVelocity = (TypeVelocityUserLimitedT)Members["DriveVelocity"];
								maxAcceleration = (TypeAccelerationUserLimitedT)Members["MaxAcceleration"];
								axisZeroPoint = (TypePositionAxisZeroPointLimitedT)Members["AxisZeroPoint"];
							}
							TypeSearchVelocityUserLimitedT IParametersT.SearchVelocity {
								get {return searchVelocity;}
							}
							TypeCrawlingVelocityUserLimitedT IParametersT.CrawlingVelocity {
								get {return crawlingVelocity;}
							}
							TypeVelocityUserLimitedT IParametersT.DriveVelocity {
								get {return driveVelocity;}
							}
							TypeAccelerationUserLimitedT IParametersT.MaxAcceleration {
								get {return maxAcceleration;}
							}
							TypePositionAxisZeroPointLimitedT IParametersT.AxisZeroPoint {
								get {return axisZeroPoint;}
							}
							ParametersT IParametersT.GetVar() {
								return this;
							}
						}
						#endregion
						#region ExtraParameters
						/// <summary>
						/// VelocityLimit uses the plain TypeVelocityT, while ForceLimit and
						/// MessageDelay use homing-limited types from the factory.
						/// </summary>
						public class ExtraParametersT : GenBaseComplexVar, IExtraParametersT {
							#region nested variables
							private TypeVelocityT velocityLimit;
							private TypeForceHomingLimitedT forceLimit;
							private TypeTimeHomingLimitedT messageDelay;
							#endregion nested variables
							public ExtraParametersT(string name, VariantFactory varFactory) : base(name) {
								DefaultSaveData=true;
								Add(velocityLimit=new TypeVelocityT("VelocityLimit", varFactory));
								Add(forceLimit=new TypeForceHomingLimitedT("ForceLimit", varFactory));
								Add(messageDelay=new TypeTimeHomingLimitedT("MessageDelay", varFactory));
								Fixed=true;
							}
							public ExtraParametersT(ExtraParametersT source): base(source) {
								SetFields();
							}
							protected ExtraParametersT(ExtraParametersT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
								SetFields();
							}
							/// <summary>
							/// Re-binds the three extra parameters from Members by name after a
							/// copy.
							/// </summary>
							private void SetFields() {
								velocityLimit = (TypeVelocityT)Members["VelocityLimit"];
								forceLimit = (TypeForceHomingLimitedT)Members["ForceLimit"];
								messageDelay = (TypeTimeHomingLimitedT)Members["MessageDelay"];
							}
							TypeVelocityT IExtraParametersT.VelocityLimit {
								get {return velocityLimit;}
							}
							TypeForceHomingLimitedT IExtraParametersT.ForceLimit {
								get {return forceLimit;}
							}
							TypeTimeHomingLimitedT IExtraParametersT.MessageDelay {
								get {return messageDelay;}
							}
							ExtraParametersT IExtraParametersT.GetVar() {
								return this;
							}
						}
						#endregion
						#region Options
						/// <summary>
						/// Inside HomingT this OptionsT hides the axis-level OptionsT, so every
						/// bare OptionsT and IOptionsT within HomingT means the homing one;
						/// reaching the axis one needs AxisT.OptionsT.
						/// </summary>
						public class OptionsT : GenBaseComplexVar, IOptionsT {
							#region nested variables
							private BoolVar goToAxisZeroPoint;
							private BoolVar automaticHoming;
							private TypeTimeTimeoutLimitedT timeout;
							#endregion nested variables
							public OptionsT(string name, VariantFactory varFactory) : base(name) {
								DefaultSaveData=true;
								// temp is typed BoolVar and is assigned the same object as
								// goToAxisZeroPoint.
								BoolVar temp;
								Add(temp = goToAxisZeroPoint=new BoolVar("GoToAxisZeroPoint"));
								Add(automaticHoming=new BoolVar("AutomaticHoming"));
								Add(timeout=new TypeTimeTimeoutLimitedT("Timeout", varFactory));
								automaticHoming.DefaultSaveData=true;
								// Because temp and goToAxisZeroPoint are one object, this sets the
								// flag on GoToAxisZeroPoint. Both bools thus get DefaultSaveData,
								// while Timeout is not set here.
								temp.DefaultSaveData=true;
								Fixed=true;
							}
							public OptionsT(OptionsT source): base(source) {
								SetFields();
							}
							protected OptionsT(OptionsT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
								SetFields();
							}
							/// <summary>
							/// Only forwards to the base; unlike MethodT, no validators are
							/// attached to these options.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory) {
								base.DoInit(calcFactory);
							}
							/// <summary>
							/// Re-binds the two bools and the timeout by the names used in the
							/// building constructor.
							/// </summary>
							private void SetFields() {
								goToAxisZeroPoint = (BoolVar)Members["GoToAxisZeroPoint"];
								automaticHoming = (BoolVar)Members["AutomaticHoming"];
								timeout = (TypeTimeTimeoutLimitedT)Members["Timeout"];
							}
							BoolVar IOptionsT.GoToAxisZeroPoint {
								get {return goToAxisZeroPoint;}
							}
							BoolVar IOptionsT.AutomaticHoming {
								get {return automaticHoming;}
							}
							TypeTimeTimeoutLimitedT IOptionsT.Timeout {
								get {return timeout;}
							}
							OptionsT IOptionsT.GetVar() {
								return this;
							}
						}
						#endregion
						/// <summary>
						/// The names Method, Parameters, ExtraParameters and Options are the lookup
						/// keys in SetFields below.
						/// </summary>
						public HomingT(string name, VariantFactory varFactory) : base(name) {
							DefaultSaveData=true;
							Add(method=new MethodT("Method", varFactory));
							Add(parameters=new ParametersT("Parameters", varFactory));
							Add(extraParameters=new ExtraParametersT("ExtraParameters", varFactory));
							Add(options=new OptionsT("Options", varFactory));
							Fixed=true;
						}
						public HomingT(HomingT source): base(source) {
							SetFields();
						}
						protected HomingT(HomingT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
							SetFields();
						}
						/// <summary>
						/// Re-binds all four sections after a copy so the interface getters return
						/// the copy's children, not the source's.
						/// </summary>
						private void SetFields() {
							method = (MethodT)Members["Method"];
							parameters = (ParametersT)Members["Parameters"];
							extraParameters = (ExtraParametersT)Members["ExtraParameters"];
							options = (OptionsT)Members["Options"];
						}
						/// <summary>
						/// Each section is returned through its interface, and GetVar gives the
						/// concrete HomingT.
						/// </summary>
						IMethodT IHomingT.Method {
							get {return method;}
						}
						IParametersT IHomingT.Parameters {
							get {return parameters;}
						}
						IExtraParametersT IHomingT.ExtraParameters {
							get {return extraParameters;}
						}
						IOptionsT IHomingT.Options {
							get {return options;}
						}
						HomingT IHomingT.GetVar() {
							return this;
						}
						/// <summary>
						/// These interfaces are nested in HomingT, so from outside they are named
						/// HomingT.IMethodT and so on. The section properties on HomingT return
						/// them, not the concrete classes.
						/// </summary>
						public interface IMethodT {
							HomingMethodTargetsT Target {
								get;
							}
							HomingMethodDirectionsT Direction {
								get;
							}
							StringVar SelectedMethod {
								get;
							}
							MethodT GetVar();
						}
						public interface IParametersT {
							TypeSearchVelocityUserLimitedT SearchVelocity {
								get;
							}
							TypeCrawlingVelocityUserLimitedT CrawlingVelocity {
								get;
							}
							TypeVelocityUserLimitedT DriveVelocity {
								get;
							}
							TypeAccelerationUserLimitedT MaxAcceleration {
								get;
							}
							TypePositionAxisZeroPointLimitedT AxisZeroPoint {
								get;
							}
							ParametersT GetVar();
						}
						public interface IExtraParametersT {
							TypeVelocityT VelocityLimit {
								get;
							}
							TypeForceHomingLimitedT ForceLimit {
								get;
							}
							TypeTimeHomingLimitedT MessageDelay {
								get;
							}
							ExtraParametersT GetVar();
						}
						/// <summary>
						/// Inside HomingT this IOptionsT is the homing one, which is why
						/// HomingT.OptionsT implements it.
						/// </summary>
						public interface IOptionsT {
							BoolVar GoToAxisZeroPoint {
								get;
							}
							BoolVar AutomaticHoming {
								get;
							}
							TypeTimeTimeoutLimitedT Timeout {
								get;
							}
							OptionsT GetVar();
						}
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
