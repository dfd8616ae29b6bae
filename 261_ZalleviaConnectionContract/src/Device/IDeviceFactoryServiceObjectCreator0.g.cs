namespace Zallevia.Connection.Contract.Device
{
    using System.AddIn.Pipeline;
    using System.Windows;
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Connection.Contract.Device;
    using Zallevia.Connection.Contract;
    
    public static class IDeviceFactoryServiceObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            IDeviceFactoryService cTypedOriginalObject = (originalObject as IDeviceFactoryService);
            if ((cTypedOriginalObject != null))
            {
                IDeviceFactoryServiceGeneratedRemoteObject fRemoteObject = new IDeviceFactoryServiceGeneratedRemoteObject(cTypedOriginalObject, serviceTypeLibrary);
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
            IDeviceFactoryServiceGeneratedRemoteObject cTypedOriginalObject = (originalObject as IDeviceFactoryServiceGeneratedRemoteObject);
            if ((cTypedOriginalObject != null))
            {
                IDeviceFactoryServiceGeneratedAdapter fAdapter = new IDeviceFactoryServiceGeneratedAdapter(cTypedOriginalObject, serviceTypeLibrary);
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
