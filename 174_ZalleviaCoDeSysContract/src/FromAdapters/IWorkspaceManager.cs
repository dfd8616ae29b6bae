using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using System.Windows;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface IWorkspaceManager
    {
        Zallevia.CoDeSys.Contract.View.IWorkspace GetWorkspace(System.Guid instanceGuid);
        Zallevia.CoDeSys.Contract.View.IWorkspace CreateWorkspace(System.Guid componentId);
        void DestroyWorkspace(System.Guid instanceGuid);
        bool Contains(System.Guid instanceGuid);
        void ActivateWorkspace(System.Guid instanceGuid);
        bool IsActiveWorkspace(System.Guid instanceGuid);
        Zallevia.CoDeSys.Contract.View.IWorkspace DefaultWorkspace { get; }
    }
}
