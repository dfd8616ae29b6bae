using System.CodeDom.Compiler;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
// ReSharper disable AccessToDisposedClosure
// ReSharper disable PartialMethodWithSinglePart

namespace Zallevia.CoDeSys.Contract
{
    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public static class ICdsPSPasteEventArgsObjectCreator0
    {
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            ICdsPSPasteEventArgs iCdsPSPasteEventArgs = originalObject as ICdsPSPasteEventArgs;
            if (iCdsPSPasteEventArgs != null)
            {
                var generatedRemoteObject = new ICdsPSPasteEventArgsGeneratedRemoteObject(iCdsPSPasteEventArgs, serviceTypeLibrary);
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

            ICdsPSPasteEventArgsGeneratedRemoteObject generatedRemoteObject = originalObject as ICdsPSPasteEventArgsGeneratedRemoteObject;
            if (generatedRemoteObject != null)
            {
                var adapter = new ICdsPSPasteEventArgsGeneratedAdapter(generatedRemoteObject, serviceTypeLibrary);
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
