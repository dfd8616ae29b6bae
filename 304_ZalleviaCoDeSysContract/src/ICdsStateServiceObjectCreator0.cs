using System.CodeDom.Compiler;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
// ReSharper disable AccessToDisposedClosure
// ReSharper disable PartialMethodWithSinglePart

namespace Zallevia.CoDeSys.Contract
{
    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public static class ICdsStateServiceObjectCreator0
    {
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            ICdsStateService iCdsStateService = originalObject as ICdsStateService;
            if (iCdsStateService != null)
            {
                var generatedRemoteObject = new ICdsStateServiceGeneratedRemoteObject(iCdsStateService, serviceTypeLibrary);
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

            ICdsStateServiceGeneratedRemoteObject generatedRemoteObject = originalObject as ICdsStateServiceGeneratedRemoteObject;
            if (generatedRemoteObject != null)
            {
                var adapter = new ICdsStateServiceGeneratedAdapter(generatedRemoteObject, serviceTypeLibrary);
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
