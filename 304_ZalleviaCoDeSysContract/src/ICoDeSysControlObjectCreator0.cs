using System.CodeDom.Compiler;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
// ReSharper disable AccessToDisposedClosure
// ReSharper disable PartialMethodWithSinglePart

namespace Zallevia.CoDeSys.Contract
{
    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public static class ICoDeSysControlObjectCreator0
    {
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            ICoDeSysControl2 iCoDeSysControl2 = originalObject as ICoDeSysControl2;
            if (iCoDeSysControl2 != null)
            {
                var generatedRemoteObject = new ICoDeSysControl2GeneratedRemoteObject(iCoDeSysControl2, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObject;
            }

            ICoDeSysControl1 iCoDeSysControl1 = originalObject as ICoDeSysControl1;
            if (iCoDeSysControl1 != null)
            {
                var generatedRemoteObject = new ICoDeSysControl1GeneratedRemoteObject(iCoDeSysControl1, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObject;
            }

            ICoDeSysControl iCoDeSysControl = originalObject as ICoDeSysControl;
            if (iCoDeSysControl != null)
            {
                var generatedRemoteObject = new ICoDeSysControlGeneratedRemoteObject(iCoDeSysControl, serviceTypeLibrary);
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

            ICoDeSysControl2GeneratedRemoteObject generatedRemoteObject = originalObject as ICoDeSysControl2GeneratedRemoteObject;
            if (generatedRemoteObject != null)
            {
                var adapter = new ICoDeSysControl2GeneratedAdapter(generatedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }
            ICoDeSysControl1GeneratedRemoteObject generatedRemoteObject2 = originalObject as ICoDeSysControl1GeneratedRemoteObject;
            if (generatedRemoteObject2 != null)
            {
                var adapter = new ICoDeSysControl1GeneratedAdapter(generatedRemoteObject2, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }
            ICoDeSysControlGeneratedRemoteObject generatedRemoteObject3 = originalObject as ICoDeSysControlGeneratedRemoteObject;
            if (generatedRemoteObject3 != null)
            {
                var adapter = new ICoDeSysControlGeneratedAdapter(generatedRemoteObject3, serviceTypeLibrary);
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
