namespace Zallevia.Connection.Contract.Device
{
    using System.AddIn.Pipeline;
    using System.Windows;
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Connection.Contract.Device;
    
    public static class IDevice2ObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            IDevice2 cTypedOriginalObject = (originalObject as IDevice2);
            if ((cTypedOriginalObject != null))
            {
                IDevice2GeneratedRemoteObject fRemoteObject = new IDevice2GeneratedRemoteObject(cTypedOriginalObject, serviceTypeLibrary);
                if ((fRemoteObject.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return fRemoteObject;
            }
            return null;
        }
        
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            IDevice2GeneratedRemoteObject cTypedOriginalObject = (originalObject as IDevice2GeneratedRemoteObject);
            if ((cTypedOriginalObject != null))
            {
                IDevice2GeneratedAdapter fAdapter = new IDevice2GeneratedAdapter(cTypedOriginalObject, serviceTypeLibrary);
                if ((fAdapter.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return fAdapter;
            }
            return null;
        }
    }
}
