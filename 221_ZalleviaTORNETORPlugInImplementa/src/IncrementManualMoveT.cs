/*
 * Holds a fixed pair of position bounds, Minimum and Maximum, that start from constant defaults
 * instead of expressions. The naming constructor registers both members and seeds them. The copy
 * constructors rely on the base copy and then re-read the members by name, and the explicit
 * interface properties expose them.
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
public class IncrementManualMoveT : GenBaseComplexVar, IIncrementManualMoveT
{
	private TypePositionT minimum = null;
	private TypePositionT maximum = null;

	public IncrementManualMoveT(string name, VariantFactory varFactory) : base(name)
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
		// The defaults give a range of 0.01 to 1000.0, so zero and negative values fall below the
		// default Minimum.
		this.maximum.SetValue("1000.0", null);
		this.minimum.SetValue("0.01", null);
		Fixed = true;
	}

	public IncrementManualMoveT(IncrementManualMoveT source) : base(source)
	{
		SetFields();
	}

	protected IncrementManualMoveT(IncrementManualMoveT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
	{
		SetFields();
	}

	/// <summary>
	/// Adds no expressions, so the two members keep the constant values set in the naming
	/// constructor.
	/// </summary>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	}

	private void SetFields()
	{
		// The names must match the Add calls. A member of another type under either name makes the
		// cast throw.
		this.minimum = (TypePositionT) Members["Minimum"];
		this.maximum = (TypePositionT) Members["Maximum"];
	}

	TypePositionT IIncrementManualMoveT.Minimum 
	{
		get { return minimum; }
	}

	TypePositionT IIncrementManualMoveT.Maximum 
	{
		get { return maximum; }
	}

	IncrementManualMoveT IIncrementManualMoveT.GetVar()
	{
		return this;
	}
}
}}}}}}
