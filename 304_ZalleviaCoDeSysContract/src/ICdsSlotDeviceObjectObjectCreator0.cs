using System.CodeDom.Compiler;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
// ReSharper disable AccessToDisposedClosure
// ReSharper disable PartialMethodWithSinglePart

namespace Zallevia.CoDeSys.Contract
{
    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public static class ICdsSlotDeviceObjectObjectCreator0
    {
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            ICdsSlotDeviceObject iCdsSlotDeviceObject = originalObject as ICdsSlotDeviceObject;
            if (iCdsSlotDeviceObject != null)
            {
                var generatedRemoteObject = new ICdsSlotDeviceObjectGeneratedRemoteObject(iCdsSlotDeviceObject, serviceTypeLibrary);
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

            ICdsSlotDeviceObjectGeneratedRemoteObject generatedRemoteObject = originalObject as ICdsSlotDeviceObjectGeneratedRemoteObject;
            if (generatedRemoteObject != null)
            {
                var adapter = new ICdsSlotDeviceObjectGeneratedAdapter(generatedRemoteObject, serviceTypeLibrary);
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
