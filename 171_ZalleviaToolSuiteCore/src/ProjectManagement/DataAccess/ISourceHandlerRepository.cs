using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.ProjectManagement.Exceptions;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    /// <summary>
    /// Written for this build from its callers and its implementation SourceHandlerRepository.
    /// </summary>
    public interface ISourceHandlerRepository
    {
        IEnumerable<IProjectSourceHandler> ProjectSourceHandlers { get; }
        void RegisterProjectSourceHandler(IProjectSourceHandler newProjectSourceHandler);
        IProjectSourceHandler ChooseMatchingProjectSourceHandler(Uri uri);
        IProjectSourceHandler TryChooseMatchingProjectSourceHandler(Uri uri);
    }
}
