/*
 * Lists the installed tools and extensions by Guid and, for each Guid, returns its version, name,
 * options specification text and the format version of that specification. Every query comes as a
 * pair, one for tools and one for extensions.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public interface IOptionsToolManager
    {
        IEnumerable<Guid> GetInstalledToolGuids();

        IEnumerable<Guid> GetInstalledExtensionGuids();

        Version GetToolVersion(Guid toolGuid);

        Version GetExtensionVersion(Guid toolGuid);

        string GetToolName(Guid toolGuid);

        string GetExtensionName(Guid toolGuid);

        string GetToolOptionsSpecification(Guid toolGuid);

        string GetExtensionOptionsSpecification(Guid toolGuid);

        int GetToolOptionsSpecificationFormatVersion(Guid toolGuid);

        int GetExtensionOptionsSpecificationFormatVersion(Guid toolGuid);
    }
}
