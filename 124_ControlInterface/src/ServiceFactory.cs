/*
 * Each call hands out a new PLCScanService; the connection argument is not used.
 */
using ControlInterface.Internal;

namespace ControlInterface
{
    class ServiceFactory : IServiceFactory
    {
        #region IPlcServiceFactory Members

        public IService GetInstance(IConnection connection)
        {
            return PLCScanService.GetInstance();
        }

        #endregion
    }
}
