/*
 * Immutable record of the four types generated for one contract, filled once by the constructor;
 * ServiceTypeLibrary caches it per key and reads its adapter, remote-object and creator types.
 */
using System;
using System.Runtime.Serialization;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Contract.Services
{
    [DataContract]
    public class PipeElementsMapper
    {
        public PipeElementsMapper(Type contractType, Type remoteObjectType, Type adapterType, Type objectCreatorType)
        {
            ContractType = contractType;
            RemoteObjectType = remoteObjectType;
            AdapterType = adapterType;
            ObjectCreatorType = objectCreatorType;
        }

        public Type ContractType
        {
            get;
            private set;
        }

        public Type RemoteObjectType
        {
            get;
            private set;
        }

        public Type AdapterType
        {
            get;
            private set;
        }

        /// <summary>
        /// When null, ServiceTypeLibrary.CreateRemoteObject falls back to constructing
        /// RemoteObjectType.
        /// </summary>
        public Type ObjectCreatorType
        {
            get;
            private set;
        }
    }
}
