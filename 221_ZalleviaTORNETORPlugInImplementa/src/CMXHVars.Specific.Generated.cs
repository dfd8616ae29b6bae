/*
 * Builds a tree of named editor parameters under the nested Limits group. Each group type creates
 * its child values in its constructor, registers each with the base complex variable by name,
 * assigns any default values and then sets Fixed. Copy constructors let the base constructor run
 * and then re-read the typed fields from this instance's Members using those same names, so
 * constructor names and SetFields strings must stay in step. Typed access is offered only through
 * explicit interface implementations, and each GetVar hands back the concrete object. DoInit is
 * where calculated expressions are attached, and the one shown case ties the negative X software
 * limit to the Technical range held by PositionT.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
	using Zallevia.Common;
	using Zallevia.EditorSDK.Validators;
	using Zallevia.EditorSDK.Data;
	using Zallevia.EditorSDK.Data.Specialized;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Controls.Specialized;
	using Zallevia.TORNETOR.PlugInBase;
	using Zallevia.TORNETOR.PlugInBase.Diagnostics;
	using Zallevia.TORNETOR.PlugInBase.Drives;
	using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
	using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
	using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Files;
	using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Timings;
	using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
	using Zallevia.TORNETOR.PlugInBase.Drives.IEEE754;
	using Zallevia.TORNETOR.PlugInBase.Drives.Types;
	using Zallevia.TORNETOR.PlugInBase.Drives.UI;
	using Zallevia.TORNETOR.PlugInBase.Maths;
	using Zallevia.TORNETOR.PlugInImplementation.Cmxh;
	using Zallevia.TORNETOR.PlugInBase.Helpers;
	using Zallevia.TORNETOR.Interfaces.Gui;
	using Zallevia.TORNETOR.Interfaces.PlugInInterface;
	using Zallevia.TORNETOR.PlugInImplementation.Cmmo.CmmoBase;

	/// <summary>
	/// This class implements all parameters which are offered by the TORNETOR Editor.
	/// </summary>
	public partial class CMXHVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXHVarsT
	{
		public partial class CmmoBaseT : GenBaseComplexVar, CMXHVarsT.ICmmoBaseT
		{
			public partial class RuntimeT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.IRuntimeT
			{
				public partial class LimitsT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.RuntimeT.ILimitsT
				{
					public partial class CanOpenNodeIdT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.ICanOpenNodeIdT
					{
						/// <summary>
						/// Copy constructor whose flags go straight to the base. A base constructor
						/// cannot assign this class's private fields, so SetFields then binds the
						/// typed Minimum and Maximum fields from this instance's own members.
						/// </summary>
						protected CanOpenNodeIdT(CanOpenNodeIdT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						/// <summary>
						/// Adds nothing beyond the base initialisation. An expression for Minimum
						/// or Maximum would be attached here after the base call, as
						/// SoftwareLimitNegativeXT does.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Looks up the children by the keys "Minimum" and "Maximum", which must
						/// match the names they were created with. The explicit cast throws
						/// InvalidCastException if a stored member has another type.
						/// </summary>
						private void SetFields()
						{
							minimum = (CMXHVarsT.TypeCanOpenNodeIdT)base.Members["Minimum"];
							maximum = (CMXHVarsT.TypeCanOpenNodeIdT)base.Members["Maximum"];
						}

						/// <summary>
						/// Explicit interface implementation, so Minimum is reachable only through
						/// ICanOpenNodeIdT; it returns the field bound by SetFields.
						/// </summary>
						CMXHVarsT.TypeCanOpenNodeIdT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.ICanOpenNodeIdT.Minimum
						{
							get { return minimum; }
						}

						CMXHVarsT.TypeCanOpenNodeIdT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.ICanOpenNodeIdT.Maximum
						{
							get { return maximum; }
						}

						/// <summary>
						/// Returns this same object typed as the concrete class, so code holding
						/// only the interface can reach the full complex variable.
						/// </summary>
						CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.CanOpenNodeIdT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.ICanOpenNodeIdT.GetVar()
						{
							return this;
						}
					}

					/// <summary>
					/// Mass limits made of a Minimum and a Maximum child of TypeMassT. Maximum
					/// defaults to 10000.0 and Minimum keeps the type's own initial value.
					/// </summary>
					public class MassT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IMassT
					{
						/// <summary>
						/// Both fields point at objects that are also held in the base member
						/// collection; they are typed shortcuts to those members.
						/// </summary>
						private CMXHVarsT.TypeMassT minimum;
						private CMXHVarsT.TypeMassT maximum;

						/// <summary>
						/// Each child is created and added under its name, then the default is
						/// applied, and Fixed is set last, after both children exist.
						/// </summary>
						public MassT(string name, VariantFactory varFactory)
							: base(name)
						{
							base.DefaultSaveData = true;
							minimum = new CMXHVarsT.TypeMassT("Minimum", varFactory);
							base.Add(minimum);
							maximum = new CMXHVarsT.TypeMassT("Maximum", varFactory);
							base.Add(maximum);
							// The default is given as the string "10000.0" rather than as a
							// number, and the second argument is passed as null. Minimum gets no
							// explicit default in this constructor.
							maximum.SetValue("10000.0", (string)null);
							base.Fixed = true;
						}

						/// <summary>
						/// Public copy constructor. After the base constructor has run, SetFields
						/// rebinds minimum and maximum from this instance's own Members instead of
						/// taking the source's fields.
						/// </summary>
						public MassT(MassT source)
							: base(source)
						{
							SetFields();
						}

						/// <summary>
						/// Variant of the copy constructor that hands its beginInit and
						/// excludeExpressions flags unchanged to the base; the field rebinding is
						/// the same as in the public one.
						/// </summary>
						protected MassT(MassT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						private void SetFields()
						{
							minimum = (CMXHVarsT.TypeMassT)base.Members["Minimum"];
							maximum = (CMXHVarsT.TypeMassT)base.Members["Maximum"];
						}

						CMXHVarsT.TypeMassT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IMassT.Minimum
						{
							get { return minimum; }
						}

						CMXHVarsT.TypeMassT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IMassT.Maximum
						{
							get { return maximum; }
						}

						CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.MassT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IMassT.GetVar()
						{
							return this;
						}
					}

					/// <summary>
					/// Connection timeout limits, following the same pattern as MassT but with
					/// TypeConnectionTimeoutT children.
					/// </summary>
					public class ConnectionTimeoutT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IConnectionTimeoutT
					{
						private CMXHVarsT.TypeConnectionTimeoutT minimum;
						private CMXHVarsT.TypeConnectionTimeoutT maximum;

						public ConnectionTimeoutT(string name, VariantFactory varFactory)
							: base(name)
						{
							base.DefaultSaveData = true;
							minimum = new CMXHVarsT.TypeConnectionTimeoutT("Minimum", varFactory);
							base.Add(minimum);
							maximum = new CMXHVarsT.TypeConnectionTimeoutT("Maximum", varFactory);
							base.Add(maximum);
							// Maximum defaults to the string "5000", written without a decimal
							// part, unlike the "10000.0" defaults of MassT and JerkT; Minimum is
							// left at its initial value.
							maximum.SetValue("5000", (string)null);
							base.Fixed = true;
						}

						/// <summary>
						/// SetFields is needed here because the base constructor cannot set the
						/// private typed fields of this class.
						/// </summary>
						public ConnectionTimeoutT(ConnectionTimeoutT source)
							: base(source)
						{
							SetFields();
						}

						protected ConnectionTimeoutT(ConnectionTimeoutT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// The keys must match "Minimum" and "Maximum" as used in the constructor.
						/// Renaming a child in one place but not the other breaks the rebinding for
						/// every copy.
						/// </summary>
						private void SetFields()
						{
							minimum = (CMXHVarsT.TypeConnectionTimeoutT)base.Members["Minimum"];
							maximum = (CMXHVarsT.TypeConnectionTimeoutT)base.Members["Maximum"];
						}

						CMXHVarsT.TypeConnectionTimeoutT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IConnectionTimeoutT.Minimum
						{
							get { return minimum; }
						}

						CMXHVarsT.TypeConnectionTimeoutT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IConnectionTimeoutT.Maximum
						{
							get { return maximum; }
						}

						CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.ConnectionTimeoutT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IConnectionTimeoutT.GetVar()
						{
							return this;
						}
					}

					/// <summary>
					/// Jerk limits with TypeJerkT children; only Maximum gets a default, "10000.0".
					/// </summary>
					public class JerkT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IJerkT
					{
						private CMXHVarsT.TypeJerkT minimum;
						private CMXHVarsT.TypeJerkT maximum;

						public JerkT(string name, VariantFactory varFactory)
							: base(name)
						{
							base.DefaultSaveData = true;
							minimum = new CMXHVarsT.TypeJerkT("Minimum", varFactory);
							base.Add(minimum);
							maximum = new CMXHVarsT.TypeJerkT("Maximum", varFactory);
							base.Add(maximum);
							maximum.SetValue("10000.0", (string)null);
							base.Fixed = true;
						}

						public JerkT(JerkT source)
							: base(source)
						{
							SetFields();
						}

						protected JerkT(JerkT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Same rebinding as in the other limit pairs, cast to TypeJerkT.
						/// </summary>
						private void SetFields()
						{
							minimum = (CMXHVarsT.TypeJerkT)base.Members["Minimum"];
							maximum = (CMXHVarsT.TypeJerkT)base.Members["Maximum"];
						}

						CMXHVarsT.TypeJerkT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IJerkT.Minimum
						{
							get { return minimum; }
						}

						CMXHVarsT.TypeJerkT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IJerkT.Maximum
						{
							get { return maximum; }
						}

						CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.JerkT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IJerkT.GetVar()
						{
							return this;
						}
					}

					/// <summary>
					/// Following set limits. Unlike the other pairs, both ends get defaults here,
					/// which gives the range 1 to 31.
					/// </summary>
					public class FollowingSetT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IFollowingSetT
					{
						private CMXHVarsT.TypeFollowingSetT minimum;
						private CMXHVarsT.TypeFollowingSetT maximum;

						public FollowingSetT(string name, VariantFactory varFactory)
							: base(name)
						{
							base.DefaultSaveData = true;
							minimum = new CMXHVarsT.TypeFollowingSetT("Minimum", varFactory);
							base.Add(minimum);
							maximum = new CMXHVarsT.TypeFollowingSetT("Maximum", varFactory);
							base.Add(maximum);
							// Example: after these two calls the limits read Minimum 1 and Maximum
							// 31; both values are passed as text.
							maximum.SetValue("31", (string)null);
							minimum.SetValue("1", (string)null);
							base.Fixed = true;
						}

						public FollowingSetT(FollowingSetT source)
							: base(source)
						{
							SetFields();
						}

						protected FollowingSetT(FollowingSetT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Rebinds both fields for copies; the cast target TypeFollowingSetT must
						/// match the type created in the constructor.
						/// </summary>
						private void SetFields()
						{
							minimum = (CMXHVarsT.TypeFollowingSetT)base.Members["Minimum"];
							maximum = (CMXHVarsT.TypeFollowingSetT)base.Members["Maximum"];
						}

						CMXHVarsT.TypeFollowingSetT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IFollowingSetT.Minimum
						{
							get { return minimum; }
						}

						CMXHVarsT.TypeFollowingSetT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IFollowingSetT.Maximum
						{
							get { return maximum; }
						}

						CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.FollowingSetT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IFollowingSetT.GetVar()
						{
							return this;
						}
					}

					public partial class PositionT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT
					{
						/// <summary>
						/// Eighteen child groups, each also registered in the base member
						/// collection under the name given in the constructor; SetFields relies on
						/// those names.
						/// </summary>
						private TechnicalT technical;
						private MessagesT messages;
						private TraceT trace;
						private AxisZeroPointT axisZeroPoint;
						private FollowingErrorT followingError;
						private SoftwareLimitNegativeXT softwareLimitNegativeX;
						private SoftwareLimitPositiveXT softwareLimitPositiveX;
						private SoftwareLimitNegativeYT softwareLimitNegativeY;
						private SoftwareLimitPositiveYT softwareLimitPositiveY;
						private AbsoluteXT absoluteX;
						private RelativeXT relativeX;
						private AbsoluteYT absoluteY;
						private RelativeYT relativeY;
						private WorkspaceXWizardT workspaceXWizard;
						private WorkspaceYWizardT workspaceYWizard;
						private IncrementManualMoveT incrementManualMove;
						private ProjectZeroPointXT projectZeroPointX;
						private ProjectZeroPointYT projectZeroPointY;

						/// <summary>
						/// Creates and adds every child group in a fixed order, then sets Fixed.
						/// PositionT assigns no values itself.
						/// </summary>
						public PositionT(string name, VariantFactory varFactory)
							: base(name)
						{
							base.DefaultSaveData = true;

							// The Technical child must keep this name, because
							// SoftwareLimitNegativeXT refers to it as Technical in its expression
							// paths.
							technical = new TechnicalT("Technical", varFactory);
							base.Add(technical);
							messages = new MessagesT("Messages", varFactory);
							base.Add(messages);
							trace = new TraceT("Trace", varFactory);
							base.Add(trace);
							axisZeroPoint = new AxisZeroPointT("AxisZeroPoint", varFactory);
							base.Add(axisZeroPoint);
							followingError = new FollowingErrorT("FollowingError", varFactory);
							base.Add(followingError);
							softwareLimitNegativeX = new SoftwareLimitNegativeXT("SoftwareLimitNegativeX", varFactory);
							base.Add(softwareLimitNegativeX);
							softwareLimitPositiveX = new SoftwareLimitPositiveXT("SoftwareLimitPositiveX", varFactory);
							base.Add(softwareLimitPositiveX);
							softwareLimitNegativeY = new SoftwareLimitNegativeYT("SoftwareLimitNegativeY", varFactory);
							base.Add(softwareLimitNegativeY);
							softwareLimitPositiveY = new SoftwareLimitPositiveYT("SoftwareLimitPositiveY", varFactory);
							base.Add(softwareLimitPositiveY);
							absoluteX = new AbsoluteXT("AbsoluteX", varFactory);
							base.Add(absoluteX);
							relativeX = new RelativeXT("RelativeX", varFactory);
							base.Add(relativeX);
							absoluteY = new AbsoluteYT("AbsoluteY", varFactory);
							base.Add(absoluteY);
							relativeY = new RelativeYT("RelativeY", varFactory);
							base.Add(relativeY);
							workspaceXWizard = new WorkspaceXWizardT("WorkspaceXWizard", varFactory);
							base.Add(workspaceXWizard);
							workspaceYWizard = new WorkspaceYWizardT("WorkspaceYWizard", varFactory);
							base.Add(workspaceYWizard);
							incrementManualMove = new IncrementManualMoveT("IncrementManualMove", varFactory);
							base.Add(incrementManualMove);
							projectZeroPointX = new ProjectZeroPointXT("ProjectZeroPointX", varFactory);
							base.Add(projectZeroPointX);
							projectZeroPointY = new ProjectZeroPointYT("ProjectZeroPointY", varFactory);
							base.Add(projectZeroPointY);

							// Fixed is set only after all eighteen children have been added, so a
							// new child belongs above this line.
							base.Fixed = true;
						}

						/// <summary>
						/// Copy constructor; SetFields rebinds all eighteen typed fields from this
						/// instance's Members.
						/// </summary>
						public PositionT(PositionT source)
							: base(source)
						{
							SetFields();
						}

						protected PositionT(PositionT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						/// <summary>
						/// Each key repeats a name from the constructor. A child added in the
						/// constructor needs a matching line here, or its field stays null in every
						/// copy.
						/// </summary>
						private void SetFields()
						{
							technical = (TechnicalT)base.Members["Technical"];
							messages = (MessagesT)base.Members["Messages"];
							trace = (TraceT)base.Members["Trace"];
							axisZeroPoint = (AxisZeroPointT)base.Members["AxisZeroPoint"];
							followingError = (FollowingErrorT)base.Members["FollowingError"];
							softwareLimitNegativeX = (SoftwareLimitNegativeXT)base.Members["SoftwareLimitNegativeX"];
							softwareLimitPositiveX = (SoftwareLimitPositiveXT)base.Members["SoftwareLimitPositiveX"];
							softwareLimitNegativeY = (SoftwareLimitNegativeYT)base.Members["SoftwareLimitNegativeY"];
							softwareLimitPositiveY = (SoftwareLimitPositiveYT)base.Members["SoftwareLimitPositiveY"];
							absoluteX = (AbsoluteXT)base.Members["AbsoluteX"];
							relativeX = (RelativeXT)base.Members["RelativeX"];
							absoluteY = (AbsoluteYT)base.Members["AbsoluteY"];
							relativeY = (RelativeYT)base.Members["RelativeY"];
							workspaceXWizard = (WorkspaceXWizardT)base.Members["WorkspaceXWizard"];
							workspaceYWizard = (WorkspaceYWizardT)base.Members["WorkspaceYWizard"];
							incrementManualMove = (IncrementManualMoveT)base.Members["IncrementManualMove"];
							projectZeroPointX = (ProjectZeroPointXT)base.Members["ProjectZeroPointX"];
							projectZeroPointY = (ProjectZeroPointYT)base.Members["ProjectZeroPointY"];
						}

						/// <summary>
						/// These properties return the typed fields under interface types, so
						/// callers of IPositionT see only the child interfaces.
						/// </summary>
						ITechnicalT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.Technical
						{
							get { return technical; }
						}

						IMessagesT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.Messages
						{
							get { return messages; }
						}

						ITraceT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.Trace
						{
							get { return trace; }
						}

						IAxisZeroPointT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.AxisZeroPoint
						{
							get { return axisZeroPoint; }
						}

						IFollowingErrorT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.FollowingError
						{
							get { return followingError; }
						}

						ISoftwareLimitNegativeXT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.SoftwareLimitNegativeX
						{
							get { return softwareLimitNegativeX; }
						}

						ISoftwareLimitPositiveXT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.SoftwareLimitPositiveX
						{
							get { return softwareLimitPositiveX; }
						}

						ISoftwareLimitNegativeYT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.SoftwareLimitNegativeY
						{
							get { return softwareLimitNegativeY; }
						}

						ISoftwareLimitPositiveYT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.SoftwareLimitPositiveY
						{
							get { return softwareLimitPositiveY; }
						}

						IAbsoluteXT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.AbsoluteX
						{
							get { return absoluteX; }
						}

						IRelativeXT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.RelativeX
						{
							get { return relativeX; }
						}

						IAbsoluteYT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.AbsoluteY
						{
							get { return absoluteY; }
						}

						IRelativeYT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.RelativeY
						{
							get { return relativeY; }
						}

						IWorkspaceXWizardT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.WorkspaceXWizard
						{
							get { return workspaceXWizard; }
						}

						IWorkspaceYWizardT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.WorkspaceYWizard
						{
							get { return workspaceYWizard; }
						}

						IIncrementManualMoveT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.IncrementManualMove
						{
							get { return incrementManualMove; }
						}

						IProjectZeroPointXT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.ProjectZeroPointX
						{
							get { return projectZeroPointX; }
						}

						IProjectZeroPointYT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.ProjectZeroPointY
						{
							get { return projectZeroPointY; }
						}

						/// <summary>
						/// Gives interface holders the concrete PositionT, through which the child
						/// groups can be reached as their concrete types.
						/// </summary>
						CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT.GetVar()
						{
							return this;
						}

						/// <summary>
						/// Negative X software limit. Its Minimum and Maximum get no constant
						/// defaults and instead receive expressions in DoInit.
						/// </summary>
						public class SoftwareLimitNegativeXT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ISoftwareLimitNegativeXT
						{
							private CMXHVarsT.TypePositionT minimum;
							private CMXHVarsT.TypePositionT maximum;

							public SoftwareLimitNegativeXT(string name, VariantFactory varFactory)
								: base(name)
							{
								base.DefaultSaveData = true;
								minimum = new CMXHVarsT.TypePositionT("Minimum", varFactory);
								base.Add(minimum);
								maximum = new CMXHVarsT.TypePositionT("Maximum", varFactory);
								base.Add(maximum);
								// There are no SetValue calls here, so the values come only from
								// the expressions attached in DoInit.
								base.Fixed = true;
							}

							public SoftwareLimitNegativeXT(SoftwareLimitNegativeXT source)
								: base(source)
							{
								SetFields();
							}

							protected SoftwareLimitNegativeXT(SoftwareLimitNegativeXT source, bool beginInit, bool excludeExpressions)
								: base(source, beginInit, excludeExpressions)
							{
								SetFields();
							}

							/// <summary>
							/// Expressions are attached here rather than in the constructor,
							/// because AddExpression needs the CalculatorFactory and only DoInit
							/// receives it. The base initialisation runs first.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory);
								// Binds this Maximum to Technical.Maximum, reached by climbing two
								// parent levels in the variable tree. Technical is the child that
								// PositionT adds under that name.
								maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
								// Minimum likewise follows Technical.Minimum, so both ends of the
								// negative X limit take the Technical range.
								minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
							}

							/// <summary>
							/// Rebinds the fields for copies, so that DoInit on a copy adds its
							/// expressions to that copy's own members.
							/// </summary>
							private void SetFields()
							{
								minimum = (CMXHVarsT.TypePositionT)base.Members["Minimum"];
								maximum = (CMXHVarsT.TypePositionT)base.Members["Maximum"];
							}

							/// <summary>
							/// Interface access to the two limit values, backed by the fields bound
							/// in the constructor or in SetFields.
							/// </summary>
							CMXHVarsT.TypePositionT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ISoftwareLimitNegativeXT.Minimum
							{
								get { return minimum; }
							}

							CMXHVarsT.TypePositionT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ISoftwareLimitNegativeXT.Maximum
							{
								get { return maximum; }
							}

							CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitNegativeXT CMXHVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ISoftwareLimitNegativeXT.GetVar()
							{
								return this;
							}
						}
					}
				}
			}
		}
	}
}
