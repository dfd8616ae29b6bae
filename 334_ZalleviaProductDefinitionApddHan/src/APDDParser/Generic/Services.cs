/*
 * Collects the service information: the base interface, the provided and required service lists,
 * and the supported Engp version strings.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class Services
    {
        #region Constructors and Destructors

        /// <summary>
        /// All four arguments are stored by reference without checks. The provided and required
        /// lists have different element types, ServiceDescription and RequiredServiceDescription,
        /// so passing one for the other fails to compile.
        /// </summary>
        public Services(BaseInterface baseInterface, IReadOnlyList<ServiceDescription> providedServiceList,
            IReadOnlyList<RequiredServiceDescription> requiredServicesList, IReadOnlyList<string> supportedEngpVersions)
        {
            SupportedEngpVersions = supportedEngpVersions;
            BaseInterface = baseInterface;
            ProvidedServiceList = providedServiceList;
            RequiredServicesList = requiredServicesList;
        }

        #endregion

        #region Public Properties

        public IReadOnlyList<string> SupportedEngpVersions { get; }
        public BaseInterface BaseInterface { get; }
        public IReadOnlyList<ServiceDescription> ProvidedServiceList { get; }
        public IReadOnlyList<RequiredServiceDescription> RequiredServicesList { get; }

        #endregion
    }
}
