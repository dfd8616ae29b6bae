/*
 * Hands out the shared BrowseService for a connection through BrowseService.GetInstance.
 */
namespace ControlInterface
{
	internal class ServiceFactory : ControlInterface.Internal.IServiceFactory
	{
		public IService GetInstance(IConnection connection)
		{
			return BrowseService.GetInstance(connection);
		}
	}
}
