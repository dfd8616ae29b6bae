/*
 * Builds a fixed pair of position bounds, Minimum and Maximum of TypePositionT. Their values are
 * not seeded with constants; at init they are bound to the Technical limits reached by the
 * expression path parent.parent. Construction registers the members by name, DoInit attaches the
 * expressions, and the copy constructors recover the cached fields by the same names.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.Types;
using Zallevia.EditorSDK.Data.Conversion;
using Zallevia.EditorSDK.Data.Expressions;
using Zallevia.TORNETOR.PlugInBase.Config;
using Zallevia.TORNETOR.PlugInBase.Drives;
public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
{
public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
{
public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
{
public partial class LimitsT : GenBaseComplexVar, ILimitsT
{
public partial class PositionT : GenBaseComplexVar, IPositionT
{
public partial class FollowingErrorT : GenBaseComplexVar, IFollowingErrorT
{
	public FollowingErrorT(string name, VariantFactory varFactory) : base(name)
	{
		this.DefaultSaveData = true;						//2015-11.12 added to save these values

		//
		//	Member def(s)
		//
		TypePositionT varTypePositionT;
		Add(varTypePositionT = new TypePositionT("Minimum", varFactory));
		minimum = varTypePositionT;
		Add(varTypePositionT = new TypePositionT("Maximum", varFactory));
		maximum = varTypePositionT;
		Fixed = true;
	}

	public FollowingErrorT(FollowingErrorT source) : base(source)
	{
		SetFields();
	}

	protected FollowingErrorT(FollowingErrorT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
	{
		SetFields();
	}

	/// <summary>
	/// Expressions are attached here rather than in the constructor because AddExpression needs the
	/// CalculatorFactory, which only DoInit receives. base.DoInit runs first.
	/// </summary>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	
		//
		//	Member init
		//
		this.maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
		this.minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
	}

	private void SetFields()
	{
		// These names must match the ones passed to Add in the naming constructor.
		this.minimum = (TypePositionT) Members["Minimum"];
		this.maximum = (TypePositionT) Members["Maximum"];
	}

	TypePositionT IFollowingErrorT.Minimum 
	{
		get { return minimum; }
	}

	TypePositionT IFollowingErrorT.Maximum 
	{
		get { return maximum; }
	}

	FollowingErrorT IFollowingErrorT.GetVar()
	{
		return this;
	}
}
}}}}}}
