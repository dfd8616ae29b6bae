using System.Collections.Generic;
using System.Linq;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;

namespace Zallevia.Plugin.CPX_AP.UI.Codesys
{
    /// <summary>
    /// Holds the workspaces the CODESYS editor pages open (the editor helper adds each one it creates) and destroys them
    /// in CODESYS when the plug-in is disposed.
    /// </summary>
    public class CodesysViewManager : DisposableBase, ICodesysViewManager
    {
        private readonly ILazyRequest<ICoDeSys> _codesys;
        private readonly List<IWorkspace> _openWorkspaces = new List<IWorkspace>();

        public CodesysViewManager(ILazyRequest<ICoDeSys> codesys)
        {
            _codesys = codesys;
        }

        public IReadOnlyList<IWorkspace> OpenWorkspaces => _openWorkspaces;

        protected override void DisposeManaged()
        {
            var workspaceManager = _codesys?.Value?.WorkspaceManager;

            foreach (var workspace in _openWorkspaces.ToList())
            {
                if (workspaceManager != null && workspaceManager.Contains(workspace.InstanceGuid))
                {
                    workspaceManager.DestroyWorkspace(workspace.InstanceGuid);
                }
            }

            _openWorkspaces.Clear();
            base.DisposeManaged();
        }
    }
}
