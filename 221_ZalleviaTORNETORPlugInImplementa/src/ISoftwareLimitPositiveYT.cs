/*
 * Contract that SoftwareLimitPositiveYT implements explicitly. Its Minimum and Maximum follow the
 * Technical limits, and the explicit implementation hides them from the class's own public
 * surface.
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
	public interface ISoftwareLimitPositiveYT
	{
		TypePositionT Minimum { get; }
		TypePositionT Maximum { get; }
		/// <summary>
		/// Returns the concrete SoftwareLimitPositiveYT.
		/// </summary>
		SoftwareLimitPositiveYT GetVar();
	}
}}}}}}
