using System.CodeDom.Compiler;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
// ReSharper disable AccessToDisposedClosure
// ReSharper disable PartialMethodWithSinglePart

namespace Zallevia.CoDeSys.Contract
{
    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public static class ICdsPSPasteConflictObjectCreator0
    {
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            ICdsPSPasteConflict iCdsPSPasteConflict = originalObject as ICdsPSPasteConflict;
            if (iCdsPSPasteConflict != null)
            {
                var generatedRemoteObject = new ICdsPSPasteConflictGeneratedRemoteObject(iCdsPSPasteConflict, serviceTypeLibrary);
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

            ICdsPSPasteConflictGeneratedRemoteObject generatedRemoteObject = originalObject as ICdsPSPasteConflictGeneratedRemoteObject;
            if (generatedRemoteObject != null)
            {
                var adapter = new ICdsPSPasteConflictGeneratedAdapter(generatedRemoteObject, serviceTypeLibrary);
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
