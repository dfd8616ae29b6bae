namespace Zallevia.Connection.Contract.Device
{
    using System.AddIn.Pipeline;
    using System.Windows;
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Connection.Contract.Device;
    
    public static class IDeviceObjectCreator0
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
            IDevice iTypedOriginalObject = (originalObject as IDevice);
            if ((iTypedOriginalObject != null))
            {
                IDeviceGeneratedRemoteObject cRemoteObject = new IDeviceGeneratedRemoteObject(iTypedOriginalObject, serviceTypeLibrary);
                if ((cRemoteObject.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return cRemoteObject;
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
            IDeviceGeneratedRemoteObject iTypedOriginalObject = (originalObject as IDeviceGeneratedRemoteObject);
            if ((iTypedOriginalObject != null))
            {
                IDeviceGeneratedAdapter cAdapter = new IDeviceGeneratedAdapter(iTypedOriginalObject, serviceTypeLibrary);
                if ((cAdapter.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return cAdapter;
            }
            return null;
        }
    }
}
