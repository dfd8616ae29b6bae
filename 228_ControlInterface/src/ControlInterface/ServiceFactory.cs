/*
 * Service factory that hands out the per-connection FileService through FileService.GetInstance.
 */
namespace ControlInterface
{
    using ControlInterface.Internal;

    internal class ServiceFactory : IServiceFactory
    {
        public IService GetInstance(IConnection connection)
        {
            return FileService.GetInstance(connection);
        }
    }
}
