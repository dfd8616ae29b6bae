/*
 * Describes a service the module provides. It holds the name, sub-command id and name, service
 * type, version, access level, node id, its ServiceInstantiation, and the input and output
 * MethodParameter lists.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class ServiceDescription
    {
        #region Constructors and Destructors

        /// <summary>
        /// The ten parameters are in alphabetical order. serviceType and subCommandId are adjacent
        /// ushorts, so swapping them compiles. inputData and outputData share a type but are not
        /// adjacent.
        /// </summary>
        public ServiceDescription(AccessLevel accessLevel, int apNodeId, IReadOnlyList<MethodParameter> inputData,
            string name, IReadOnlyList<MethodParameter> outputData, ServiceInstantiation serviceInstantiation,
            ushort serviceType, ushort subCommandId, string subCommandName, int version)
        {
            Name = name;
            SubCommandId = subCommandId;
            SubCommandName = subCommandName;
            ServiceType = serviceType;
            ServiceInstantiation = serviceInstantiation;
            Version = version;
            AccessLevel = accessLevel;
            ApNodeId = apNodeId;
            InputData = inputData;
            OutputData = outputData;
        }

        #endregion

        #region Public Properties

        public string Name { get; }
        public ushort SubCommandId { get; }
        public string SubCommandName { get; }
        public ushort ServiceType { get; }
        public ServiceInstantiation ServiceInstantiation { get; }
        public int Version { get; }
        public AccessLevel AccessLevel { get; }
        public int ApNodeId { get; }
        /// <summary>
        /// InputData and OutputData can each form a tree, because a MethodParameter can hold nested
        /// MethodParameter entries.
        /// </summary>
        public IReadOnlyList<MethodParameter> InputData { get; }
        public IReadOnlyList<MethodParameter> OutputData { get; }

        #endregion
    }
}
