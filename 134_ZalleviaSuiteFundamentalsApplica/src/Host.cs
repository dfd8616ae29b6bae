/*
 * Gives the tool host its logger by building a ToolLogger on a thread-pool task; construction
 * otherwise defers to HostBase with the given service locator.
 */
namespace Zallevia.SuiteFundamentals.Application
{
    using System.Threading.Tasks;
    using Zallevia.Tool.Contract;     
    using Zallevia.ToolManagement;

    public class Host : HostBase
    {
        public Host(ToolServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        public override Task<ILogger> CreateLoggerAsync()
        {
            return Task.Run<ILogger>(() => new ToolLogger());
        }
    }
}
