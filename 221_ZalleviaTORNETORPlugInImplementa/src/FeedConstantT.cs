/*
 * Defines a fixed-shape group of feed-constant bounds with two children, Technical and Measured,
 * each holding a Minimum and a Maximum value of TypeFeedConstantT. The naming constructors build
 * the tree by adding child members by name and seeding default values. The copy constructors let
 * the base class copy the member collection and then re-read the children by the same names, so
 * those name strings must stay identical in both places. Outside code reaches the children through
 * explicit interface properties, and GetVar hands back the concrete object.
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
public partial class FeedConstantT : GenBaseComplexVar, IFeedConstantT
{
	/// <summary>
	/// Cached references to the members registered under "Technical" and "Measured". They are set
	/// either by the Add calls or by SetFields, never both for one instance.
	/// </summary>
	private TechnicalT technical = null;
	private MeasuredT measured = null;

	public FeedConstantT(string name, VariantFactory varFactory) : base(name)
	{
		this.DefaultSaveData = true;						//2015-11.12 added to save these values

		//
		//	Member def(s)
		//
		Add(technical = new TechnicalT("Technical", varFactory));
		Add(measured = new MeasuredT("Measured", varFactory));
		Fixed = true;
	}

	public FeedConstantT(FeedConstantT source) : base(source)
	{
		// The base copy does not run the Add calls above, so without this call the cached fields
		// would stay null.
		SetFields();
	}

	protected FeedConstantT(FeedConstantT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
	{
		SetFields();
	}

	private void SetFields()
	{
		// Each cast throws an InvalidCastException if the member under that name is not of the
		// expected type.
		this.technical = (TechnicalT) Members["Technical"];
		this.measured = (MeasuredT) Members["Measured"];
	}

	ITechnicalT IFeedConstantT.Technical 
	{
		get { return technical; }
	}

	IMeasuredT IFeedConstantT.Measured 
	{
		get { return measured; }
	}

	/// <summary>
	/// Lets a caller that holds only the interface reach the concrete FeedConstantT.
	/// </summary>
	FeedConstantT IFeedConstantT.GetVar()
	{
		return this;
	}

public class TechnicalT : GenBaseComplexVar, ITechnicalT
{
	private TypeFeedConstantT minimum = null;
	private TypeFeedConstantT maximum = null;

	public TechnicalT(string name, VariantFactory varFactory) : base(name)
	{
		this.DefaultSaveData = true;						//2015-11.12 added to save these values

		//
		//	Member def(s)
		//
		TypeFeedConstantT varTypeFeedConstantT;
		Add(varTypeFeedConstantT = new TypeFeedConstantT("Minimum", varFactory));
		minimum = varTypeFeedConstantT;
		Add(varTypeFeedConstantT = new TypeFeedConstantT("Maximum", varFactory));
		maximum = varTypeFeedConstantT;
		// Technical defaults are symmetric around zero, from -2147483647.0 to 2147483647.0, and
		// are passed as strings.
		this.minimum.SetValue("-2147483647.0", null);
		this.maximum.SetValue("2147483647.0", null);
		Fixed = true;
	}

	public TechnicalT(TechnicalT source) : base(source)
	{
		SetFields();
	}

	protected TechnicalT(TechnicalT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
	{
		SetFields();
	}

	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	}

	private void SetFields()
	{
		this.minimum = (TypeFeedConstantT) Members["Minimum"];
		this.maximum = (TypeFeedConstantT) Members["Maximum"];
	}

	TypeFeedConstantT ITechnicalT.Minimum 
	{
		get { return minimum; }
	}

	TypeFeedConstantT ITechnicalT.Maximum 
	{
		get { return maximum; }
	}

	TechnicalT ITechnicalT.GetVar()
	{
		return this;
	}
}
public partial class MeasuredT : GenBaseComplexVar, IMeasuredT
{
	private TypeFeedConstantT minimum = null;
	private TypeFeedConstantT maximum = null;

	public MeasuredT(string name, VariantFactory varFactory) : base(name)
	{
		this.DefaultSaveData = true;						//2015-11.12 added to save these values

		//
		//	Member def(s)
		//
		TypeFeedConstantT varTypeFeedConstantT;
		Add(varTypeFeedConstantT = new TypeFeedConstantT("Minimum", varFactory));
		minimum = varTypeFeedConstantT;
		Add(varTypeFeedConstantT = new TypeFeedConstantT("Maximum", varFactory));
		maximum = varTypeFeedConstantT;
		this.maximum.SetValue("1000", null);
		// Measured defaults to a range of 0.01 to 1000, so unlike Technical its default range
		// excludes zero and negative values.
		this.minimum.SetValue("0.01", null);
		Fixed = true;
	}

	public MeasuredT(MeasuredT source) : base(source)
	{
		SetFields();
	}

	protected MeasuredT(MeasuredT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
	{
		SetFields();
	}

	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	}

	private void SetFields()
	{
		this.minimum = (TypeFeedConstantT) Members["Minimum"];
		this.maximum = (TypeFeedConstantT) Members["Maximum"];
	}

	TypeFeedConstantT IMeasuredT.Minimum 
	{
		get { return minimum; }
	}

	TypeFeedConstantT IMeasuredT.Maximum 
	{
		get { return maximum; }
	}
}
}}}}}}
