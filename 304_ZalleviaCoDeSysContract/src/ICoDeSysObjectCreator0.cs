using System.CodeDom.Compiler;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
// ReSharper disable AccessToDisposedClosure
// ReSharper disable PartialMethodWithSinglePart

namespace Zallevia.CoDeSys.Contract
{
    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public static class ICoDeSysObjectCreator0
    {
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            ICoDeSys2 iCoDeSys2 = originalObject as ICoDeSys2;
            if (iCoDeSys2 != null)
            {
                var generatedRemoteObject = new ICoDeSys2GeneratedRemoteObject(iCoDeSys2, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObject;
            }

            ICoDeSys iCoDeSys = originalObject as ICoDeSys;
            if (iCoDeSys != null)
            {
                var generatedRemoteObject = new ICoDeSysGeneratedRemoteObject(iCoDeSys, serviceTypeLibrary);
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

            ICoDeSys2GeneratedRemoteObject generatedRemoteObject = originalObject as ICoDeSys2GeneratedRemoteObject;
            if (generatedRemoteObject != null)
            {
                var adapter = new ICoDeSys2GeneratedAdapter(generatedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }
            ICoDeSysGeneratedRemoteObject generatedRemoteObject2 = originalObject as ICoDeSysGeneratedRemoteObject;
            if (generatedRemoteObject2 != null)
            {
                var adapter = new ICoDeSysGeneratedAdapter(generatedRemoteObject2, serviceTypeLibrary);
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
