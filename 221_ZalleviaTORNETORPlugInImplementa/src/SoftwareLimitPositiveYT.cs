/*
 * Sets up a fixed two-member group, Minimum and Maximum of TypePositionT, with no constant
 * defaults of its own. DoInit ties each member to the matching Technical bound two parent steps
 * up. The copy constructors skip member creation and call SetFields so the cached references point
 * at the copied members.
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
public class SoftwareLimitPositiveYT : GenBaseComplexVar, ISoftwareLimitPositiveYT
{
	private TypePositionT minimum = null;
	private TypePositionT maximum = null;

	public SoftwareLimitPositiveYT(string name, VariantFactory varFactory) : base(name)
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

	public SoftwareLimitPositiveYT(SoftwareLimitPositiveYT source) : base(source)
	{
		SetFields();
	}

	protected SoftwareLimitPositiveYT(SoftwareLimitPositiveYT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
	{
		SetFields();
	}

	/// <summary>
	/// Maximum is bound before Minimum here, the reverse of SoftwareLimitPositiveXT. Each
	/// expression targets its own member, so nothing in this method depends on that order.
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
		// A cast here throws if a member of another type sits under either name.
		this.minimum = (TypePositionT) Members["Minimum"];
		this.maximum = (TypePositionT) Members["Maximum"];
	}

	TypePositionT ISoftwareLimitPositiveYT.Minimum 
	{
		get { return minimum; }
	}

	TypePositionT ISoftwareLimitPositiveYT.Maximum 
	{
		get { return maximum; }
	}

	SoftwareLimitPositiveYT ISoftwareLimitPositiveYT.GetVar()
	{
		return this;
	}
}
}}}}}}
