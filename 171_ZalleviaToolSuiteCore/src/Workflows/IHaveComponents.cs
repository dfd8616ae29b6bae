using System.Collections.Generic;
using Zallevia.ToolSuite.Core.Data;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Written for this build from its callers: a workflow that names the components it works on, so the suite can keep the
    /// UI responsive while their tools start.
    /// </summary>
    public interface IHaveComponents
    {
        IEnumerable<SuiteComponent> GetComponents();
    }
}
