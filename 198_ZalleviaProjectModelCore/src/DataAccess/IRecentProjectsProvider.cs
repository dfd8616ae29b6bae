using System;
using System.Collections.Generic;

namespace Zallevia.ProjectModel.Core.DataAccess
{
    /// <summary>
    /// The list of recently used project (or archive) locations, newest first.
    /// </summary>
    public interface IRecentProjectsProvider
    {
        IEnumerable<Uri> LoadRecentProjectUris();

        void AddRecentProjectUri(Uri projectUri);

        void RemoveRecentProjectUri(Uri projectUri);
    }
}
