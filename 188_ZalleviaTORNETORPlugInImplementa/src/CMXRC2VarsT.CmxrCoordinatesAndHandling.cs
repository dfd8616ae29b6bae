/*
 * Builds fixed trees of named configuration variables for a handling setup: a patch string, base
 * and tool coordinates, axis counts, kinematic options and software limits. Each composite adds
 * its children by name in its name/factory constructor, while its copy constructors rely on the
 * base copy and then re-bind the private fields by looking the same names up in Members. DoInit
 * attaches validators and expressions. These refer to siblings in braces, such as
 * {KinematicAxesCount}, or to absolute paths, such as {Cmxr.Handling.SoftwareLimits.Ymax.Min}.
 * Explicit interface members expose the children, and GetVar hands back the concrete instance.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
	public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
	{
		public partial class CmxrT : GenBaseComplexVar, ICmxrT
		{
			public partial class PatchEditorT : GenBaseComplexVar, CmxrT.IPatchEditorT
			{
				/// <summary>
				/// Base initialization runs first, then the patch string gets one validator whose
				/// expression IsValidCfg({this}) is evaluated against its own value; a failure is
				/// reported under ValidationMessage_PatchInvalid.
				/// </summary>
				protected override void DoInit(CalculatorFactory calcFactory)
				{
				    base.DoInit(calcFactory);

				    patchData.AddValidator(new Validator("IsValidCfg({this})",
				        "ValidationMessage_PatchInvalid", null, true, calcFactory));
				}

				/// <summary>
				/// The cast assumes the member stored under "PatchData" is a StringVar; renaming
				/// the key here without renaming the child breaks the copy path.
				/// </summary>
				private void SetFields()
				{
					patchData = (StringVar)Members["PatchData"];
				}

				StringVar CmxrT.IPatchEditorT.PatchData
				{
					get { return patchData; }
				}

				/// <summary>
				/// Returning this lets a caller holding only the interface reach the concrete type.
				/// </summary>
				PatchEditorT CmxrT.IPatchEditorT.GetVar()
				{
					return this;
				}
			}

			public class CoordinatesT : GenBaseComplexVar, CmxrT.ICoordinatesT
			{
				/// <summary>
				/// These private fields are assigned only in this class, so the base copy
				/// constructor cannot fill them; SetFields must do it.
				/// </summary>
				private TypeCoordinatesT _base;
				private TypeCoordinatesT tool;

				/// <summary>
				/// Both children are added before Fixed is set, and their names "Base" and "Tool"
				/// are the keys SetFields later uses.
				/// </summary>
				public CoordinatesT(string name, VariantFactory varFactory)
				  : base(name)
				{
					DefaultSaveData = true;

					Add(_base = new TypeCoordinatesT("Base", varFactory));
					Add(tool = new TypeCoordinatesT("Tool", varFactory));

					Fixed = true;
				}

				/// <summary>
				/// After base(source) has built the member collection, SetFields re-binds _base and
				/// tool by name; without it both fields would stay null in the copy.
				/// </summary>
				public CoordinatesT(CoordinatesT source)
				  : base(source)
				{
					SetFields();
				}

				/// <summary>
				/// beginInit and excludeExpressions are passed to the base unchanged; this
				/// constructor only adds the field re-binding.
				/// </summary>
				protected CoordinatesT(CoordinatesT source, bool beginInit, bool excludeExpressions)
				  : base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				/// <summary>
				/// The casts assume each named member has the type created in the first
				/// constructor.
				/// </summary>
				private void SetFields()
				{
					_base = (TypeCoordinatesT) Members["Base"];
					tool = (TypeCoordinatesT) Members["Tool"];
				}

				ITypeCoordinatesT CmxrT.ICoordinatesT.Base
				{
					get { return _base; }
				}

				ITypeCoordinatesT CmxrT.ICoordinatesT.Tool
				{
					get { return tool; }
				}

				/// <summary>
				/// Returns the instance itself, so the interface and concrete views are the same
				/// object.
				/// </summary>
				CoordinatesT CmxrT.ICoordinatesT.GetVar()
				{
					return this;
				}
			}

			public partial class HandlingT : GenBaseComplexVar, CmxrT.IHandlingT
			{
				private StringVar handlingName;
				private TypeHandlingTypeT handlingType;
				private TypeTripodSizeT tripodSize;
				private UIntVar kinematicAxesCount;
				private UIntVar wristAxesCount;
				private UIntVar auxiliaryAxesCount;
				private UIntVar totalAxesCount;
				private TypeKinematicSizeExchT kinematicSizeExch;
				private TypeKinematicSizeExctT kinematicSizeExct;
				private BoolVar kinematicOrientationIsHorizontal;
				private HandlingT.SoftwareLimitsT softwareLimits;
				private HandlingT.FeedConstantT feedConstant;

				/// <summary>
				/// Twelve children are added in a fixed order and the seeded values are set
				/// afterwards, once the children exist. The defaults are two kinematic axes, a
				/// total of two axes and a horizontal orientation, while the wrist and auxiliary
				/// counts receive no value here.
				/// </summary>
				public HandlingT(string name, VariantFactory varFactory)
				  : base(name)
				{
					DefaultSaveData = true;

					Add(handlingName = new StringVar("HandlingName"));
					Add(handlingType = new TypeHandlingTypeT("HandlingType", varFactory));
					Add(tripodSize = new TypeTripodSizeT("TripodSize", varFactory));
					Add(kinematicAxesCount = new UIntVar("KinematicAxesCount"));
					Add(wristAxesCount = new UIntVar("WristAxesCount"));
					Add(auxiliaryAxesCount = new UIntVar("AuxiliaryAxesCount"));
					Add(totalAxesCount = new UIntVar("TotalAxesCount"));
					Add(kinematicSizeExch = new TypeKinematicSizeExchT("KinematicSizeExch", varFactory));
					Add(kinematicSizeExct = new TypeKinematicSizeExctT("KinematicSizeExct", varFactory));
					Add(kinematicOrientationIsHorizontal = new BoolVar("KinematicOrientationIsHorizontal"));
					Add(softwareLimits = new HandlingT.SoftwareLimitsT("SoftwareLimits", varFactory));
					Add(feedConstant = new HandlingT.FeedConstantT("FeedConstant", varFactory));

					wristAxesCount.DefaultSaveData = true;
					// Values are set from strings, "2" here, which the UIntVar parses itself.
					kinematicAxesCount.DefaultSaveData = true; kinematicAxesCount.SetValue("2", null);
					handlingName.DefaultSaveData = true;
					kinematicOrientationIsHorizontal.DefaultSaveData = true; kinematicOrientationIsHorizontal.SetValue("true", null);
					// The seeded total of 2 agrees with the total expression added in DoInit only
					// when the wrist and auxiliary counts come to zero, because the kinematic
					// count is also seeded as 2.
					totalAxesCount.DefaultSaveData = true; totalAxesCount.SetValue("2", null);
					auxiliaryAxesCount.DefaultSaveData = true;

					Fixed = true;
				}

				public HandlingT(HandlingT source)
				  : base(source)
				{
					SetFields();
				}

				protected HandlingT(HandlingT source, bool beginInit, bool excludeExpressions)
				  : base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				/// <summary>
				/// Every rule here is attached after base initialization. The ranges they enforce
				/// are: wrist axes at most 1, kinematic axes from 1 to 6, auxiliary axes at most 3,
				/// and a total of at most 6.
				/// </summary>
				protected override void DoInit(CalculatorFactory calcFactory)
				{
				    base.DoInit(calcFactory);

				    // The wrist count may be 0 or 1.
				    wristAxesCount.AddValidator(new Validator("{this} <= 1",
				        "ValidationMessage_WristAxesCountExceeded", null, true, calcFactory));

				    // These two validators together bound the kinematic count to 1 through 6, each
				    // failing with its own message key, so 0 and 7 are reported differently.
				    kinematicAxesCount.AddValidator(new Validator("{this} >= 1",
				        "ValidationMessage_MainAxesMustBeDefined", null, true, calcFactory));

				    kinematicAxesCount.AddValidator(new Validator("{this} <= 6",
				        "ValidationMessage_MainAxesCountExceeded", null, true, calcFactory));

				    // The name is checked three ways in turn: it must be non-empty, use only
				    // allowed characters, and not appear in the reserved list.
				    handlingName.AddValidator(new Validator("StrLen({this}) > 0",
				        "ValidationMessage_InputNecessary", null, true, calcFactory));

				    handlingName.AddValidator(new Validator("IsValidTaltetoName({this})",
				        "ValidationMessage_NameContainsIncorrectCharacters", null, true, calcFactory));

				    // The reserved list comes from the absolute path Runtime.ReservedIdentifiers,
				    // so the check depends on that variable existing in the tree.
				    handlingName.AddValidator(new Validator("!IsReservedIdentifier({this}, {Runtime.ReservedIdentifiers})",
				        "ValidationMessage_NameIsReservedIdentifier", null, true, calcFactory));

				    // The total is derived from its three siblings, so it changes whenever any one
				    // of them changes.
				    totalAxesCount.AddExpression("{KinematicAxesCount} + {WristAxesCount} + {AuxiliaryAxesCount}",
				        calcFactory);

				    // This check catches combinations that pass every single-count check. For
				    // example, 4 kinematic + 1 wrist + 3 auxiliary gives 8, which exceeds 6 even
				    // though each count is within its own limit.
				    totalAxesCount.AddValidator(new Validator("{this} <= 6",
				        "ValidationMessage_TotalAxesCountExceeded", null, true, calcFactory));

				    auxiliaryAxesCount.AddValidator(new Validator("{this} <= 3",
				        "ValidationMessage_AuxiliaryAxesCountExceeded", null, true, calcFactory));
				}

				/// <summary>
				/// The keys must match the names used in the constructor and the casts must match
				/// their types, or the copy constructors fail.
				/// </summary>
				private void SetFields()
				{
					handlingName = (StringVar)Members["HandlingName"];
					handlingType = (TypeHandlingTypeT)Members["HandlingType"];
					tripodSize = (TypeTripodSizeT)Members["TripodSize"];
					kinematicAxesCount = (UIntVar)Members["KinematicAxesCount"];
					wristAxesCount = (UIntVar)Members["WristAxesCount"];
					auxiliaryAxesCount = (UIntVar)Members["AuxiliaryAxesCount"];
					totalAxesCount = (UIntVar)Members["TotalAxesCount"];
					kinematicSizeExch = (TypeKinematicSizeExchT)Members["KinematicSizeExch"];
					kinematicSizeExct = (TypeKinematicSizeExctT)Members["KinematicSizeExct"];
					kinematicOrientationIsHorizontal = (BoolVar)Members["KinematicOrientationIsHorizontal"];
					softwareLimits = (HandlingT.SoftwareLimitsT)Members["SoftwareLimits"];
					feedConstant = (HandlingT.FeedConstantT)Members["FeedConstant"];
				}

				StringVar IHandlingT.HandlingName
				{
					get { return handlingName; }
				}

				TypeHandlingTypeT IHandlingT.HandlingType
				{
					get { return handlingType; }
				}

				TypeTripodSizeT IHandlingT.TripodSize
				{
					get { return tripodSize; }
				}

				UIntVar IHandlingT.KinematicAxesCount
				{
					get { return kinematicAxesCount; }
				}

				UIntVar IHandlingT.WristAxesCount
				{
					get { return wristAxesCount; }
				}

				UIntVar IHandlingT.AuxiliaryAxesCount
				{
					get { return auxiliaryAxesCount; }
				}

				UIntVar IHandlingT.TotalAxesCount
				{
					get { return totalAxesCount; }
				}

				TypeKinematicSizeExchT IHandlingT.KinematicSizeExch
				{
					get { return kinematicSizeExch; }
				}

				TypeKinematicSizeExctT IHandlingT.KinematicSizeExct
				{
					get { return kinematicSizeExct; }
				}

				BoolVar IHandlingT.KinematicOrientationIsHorizontal
				{
					get { return kinematicOrientationIsHorizontal; }
				}

				/// <summary>
				/// The child is returned as its interface type; GetVar on it recovers the concrete
				/// SoftwareLimitsT.
				/// </summary>
				HandlingT.ISoftwareLimitsT IHandlingT.SoftwareLimits
				{
					get { return softwareLimits; }
				}

				HandlingT.IFeedConstantT IHandlingT.FeedConstant
				{
					get { return feedConstant; }
				}

				HandlingT IHandlingT.GetVar()
				{
					return this;
				}

				public partial class SoftwareLimitsT : GenBaseComplexVar, HandlingT.ISoftwareLimitsT
				{
					/// <summary>
					/// Most limits use types nested in SoftwareLimitsT, but zmax is a
					/// TypezMaxSizeT, which also appears as-is on the interface.
					/// </summary>
					private SoftwareLimitsT.XmaxT xmax;
					private SoftwareLimitsT.YmaxT ymax;
					private TypezMaxSizeT zmax;
					private SoftwareLimitsT.X1T x1;
					private SoftwareLimitsT.Y1T y1;
					private SoftwareLimitsT.Z1T z1;
					private SoftwareLimitsT.aT _a;
					private SoftwareLimitsT.bT _b;

					/// <summary>
					/// Eight limit children are added under short names ("Xmax" through "b"), and
					/// those names are also the lookup keys in SetFields.
					/// </summary>
					public SoftwareLimitsT(string name, VariantFactory varFactory)
					  : base(name)
					{
						DefaultSaveData = true;

						Add(xmax = new SoftwareLimitsT.XmaxT("Xmax", varFactory));
						Add(ymax = new SoftwareLimitsT.YmaxT("Ymax", varFactory));
						Add(zmax = new TypezMaxSizeT("Zmax", varFactory));
						Add(x1 = new SoftwareLimitsT.X1T("X1", varFactory));
						Add(y1 = new SoftwareLimitsT.Y1T("Y1", varFactory));
						Add(z1 = new SoftwareLimitsT.Z1T("Z1", varFactory));
						Add(_a = new SoftwareLimitsT.aT("a", varFactory));
						Add(_b = new SoftwareLimitsT.bT("b", varFactory));

						Fixed = true;
					}

					/// <summary>
					/// As in the other composites, the base copy builds the members and SetFields
					/// restores the private references.
					/// </summary>
					public SoftwareLimitsT(SoftwareLimitsT source)
					  : base(source)
					{
						SetFields();
					}

					protected SoftwareLimitsT(SoftwareLimitsT source, bool beginInit, bool excludeExpressions)
					  : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// The lowercase keys "a" and "b" must stay lowercase to match the constructor.
					/// </summary>
					private void SetFields()
					{
						xmax = (SoftwareLimitsT.XmaxT)Members["Xmax"];
						ymax = (SoftwareLimitsT.YmaxT)Members["Ymax"];
						zmax = (TypezMaxSizeT)Members["Zmax"];
						x1 = (SoftwareLimitsT.X1T)Members["X1"];
						y1 = (SoftwareLimitsT.Y1T)Members["Y1"];
						z1 = (SoftwareLimitsT.Z1T)Members["Z1"];
						_a = (SoftwareLimitsT.aT)Members["a"];
						_b = (SoftwareLimitsT.bT)Members["b"];
					}

					SoftwareLimitsT.IXmaxT HandlingT.ISoftwareLimitsT.Xmax
					{
						get { return xmax; }
					}

					SoftwareLimitsT.IYmaxT HandlingT.ISoftwareLimitsT.Ymax
					{
						get { return ymax; }
					}

					TypezMaxSizeT HandlingT.ISoftwareLimitsT.Zmax
					{
						get { return zmax; }
					}

					SoftwareLimitsT.IX1T HandlingT.ISoftwareLimitsT.X1
					{
						get { return x1; }
					}

					SoftwareLimitsT.IY1T HandlingT.ISoftwareLimitsT.Y1
					{
						get { return y1; }
					}

					SoftwareLimitsT.IZ1T HandlingT.ISoftwareLimitsT.Z1
					{
						get { return z1; }
					}

					SoftwareLimitsT.IaT HandlingT.ISoftwareLimitsT.a
					{
						get { return _a; }
					}

					SoftwareLimitsT.IbT HandlingT.ISoftwareLimitsT.b
					{
						get { return _b; }
					}

					SoftwareLimitsT HandlingT.ISoftwareLimitsT.GetVar()
					{
						return this;
					}

					public class YmaxT : GenBaseComplexVar, SoftwareLimitsT.IYmaxT
					{
						private DoubleVar value;
						private DoubleVar min;
						private DoubleVar max;

						/// <summary>
						/// Value, Min and Max are all plain doubles marked with DefaultSaveData, so
						/// the bounds are stored next to the value they constrain.
						/// </summary>
						public YmaxT(string name, VariantFactory varFactory)
						  : base(name)
						{
							DefaultSaveData = true;

							Add(value = new DoubleVar("Value"));
							Add(min = new DoubleVar("Min"));
							Add(max = new DoubleVar("Max"));

							max.DefaultSaveData = true;
							min.DefaultSaveData = true;
							value.DefaultSaveData = true;

							Fixed = true;
						}

						/// <summary>
						/// The copy relies on base(source) and then re-binds the three doubles by
						/// name.
						/// </summary>
						public YmaxT(YmaxT source)
						  : base(source)
						  {
						  	SetFields();
						  }

						protected YmaxT(YmaxT source, bool beginInit,
						  bool excludeExpressions)
						  : base(source, beginInit, excludeExpressions)
						{
						  	SetFields();
						}

						/// <summary>
						/// Value is checked against Min and Max through absolute paths rather than
						/// sibling references, so the rules assume this instance sits at
						/// Cmxr.Handling.SoftwareLimits.Ymax. With Min -100 and Max 100, a value of
						/// 150 passes the first check and fails the second.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
						    base.DoInit(calcFactory);

						    value.AddValidator(new Validator("({this} >= " +
						        "{Cmxr.Handling.SoftwareLimits.Ymax.Min})",
						        "ValidationMessage_IncorrectValue",
						        null, true, calcFactory));

						    // Both bounds report the same message key, so the message does not say
						    // which bound failed. If Min is greater than Max, no value can pass
						    // both checks.
						    value.AddValidator(new Validator("({this} <= " +
						        "{Cmxr.Handling.SoftwareLimits.Ymax.Max})",
						        "ValidationMessage_IncorrectValue",
						        null, true, calcFactory));
						}

						private void SetFields()
						{
							value = (DoubleVar)Members["Value"];
							min = (DoubleVar)Members["Min"];
							max = (DoubleVar)Members["Max"];
						}

						DoubleVar SoftwareLimitsT.IYmaxT.Value
						{
							get { return value; }
						}

						DoubleVar SoftwareLimitsT.IYmaxT.Min
						{
							get { return min; }
						}

						DoubleVar SoftwareLimitsT.IYmaxT.Max
						{
							get { return max; }
						}

						YmaxT SoftwareLimitsT.IYmaxT.GetVar()
						{
							return this;
						}
					}

					public class bT : GenBaseComplexVar, SoftwareLimitsT.IbT
					{
						private DoubleVar value;
						private DoubleVar min;
						private DoubleVar max;

						/// <summary>
						/// Same layout as YmaxT: three saved doubles, Value, Min and Max, with
						/// Fixed set after they are added.
						/// </summary>
						public bT(string name, VariantFactory varFactory)
						  : base(name)
						{
							DefaultSaveData = true;

							Add(value = new DoubleVar("Value"));
							Add(min = new DoubleVar("Min"));
							Add(max = new DoubleVar("Max"));

							max.DefaultSaveData = true;
							min.DefaultSaveData = true;
							value.DefaultSaveData = true;

							Fixed = true;
						}

						public bT(bT source)
						  : base(source)
						  {
						  	SetFields();
						  }

						protected bT(bT source, bool beginInit,
						  bool excludeExpressions)
						  : base(source, beginInit, excludeExpressions)
						{
						  	SetFields();
						}

						/// <summary>
						/// The value is bounded by Min and Max read from the absolute path
						/// Cmxr.Handling.SoftwareLimits.b. With Min 0 and Max 10, a value of -1
						/// fails the lower check and 11 fails the upper one, both under
						/// ValidationMessage_IncorrectValue.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
						    base.DoInit(calcFactory);

						    value.AddValidator(new Validator("({this} >= " +
						        "{Cmxr.Handling.SoftwareLimits.b.Min})",
						        "ValidationMessage_IncorrectValue",
						        null, true, calcFactory));

						    value.AddValidator(new Validator("({this} <= " +
						        "{Cmxr.Handling.SoftwareLimits.b.Max})",
						        "ValidationMessage_IncorrectValue",
						        null, true, calcFactory));
						}

						/// <summary>
						/// The keys "Value", "Min" and "Max" repeat those in the constructor;
						/// changing one side alone breaks copying.
						/// </summary>
						private void SetFields()
						{
							value = (DoubleVar)Members["Value"];
							min = (DoubleVar)Members["Min"];
							max = (DoubleVar)Members["Max"];
						}

						DoubleVar SoftwareLimitsT.IbT.Value
						{
							get { return value; }
						}

						DoubleVar SoftwareLimitsT.IbT.Min
						{
							get { return min; }
						}

						DoubleVar SoftwareLimitsT.IbT.Max
						{
							get { return max; }
						}

						bT SoftwareLimitsT.IbT.GetVar()
						{
							return this;
						}
					}

					public partial class Y1T : GenBaseComplexVar, SoftwareLimitsT.IY1T
					{
						private DoubleVar value;
						private DoubleVar min;
						private DoubleVar max;

						/// <summary>
						/// Y1T builds the same three saved doubles, Value, Min and Max, in the same
						/// order as the other limit types.
						/// </summary>
						public Y1T(string name, VariantFactory varFactory)
						  : base(name)
						{
							DefaultSaveData = true;

							Add(value = new DoubleVar("Value"));
							Add(min = new DoubleVar("Min"));
							Add(max = new DoubleVar("Max"));

							max.DefaultSaveData = true;
							min.DefaultSaveData = true;
							value.DefaultSaveData = true;

							Fixed = true;
						}

						/// <summary>
						/// Like its siblings, the copy constructor re-binds the fields by name
						/// after base(source).
						/// </summary>
						public Y1T(Y1T source)
						  : base(source)
						  {
						  	SetFields();
						  }

						protected Y1T(Y1T source, bool beginInit,
						  bool excludeExpressions)
						  : base(source, beginInit, excludeExpressions)
						{
						  	SetFields();
						}
					}
				}
			}
		}
	}
}
