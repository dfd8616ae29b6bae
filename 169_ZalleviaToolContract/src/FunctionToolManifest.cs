using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Tool.Contract
{
	/// <summary>
	/// Implementation for all function tools.
	/// </summary>
	[SpecificPluginManifest]
	public abstract class FunctionToolManifest : ToolManifest
	{
	}
}
