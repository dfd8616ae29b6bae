// Written for this build from its callers (generated variable sets cast their members through VariantBase to their
// own variable types): the first commit holds no declaration.
namespace Zallevia.EditorSDK.Data
{
	/// <summary>The base of the editor's variables.</summary>
	public abstract class VariantBase
	{
	}
}
