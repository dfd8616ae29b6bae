/*
 * Identifies one instance of a service by its service id and an instance number.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class ServiceInstantiation
    {
        #region Constructors and Destructors

        /// <summary>
        /// ServiceId is int, while ServiceDescription.ServiceType and SubCommandId are ushort.
        /// Neither argument is validated.
        /// </summary>
        public ServiceInstantiation(int serviceId, ushort serviceInstance)
        {
            ServiceId = serviceId;
            ServiceInstance = serviceInstance;
        }

        #endregion

        #region Public Properties

        public int ServiceId { get; }
        public ushort ServiceInstance { get; }

        #endregion
    }
}
