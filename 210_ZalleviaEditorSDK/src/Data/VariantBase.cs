namespace Zallevia.EditorSDK.Data
{
	/// <summary>The base of the editor's variables.</summary>
	public abstract class VariantBase
	{
	}
}
