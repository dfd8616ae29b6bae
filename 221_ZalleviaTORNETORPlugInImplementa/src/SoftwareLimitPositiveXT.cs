/*
 * Declares the Minimum and Maximum position values of this group as a fixed pair whose values
 * follow the Technical bounds through expressions. The naming constructor creates and names the
 * members, DoInit binds them to parent.parent.Technical.Minimum and .Maximum, and SetFields finds
 * them again by name after a copy. Callers reach them only through the explicit interface members.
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
public class SoftwareLimitPositiveXT : GenBaseComplexVar, ISoftwareLimitPositiveXT
{
	private TypePositionT minimum = null;
	private TypePositionT maximum = null;

	public SoftwareLimitPositiveXT(string name, VariantFactory varFactory) : base(name)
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

	public SoftwareLimitPositiveXT(SoftwareLimitPositiveXT source) : base(source)
	{
		SetFields();
	}

	protected SoftwareLimitPositiveXT(SoftwareLimitPositiveXT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
	{
		SetFields();
	}

	/// <summary>
	/// The expressions are bare references with no offset or scaling. If Technical holds -100 and
	/// 500, this pair reads the same -100 and 500.
	/// </summary>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	
		//
		//	Member init
		//
		this.minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
		this.maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
	}

	/// <summary>
	/// Keep these names in step with the Add calls in the naming constructor.
	/// </summary>
	private void SetFields()
	{
		this.minimum = (TypePositionT) Members["Minimum"];
		this.maximum = (TypePositionT) Members["Maximum"];
	}

	TypePositionT ISoftwareLimitPositiveXT.Minimum 
	{
		get { return minimum; }
	}

	TypePositionT ISoftwareLimitPositiveXT.Maximum 
	{
		get { return maximum; }
	}

	SoftwareLimitPositiveXT ISoftwareLimitPositiveXT.GetVar()
	{
		return this;
	}
}
}}}}}}
