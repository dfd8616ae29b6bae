/*
 * Describes a service this module requires: the service instance, the devices that can provide it,
 * a list of versions and whether it is optional.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class RequiredServiceDescription
    {
        #region Constructors and Destructors

        /// <summary>
        /// Although the argument is named serviceId, it is a ServiceInstantiation and holds both a
        /// service id and an instance number. Both lists are stored as passed and may be null.
        /// </summary>
        public RequiredServiceDescription(bool optional, IReadOnlyList<ProvidingDevice> providingDevices,
            ServiceInstantiation serviceId, IReadOnlyList<int> versions)
        {
            ServiceId = serviceId;
            ProvidingDevices = providingDevices;
            Versions = versions;
            Optional = optional;
        }

        #endregion

        #region Public Properties

        public ServiceInstantiation ServiceId { get; }
        public IReadOnlyList<ProvidingDevice> ProvidingDevices { get; }
        public IReadOnlyList<int> Versions { get; }
        public bool Optional { get; }

        #endregion
    }
}
