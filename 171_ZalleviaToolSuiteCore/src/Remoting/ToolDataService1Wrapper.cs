using System.Diagnostics.CodeAnalysis;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    /// <summary>
    /// Wraps data service as a remoting object
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ToolDataService1Wrapper : ToolDataServiceWrapper, IToolDataService1
    {
        /// <summary>
        /// Constructor for remoting wrapper for <see cref="IToolDataService1"/>
        /// </summary>
        /// <param name="dataService">The wrapped data service</param>
        /// <param name="context">The wrapping context</param>
        public ToolDataService1Wrapper(IToolDataService1 dataService, WrapperContext context) : base(dataService, context) { }

        /// <summary>
        /// Sets the name of the current project.
        /// If called data service creates transactions. 
        /// If not stored transactions from multiple plugins will overlàp each other.
        /// </summary>
        /// <param name="projectName">The project name.</param>
        public void SetProjectName(string projectName)
        {
            // The project name is forwarded unchanged; null or empty values are passed through for
            // the wrapped service to handle, and any failure is logged and not rethrown.
            SafeInvoke<IToolDataService1>(dataService => dataService.SetProjectName(projectName));
        }
    }
}
