using System.CodeDom.Compiler;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
// ReSharper disable AccessToDisposedClosure
// ReSharper disable PartialMethodWithSinglePart

namespace Zallevia.CoDeSys.Contract
{
    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public static class IDevicePSNodeObjectCreator0
    {
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            ICanBusPSNode iCanBusPSNode = originalObject as ICanBusPSNode;
            if (iCanBusPSNode != null)
            {
                var generatedRemoteObject = new ICanBusPSNodeGeneratedRemoteObject(iCanBusPSNode, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObject;
            }

            IDevicePSNode iDevicePSNode = originalObject as IDevicePSNode;
            if (iDevicePSNode != null)
            {
                var generatedRemoteObject = new IDevicePSNodeGeneratedRemoteObject(iDevicePSNode, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObject;
            }

            return null;
        }

        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            ICanBusPSNodeGeneratedRemoteObject generatedRemoteObject = originalObject as ICanBusPSNodeGeneratedRemoteObject;
            if (generatedRemoteObject != null)
            {
                var adapter = new ICanBusPSNodeGeneratedAdapter(generatedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }
            IDevicePSNodeGeneratedRemoteObject generatedRemoteObject2 = originalObject as IDevicePSNodeGeneratedRemoteObject;
            if (generatedRemoteObject2 != null)
            {
                var adapter = new IDevicePSNodeGeneratedAdapter(generatedRemoteObject2, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }
            return null;
        }
    }
}
