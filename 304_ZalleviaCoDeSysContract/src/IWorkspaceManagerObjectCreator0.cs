using System.CodeDom.Compiler;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
// ReSharper disable AccessToDisposedClosure
// ReSharper disable PartialMethodWithSinglePart

namespace Zallevia.CoDeSys.Contract
{
    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public static class IWorkspaceManagerObjectCreator0
    {
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            IWorkspaceManager iWorkspaceManager = originalObject as IWorkspaceManager;
            if (iWorkspaceManager != null)
            {
                var generatedRemoteObject = new IWorkspaceManagerGeneratedRemoteObject(iWorkspaceManager, serviceTypeLibrary);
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

            IWorkspaceManagerGeneratedRemoteObject generatedRemoteObject = originalObject as IWorkspaceManagerGeneratedRemoteObject;
            if (generatedRemoteObject != null)
            {
                var adapter = new IWorkspaceManagerGeneratedAdapter(generatedRemoteObject, serviceTypeLibrary);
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
