using System.Collections.Generic;
using Zallevia.CoDeSys.Contract.View;

namespace Zallevia.Plugin.CPX_AP.UI.Codesys
{
    /// <summary>
    /// Keeps the CODESYS workspaces the plug-in's editor pages open.
    /// </summary>
    public interface ICodesysViewManager
    {
        IReadOnlyList<IWorkspace> OpenWorkspaces { get; }
    }
}
