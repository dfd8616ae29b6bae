/*
 * Holds a fixed Minimum/Maximum pair of position values that form a range symmetric about zero.
 * The range comes from the Maximum of a Messages member reached two parent steps up. The
 * constructor creates the members without defaults, DoInit binds them, and copies recover their
 * cached fields through SetFields.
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
public class TraceT : GenBaseComplexVar, ITraceT
{
	private TypePositionT minimum = null;
	private TypePositionT maximum = null;

	public TraceT(string name, VariantFactory varFactory) : base(name)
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

	public TraceT(TraceT source) : base(source)
	{
		SetFields();
	}

	protected TraceT(TraceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
	{
		SetFields();
	}

	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	
		//
		//	Member init
		//
		this.maximum.AddExpression("{parent.parent.Messages.Maximum}", calcFactory);
		// The leading minus negates the same value, so a Messages.Maximum of 50 gives Minimum -50
		// and Maximum 50. Messages.Minimum is never read.
		this.minimum.AddExpression("-{parent.parent.Messages.Maximum}", calcFactory);
	}

	private void SetFields()
	{
		// Runs only on the copy paths, where the Add calls do not execute.
		this.minimum = (TypePositionT) Members["Minimum"];
		this.maximum = (TypePositionT) Members["Maximum"];
	}

	TypePositionT ITraceT.Minimum 
	{
		get { return minimum; }
	}

	TypePositionT ITraceT.Maximum 
	{
		get { return maximum; }
	}

	TraceT ITraceT.GetVar()
	{
		return this;
	}
}
}}}}}}
