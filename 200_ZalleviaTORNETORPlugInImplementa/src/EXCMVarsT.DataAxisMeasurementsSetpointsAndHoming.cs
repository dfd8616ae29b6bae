/*
 * Builds a fixed tree of named parameter variables for one axis, grouped into measurements,
 * setpoints and homing, with each group a GenBaseComplexVar whose children are registered under
 * string keys. A group gets its children in one of two ways. The name-and-factory constructor
 * creates each child, stores it in a typed field, adds it to the group and then sets Fixed. The
 * copy constructors first pass the source to the base, then call SetFields to re-read every typed
 * field from Members by the same keys. Each child is reached read-only through an explicit
 * interface property, and GetVar hands back the concrete group.
 */
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.Library;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm {
public partial class EXCMVarsT: DrivesVarsT, IEXCMVarsT
{
	public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
	{
		public partial class DataT : GenBaseComplexVar, IDataT
		{
			public partial class AxisT : GenBaseComplexVar, IAxisT
			{
				public partial class MeasurementsT : GenBaseComplexVar, IMeasurementsT
				{
					/// <summary>
					/// Each Add receives an assignment expression, so the typed field and the
					/// registered member are the same object from the start. Fixed is set only once
					/// all eleven children are in place.
					/// </summary>
					public MeasurementsT(string name, VariantFactory varFactory) : base(name)
					{
						DefaultSaveData = true;
						// The string passed here is the key that SetFields later uses to find this
						// child again in a copy, so the two must stay identical.
						Add(pointOfOrigin = new PointOfOriginT("PointOfOrigin", varFactory));
						Add(axisZeroPoint = new TypePositionAxisZeroPointLimitedT("AxisZeroPoint", varFactory));
						Add(projectZeroPointX = new TypeProjectZeroPointLimitedXT("ProjectZeroPointX", varFactory));
						Add(projectZeroPointY = new TypeProjectZeroPointLimitedYT("ProjectZeroPointY", varFactory));
						Add(softwareLimitNegativeX = new TypePositionSoftwareLimitNegativeLimitedXT("SoftwareLimitNegativeX", varFactory));
						Add(softwareLimitNegativeY = new TypePositionSoftwareLimitNegativeLimitedYT("SoftwareLimitNegativeY", varFactory));
						Add(softwareLimitPositiveX = new TypePositionSoftwareLimitPositiveLimitedXT("SoftwareLimitPositiveX", varFactory));
						Add(softwareLimitPositiveY = new TypePositionSoftwareLimitPositiveLimitedYT("SoftwareLimitPositiveY", varFactory));
						Add(feedConstant = new TypeFeedConstantLimitedT("FeedConstant", varFactory));
						// M1 and M2 share one type, so only their keys tell them apart. Swapping
						// the two keys in SetFields would still compile and cast without error,
						// but the copy's fields would then point at the wrong children.
						Add(feedConstantMeasuredM1 = new TypeFeedConstantMeasuredLimitedT("FeedConstantMeasuredM1", varFactory));
						Add(feedConstantMeasuredM2 = new TypeFeedConstantMeasuredLimitedT("FeedConstantMeasuredM2", varFactory));
						Fixed = true;
					}
	
					/// <summary>
					/// This path creates no children itself. SetFields runs after base(source) and
					/// expects Members to already hold every key used in the name-and-factory
					/// constructor.
					/// </summary>
					public MeasurementsT(MeasurementsT source) : base(source)
					{
						SetFields();
					}

					/// <summary>
					/// beginInit and excludeExpressions are passed to the base unchanged. This
					/// overload differs from the public copy constructor only in those two flags
					/// and its protected access.
					/// </summary>
					protected MeasurementsT(MeasurementsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
	
					/// <summary>
					/// Each cast throws InvalidCastException if the member under a key has a
					/// different type. For example, if "AxisZeroPoint" were created as some other
					/// type, copying would fail here and not at first use.
					/// </summary>
					private void SetFields()
					{
						pointOfOrigin = (PointOfOriginT)Members["PointOfOrigin"];
						axisZeroPoint = (TypePositionAxisZeroPointLimitedT)Members["AxisZeroPoint"];
						projectZeroPointX = (TypeProjectZeroPointLimitedXT)Members["ProjectZeroPointX"];
						projectZeroPointY = (TypeProjectZeroPointLimitedYT)Members["ProjectZeroPointY"];
						softwareLimitNegativeX = (TypePositionSoftwareLimitNegativeLimitedXT)Members["SoftwareLimitNegativeX"];
						softwareLimitNegativeY = (TypePositionSoftwareLimitNegativeLimitedYT)Members["SoftwareLimitNegativeY"];
						softwareLimitPositiveX = (TypePositionSoftwareLimitPositiveLimitedXT)Members["SoftwareLimitPositiveX"];
						softwareLimitPositiveY = (TypePositionSoftwareLimitPositiveLimitedYT)Members["SoftwareLimitPositiveY"];
						feedConstant = (TypeFeedConstantLimitedT)Members["FeedConstant"];
						feedConstantMeasuredM1 = (TypeFeedConstantMeasuredLimitedT)Members["FeedConstantMeasuredM1"];
						feedConstantMeasuredM2 = (TypeFeedConstantMeasuredLimitedT)Members["FeedConstantMeasuredM2"];
					}

					/// <summary>
					/// These are explicit interface implementations, so the getters are reachable
					/// only through an IMeasurementsT reference and not on MeasurementsT itself.
					/// </summary>
					PointOfOriginT IMeasurementsT.PointOfOrigin { get { return pointOfOrigin; } }
					TypePositionAxisZeroPointLimitedT IMeasurementsT.AxisZeroPoint { get { return axisZeroPoint; } }
					TypeProjectZeroPointLimitedXT IMeasurementsT.ProjectZeroPointX { get { return projectZeroPointX; } }
					TypeProjectZeroPointLimitedYT IMeasurementsT.ProjectZeroPointY { get { return projectZeroPointY; } }
					TypePositionSoftwareLimitNegativeLimitedXT IMeasurementsT.SoftwareLimitNegativeX { get { return softwareLimitNegativeX; } }
					TypePositionSoftwareLimitNegativeLimitedYT IMeasurementsT.SoftwareLimitNegativeY { get { return softwareLimitNegativeY; } }
					TypePositionSoftwareLimitPositiveLimitedXT IMeasurementsT.SoftwareLimitPositiveX { get { return softwareLimitPositiveX; } }
					TypePositionSoftwareLimitPositiveLimitedYT IMeasurementsT.SoftwareLimitPositiveY { get { return softwareLimitPositiveY; } }
					TypeFeedConstantLimitedT IMeasurementsT.FeedConstant { get { return feedConstant; } }
					TypeFeedConstantMeasuredLimitedT IMeasurementsT.FeedConstantMeasuredM1 { get { return feedConstantMeasuredM1; } }
					TypeFeedConstantMeasuredLimitedT IMeasurementsT.FeedConstantMeasuredM2 { get { return feedConstantMeasuredM2; } }

					/// <summary>
					/// Returning this lets code that holds only the interface get back the concrete
					/// MeasurementsT, including its constructors and base-class members.
					/// </summary>
					CmmoBaseT.DataT.AxisT.MeasurementsT CmmoBaseT.DataT.AxisT.IMeasurementsT.GetVar()
					{
						return this;
					}
				}

				/// <summary>
				/// Unlike the partial groups, SetpointsT declares its own fields, and its three
				/// children are themselves complex groups with their own SetFields.
				/// </summary>
				public class SetpointsT : GenBaseComplexVar, ISetpointsT
				{
					private CommonRestrictionsT commonRestrictions;
					private StopDecelerationsT stopDecelerations;
					private DirectModeT directMode;

					/// <summary>
					/// Children are added in the order CommonRestrictions, StopDecelerations,
					/// DirectMode, and Fixed is set after the last one.
					/// </summary>
					public SetpointsT(string name, VariantFactory varFactory) : base(name)
					{
						DefaultSaveData = true;
						Add(commonRestrictions = new CommonRestrictionsT("CommonRestrictions", varFactory));
						Add(stopDecelerations = new StopDecelerationsT("StopDecelerations", varFactory));
						Add(directMode = new DirectModeT("DirectMode", varFactory));
						Fixed = true;
					}
	
					public SetpointsT(SetpointsT source) : base(source)
					{
						SetFields();
					}

					/// <summary>
					/// The flags are forwarded unchanged. After the base returns, SetFields rebinds
					/// the three group fields to the copied members, not to the source's.
					/// </summary>
					protected SetpointsT(SetpointsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
	
					/// <summary>
					/// This rebinds only the three direct children. Each child group's own copy
					/// constructor rebinds the fields inside that child.
					/// </summary>
					private void SetFields()
					{
						commonRestrictions = (CommonRestrictionsT)Members["CommonRestrictions"];
						stopDecelerations = (StopDecelerationsT)Members["StopDecelerations"];
						directMode = (DirectModeT)Members["DirectMode"];
					}

					/// <summary>
					/// The getters return the nested interface types, so callers see only getters
					/// unless they call GetVar on the child.
					/// </summary>
					ICommonRestrictionsT ISetpointsT.CommonRestrictions { get { return commonRestrictions; } }
					IStopDecelerationsT ISetpointsT.StopDecelerations { get { return stopDecelerations; } }
					IDirectModeT ISetpointsT.DirectMode { get { return directMode; } }

					SetpointsT ISetpointsT.GetVar()
					{
						return this;
					}
					
					public class DirectModeT : GenBaseComplexVar, IDirectModeT
					{
						/// <summary>
						/// This Acceleration uses the user-limited type, unlike the
						/// technical-limited Acceleration in CommonRestrictionsT. The two share a
						/// key name but live in different groups, so they never clash in Members.
						/// </summary>
						private TypeAccelerationUserLimitedT acceleration;
						private TypePositionFollowingErrorLimitedT maxFollowingError;

						/// <summary>
						/// Two leaf children are created through varFactory. Fixed is set after
						/// both Adds.
						/// </summary>
						public DirectModeT(string name, VariantFactory varFactory) : base(name)
						{
							DefaultSaveData = true;
							Add(acceleration = new TypeAccelerationUserLimitedT("Acceleration", varFactory));
							Add(maxFollowingError = new TypePositionFollowingErrorLimitedT("MaxFollowingError", varFactory));
							Fixed = true;
						}
		
						public DirectModeT(DirectModeT source) : base(source)
						{
							SetFields();
						}
	
						/// <summary>
						/// Same flag forwarding as the other protected copy constructors. SetFields
						/// then looks up "Acceleration" and "MaxFollowingError" in this group's own
						/// Members.
						/// </summary>
						protected DirectModeT(DirectModeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}
		
						private void SetFields()
						{
							acceleration = (TypeAccelerationUserLimitedT)Members["Acceleration"];
							maxFollowingError = (TypePositionFollowingErrorLimitedT)Members["MaxFollowingError"];
						}
	
						TypeAccelerationUserLimitedT IDirectModeT.Acceleration { get { return acceleration; } }
						TypePositionFollowingErrorLimitedT IDirectModeT.MaxFollowingError { get { return maxFollowingError; } }

						DirectModeT IDirectModeT.GetVar()
						{
							return this;
						}
					}
	
					public class StopDecelerationsT : GenBaseComplexVar, IStopDecelerationsT
					{
						/// <summary>
						/// QuickStop reuses TypeAccelerationUserLimitedT, the same type as
						/// DirectModeT's Acceleration, but it is a separate instance under its own
						/// key.
						/// </summary>
						private TypeAccelerationUserLimitedT quickStop;

						/// <summary>
						/// This group has a single child. The same three-constructor pattern
						/// applies, so SetFields must list exactly this one key.
						/// </summary>
						public StopDecelerationsT(string name, VariantFactory varFactory) : base(name)
						{
							DefaultSaveData = true;
							Add(quickStop = new TypeAccelerationUserLimitedT("QuickStop", varFactory));
							Fixed = true;
						}
		
						public StopDecelerationsT(StopDecelerationsT source) : base(source)
						{
							SetFields();
						}
	
						protected StopDecelerationsT(StopDecelerationsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}
		
						private void SetFields()
						{
							quickStop = (TypeAccelerationUserLimitedT)Members["QuickStop"];
						}
	
						TypeAccelerationUserLimitedT IStopDecelerationsT.QuickStop { get { return quickStop; } }

						StopDecelerationsT IStopDecelerationsT.GetVar()
						{
							return this;
						}
					}
	
					public class CommonRestrictionsT : GenBaseComplexVar, ICommonRestrictionsT
					{
						private TypeVelocityTechnicalLimitedT velocity;
						private TypeAccelerationTechnicalLimitedT acceleration;

						/// <summary>
						/// Velocity and Acceleration here use the technical-limited types. Changing
						/// either type in this constructor also requires the matching cast in
						/// SetFields and the interface property type below.
						/// </summary>
						public CommonRestrictionsT(string name, VariantFactory varFactory) : base(name)
						{
							DefaultSaveData = true;
							Add(velocity = new TypeVelocityTechnicalLimitedT("Velocity", varFactory));
							Add(acceleration = new TypeAccelerationTechnicalLimitedT("Acceleration", varFactory));
							Fixed = true;
						}
		
						public CommonRestrictionsT(CommonRestrictionsT source) : base(source)
						{
							SetFields();
						}
	
						protected CommonRestrictionsT(CommonRestrictionsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}
		
						/// <summary>
						/// If the constructor's key strings are ever renamed, both lookups here
						/// must be renamed the same way, or copies of this group cannot find their
						/// children.
						/// </summary>
						private void SetFields()
						{
							velocity = (TypeVelocityTechnicalLimitedT)Members["Velocity"];
							acceleration = (TypeAccelerationTechnicalLimitedT)Members["Acceleration"];
						}
	
						TypeVelocityTechnicalLimitedT ICommonRestrictionsT.Velocity { get { return velocity; } }
						TypeAccelerationTechnicalLimitedT ICommonRestrictionsT.Acceleration { get { return acceleration; } }

						CommonRestrictionsT ICommonRestrictionsT.GetVar()
						{
							return this;
						}
					}

					/// <summary>
					/// These interfaces are nested in SetpointsT, and the interface getters of
					/// SetpointsT return them, so outside code reaches the concrete classes only
					/// through GetVar.
					/// </summary>
					public interface ICommonRestrictionsT
					{
						TypeVelocityTechnicalLimitedT Velocity { get; }
						TypeAccelerationTechnicalLimitedT Acceleration { get; }
						CommonRestrictionsT GetVar();
					}
	
					public interface IDirectModeT
					{
						TypeAccelerationUserLimitedT Acceleration { get; }
						TypePositionFollowingErrorLimitedT MaxFollowingError { get; }
						DirectModeT GetVar();
					}
	
					public interface IStopDecelerationsT
					{
						TypeAccelerationUserLimitedT QuickStop { get; }
						StopDecelerationsT GetVar();
					}
				}

				public partial class HomingT : GenBaseComplexVar, IHomingT
				{
					/// <summary>
					/// The three fields hold complex groups, so a homing copy rebinds them here
					/// while each group rebinds its own leaves.
					/// </summary>
					private MethodT method;
					private ParametersT parameters;
					private ExtraParametersT extraParameters;

					/// <summary>
					/// Method, Parameters and ExtraParameters are added in that order, and then the
					/// member set is fixed.
					/// </summary>
					public HomingT(string name, VariantFactory varFactory) : base(name)
					{
						DefaultSaveData = true;
						Add(method = new MethodT("Method", varFactory));
						Add(parameters = new ParametersT("Parameters", varFactory));
						Add(extraParameters = new ExtraParametersT("ExtraParameters", varFactory));
						Fixed = true;
					}
	
					public HomingT(HomingT source) : base(source)
					{
						SetFields();
					}

					protected HomingT(HomingT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
	
					private void SetFields()
					{
						method = (MethodT)Members["Method"];
						parameters = (ParametersT)Members["Parameters"];
						extraParameters = (ExtraParametersT)Members["ExtraParameters"];
					}

					/// <summary>
					/// As in SetpointsT, these getters expose interface types rather than the
					/// concrete nested classes.
					/// </summary>
					IMethodT IHomingT.Method { get { return method; } }
					IParametersT IHomingT.Parameters { get { return parameters; } }
					IExtraParametersT IHomingT.ExtraParameters { get { return extraParameters; } }

					HomingT IHomingT.GetVar()
					{
						return this;
					}
					
					public class ExtraParametersT : GenBaseComplexVar, IExtraParametersT
					{
						/// <summary>
						/// CrawlingVelocity and DriveVelocity share TypeVelocityUserLimitedT, so
						/// only their keys separate them in SetFields. VelocityLimit uses plain
						/// TypeVelocityT.
						/// </summary>
						private TypeVelocityUserLimitedT crawlingVelocity;
						private TypeVelocityUserLimitedT driveVelocity;
						private TypeVelocityT velocityLimit;
						private TypeTimeHomingLimitedT messageDelay;
						private BoolVar goToAxisZeroPoint;
						private BoolVar automaticHoming;
						private TypeTimeTimeoutLimitedT timeout;

						/// <summary>
						/// The two BoolVar children are built without varFactory, unlike every
						/// other leaf in this group.
						/// </summary>
						public ExtraParametersT(string name, VariantFactory varFactory) : base(name)
						{
							DefaultSaveData = true;
							Add(crawlingVelocity = new TypeVelocityUserLimitedT("CrawlingVelocity", varFactory));
							Add(driveVelocity = new TypeVelocityUserLimitedT("DriveVelocity", varFactory));
							Add(velocityLimit = new TypeVelocityT("VelocityLimit", varFactory));
							Add(messageDelay = new TypeTimeHomingLimitedT("MessageDelay", varFactory));
							Add(goToAxisZeroPoint = new BoolVar("GoToAxisZeroPoint"));
							Add(automaticHoming = new BoolVar("AutomaticHoming"));
							Add(timeout = new TypeTimeTimeoutLimitedT("Timeout", varFactory));
							// DefaultSaveData is set on the two flags after they have been added,
							// and both calls come before Fixed.
							automaticHoming.DefaultSaveData = true;
							goToAxisZeroPoint.DefaultSaveData = true;
							Fixed = true;
						}
		
						public ExtraParametersT(ExtraParametersT source) : base(source)
						{
							SetFields();
						}
	
						protected ExtraParametersT(ExtraParametersT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}
	
						/// <summary>
						/// This override only calls the base, so initialization of this group
						/// behaves exactly as in GenBaseComplexVar.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}
		
						/// <summary>
						/// There are seven lookups here, one for each Add in the constructor. A key
						/// missing from either side breaks copying of this group.
						/// </summary>
						private void SetFields()
						{
							crawlingVelocity = (TypeVelocityUserLimitedT)Members["CrawlingVelocity"];
							driveVelocity = (TypeVelocityUserLimitedT)Members["DriveVelocity"];
							velocityLimit = (TypeVelocityT)Members["VelocityLimit"];
							messageDelay = (TypeTimeHomingLimitedT)Members["MessageDelay"];
							goToAxisZeroPoint = (BoolVar)Members["GoToAxisZeroPoint"];
							automaticHoming = (BoolVar)Members["AutomaticHoming"];
							timeout = (TypeTimeTimeoutLimitedT)Members["Timeout"];
						}
	
						TypeVelocityUserLimitedT IExtraParametersT.CrawlingVelocity { get { return crawlingVelocity; } }
						TypeVelocityUserLimitedT IExtraParametersT.DriveVelocity { get { return driveVelocity; } }
						TypeVelocityT IExtraParametersT.VelocityLimit { get { return velocityLimit; } }
						TypeTimeHomingLimitedT IExtraParametersT.MessageDelay { get { return messageDelay; } }
						BoolVar IExtraParametersT.GoToAxisZeroPoint { get { return goToAxisZeroPoint; } }
						BoolVar IExtraParametersT.AutomaticHoming { get { return automaticHoming; } }
						TypeTimeTimeoutLimitedT IExtraParametersT.Timeout { get { return timeout; } }

						ExtraParametersT IExtraParametersT.GetVar()
						{
							return this;
						}
					}

					public partial class ParametersT : GenBaseComplexVar, IParametersT
					{
						/// <summary>
						/// SearchVelocity, MaxAcceleration and ForceLimit each use a distinct type,
						/// so a wrong key in SetFields shows up as a cast failure at copy time.
						/// </summary>
						private TypeVelocityHomingLimitedT searchVelocity;
						private TypeAccelerationUserLimitedT maxAcceleration;
						private TypeForceHomingLimitedT forceLimit;

						/// <summary>
						/// Three leaf children are created through varFactory and then the group is
						/// fixed, following the same pattern as the other groups.
						/// </summary>
						public ParametersT(string name, VariantFactory varFactory) : base(name)
						{
							DefaultSaveData = true;
							Add(searchVelocity = new TypeVelocityHomingLimitedT("SearchVelocity", varFactory));
							Add(maxAcceleration = new TypeAccelerationUserLimitedT("MaxAcceleration", varFactory));
							Add(forceLimit = new TypeForceHomingLimitedT("ForceLimit", varFactory));
							Fixed = true;
						}
		
						public ParametersT(ParametersT source) : base(source)
						{
							SetFields();
						}

						protected ParametersT(ParametersT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}
		
						/// <summary>
						/// This runs after base(source) in both copy constructors and reads all
						/// three keys used in the name-and-factory constructor.
						/// </summary>
						private void SetFields()
						{
							searchVelocity = (TypeVelocityHomingLimitedT)Members["SearchVelocity"];
							maxAcceleration = (TypeAccelerationUserLimitedT)Members["MaxAcceleration"];
							forceLimit = (TypeForceHomingLimitedT)Members["ForceLimit"];
						}
	
						/// <summary>
						/// Like the other groups, this returns the child stored in the field, so
						/// after a copy it returns the copy's member, not the source's.
						/// </summary>
						TypeVelocityHomingLimitedT IParametersT.SearchVelocity { get { return searchVelocity; } }
						TypeAccelerationUserLimitedT IParametersT.MaxAcceleration { get { return maxAcceleration; } }
					}
				}
			}
		}
	}
}
}
