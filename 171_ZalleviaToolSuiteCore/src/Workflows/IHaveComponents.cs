using System.Collections.Generic;
using Zallevia.ToolSuite.Core.Data;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// A workflow that names the components it works on, so the suite can keep the
    /// UI responsive while their tools start.
    /// </summary>
    public interface IHaveComponents
    {
        IEnumerable<SuiteComponent> GetComponents();
    }
}
