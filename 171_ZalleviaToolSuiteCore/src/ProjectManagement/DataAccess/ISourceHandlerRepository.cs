using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.ProjectManagement.Exceptions;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    public interface ISourceHandlerRepository
    {
        IEnumerable<IProjectSourceHandler> ProjectSourceHandlers { get; }
        void RegisterProjectSourceHandler(IProjectSourceHandler newProjectSourceHandler);
        IProjectSourceHandler ChooseMatchingProjectSourceHandler(Uri uri);
        IProjectSourceHandler TryChooseMatchingProjectSourceHandler(Uri uri);
    }
}
