using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    /// <summary>
    /// Wraps data service as a remoting object
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ToolDataService2Wrapper : ToolDataService1Wrapper, IToolDataService2
    {
        /// <summary>
        /// Constructor for remoting wrapper for <see cref="IToolDataService2"/>
        /// </summary>
        /// <param name="dataService">The wrapped data service</param>
        /// <param name="context">The wrapping context</param>
        public ToolDataService2Wrapper(IToolDataService2 dataService, WrapperContext context) : base(dataService, context) { }

        /// <summary>
        /// Saves changes of all loaded <see cref="IDataSet"/> instances.
        /// </summary>
        /// <param name="transaction">The transaction for saving data in CODESYS</param>
        /// <param name="context">The context containing optional parameters for the save operation.</param>
        /// <returns>
        /// A task that represents the asynchronous save operation.
        /// </returns>
        public Task SaveAsync(ITransaction transaction, SaveContext context)
        {
            // The generic overload casts the wrapped object to IToolDataService2, because the base
            // wrapper stores it as IToolDataService. The constructor only accepts
            // IToolDataService2, so the cast matches what was passed in.
            return SafeInvokeAsync<IToolDataService2>(dataService => dataService.SaveAsync(transaction, context));
        }
    }
}
