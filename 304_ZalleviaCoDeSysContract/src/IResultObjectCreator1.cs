using System.CodeDom.Compiler;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
// ReSharper disable AccessToDisposedClosure
// ReSharper disable PartialMethodWithSinglePart

namespace Zallevia.CoDeSys.Contract
{
    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public static class IResultObjectCreator1
    {
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public static object CreateGeneratedRemoteObject<T>(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            IResult<T> iResult = originalObject as IResult<T>;
            if (iResult != null)
            {
                var generatedRemoteObject = new IResultGeneratedRemoteObject<T>(iResult, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObject;
            }

            return null;
        }

        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public static object CreateGeneratedAdapter<T>(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            IResultGeneratedRemoteObject<T> generatedRemoteObject = originalObject as IResultGeneratedRemoteObject<T>;
            if (generatedRemoteObject != null)
            {
                var adapter = new IResultGeneratedAdapter<T>(generatedRemoteObject, serviceTypeLibrary);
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
