/*
 * Settable lazy wrapper that gives access to the tool options manager; its Value can be null.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Logic;

    public interface INeedToolOptionsManager
	{
        ILazyRequest<IToolOptionsManager> ToolOptionsManager { get; set; }
    }
}
