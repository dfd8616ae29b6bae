using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Factories
{
    /// <summary>
    /// Record all parameter ids which should be ignored/removed from ASCII definition, because some times ASCII
    /// contains not all data, what we really need or contains unconstrained data and the CiA / Zallevia standard say
    /// that those data are restricted / forbidden.
    /// </summary>
    internal static class ParameterDefinitionBlackList
    {
        /// <summary>
        /// Remanent device data.
        /// </summary>
        public const uint ParameterId_RemanentDeviceDataStorage = 20189;

        /// <summary>
        /// All blacklisted parameters.
        /// </summary>
        public static IReadOnlyList<uint> BlackListedParameterIds = new List<uint>
                                                                    {
                                                                        ProcessData.OutputsParameterId,
                                                                        ProcessData.InputsParameterId,
                                                                        ParameterId_RemanentDeviceDataStorage
                                                                    };

        /// <summary>
        /// Process data parameter ids.
        /// </summary>
        public static class ProcessData
        {
            /// <summary>
            /// Output data.
            /// </summary>
            public const uint OutputsParameterId = 20096;

            /// <summary>
            /// Input data.
            /// </summary>
            public const uint InputsParameterId = 20098;
        }
    }
}
