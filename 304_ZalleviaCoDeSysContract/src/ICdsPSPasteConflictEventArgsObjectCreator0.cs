using System.CodeDom.Compiler;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
// ReSharper disable AccessToDisposedClosure
// ReSharper disable PartialMethodWithSinglePart

namespace Zallevia.CoDeSys.Contract
{
    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public static class ICdsPSPasteConflictEventArgsObjectCreator0
    {
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            ICdsPSPasteConflictEventArgs iCdsPSPasteConflictEventArgs = originalObject as ICdsPSPasteConflictEventArgs;
            if (iCdsPSPasteConflictEventArgs != null)
            {
                var generatedRemoteObject = new ICdsPSPasteConflictEventArgsGeneratedRemoteObject(iCdsPSPasteConflictEventArgs, serviceTypeLibrary);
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

            ICdsPSPasteConflictEventArgsGeneratedRemoteObject generatedRemoteObject = originalObject as ICdsPSPasteConflictEventArgsGeneratedRemoteObject;
            if (generatedRemoteObject != null)
            {
                var adapter = new ICdsPSPasteConflictEventArgsGeneratedAdapter(generatedRemoteObject, serviceTypeLibrary);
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
