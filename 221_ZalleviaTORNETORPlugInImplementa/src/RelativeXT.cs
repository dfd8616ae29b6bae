/*
 * Defines a fixed Minimum/Maximum pair of position values. They carry no constant defaults and
 * instead take their values from expressions bound to Technical.Minimum and Technical.Maximum, two
 * parent steps up. The naming constructor creates and registers the members, DoInit binds them,
 * and the copy constructors restore the cached fields from the member collection.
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
public class RelativeXT : GenBaseComplexVar, IRelativeXT
{
	private TypePositionT minimum = null;
	private TypePositionT maximum = null;

	public RelativeXT(string name, VariantFactory varFactory) : base(name)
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

	public RelativeXT(RelativeXT source) : base(source)
	{
		SetFields();
	}

	protected RelativeXT(RelativeXT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
	{
		SetFields();
	}

	/// <summary>
	/// Binding waits for DoInit because it needs a CalculatorFactory. Until then this class has
	/// given neither member any value.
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

	private void SetFields()
	{
		// Needed after copying, since the base copy cannot assign these private fields.
		this.minimum = (TypePositionT) Members["Minimum"];
		this.maximum = (TypePositionT) Members["Maximum"];
	}

	TypePositionT IRelativeXT.Minimum 
	{
		get { return minimum; }
	}

	TypePositionT IRelativeXT.Maximum 
	{
		get { return maximum; }
	}

	RelativeXT IRelativeXT.GetVar()
	{
		return this;
	}
}
}}}}}}
