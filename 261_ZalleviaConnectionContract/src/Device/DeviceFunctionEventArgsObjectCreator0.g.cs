namespace Zallevia.Connection.Contract.Device
{
    using System.AddIn.Pipeline;
    using System.Windows;
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract.Services;
    
    public static class DeviceFunctionEventArgsObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            DeviceFunctionEventArgs cTypedOriginalObject = (originalObject as DeviceFunctionEventArgs);
            if ((cTypedOriginalObject != null))
            {
                DeviceFunctionEventArgsGeneratedRemoteObject fRemoteObject = new DeviceFunctionEventArgsGeneratedRemoteObject(cTypedOriginalObject, serviceTypeLibrary);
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
            DeviceFunctionEventArgsGeneratedRemoteObject cTypedOriginalObject = (originalObject as DeviceFunctionEventArgsGeneratedRemoteObject);
            if ((cTypedOriginalObject != null))
            {
                DeviceFunctionEventArgsGeneratedAdapter fAdapter = new DeviceFunctionEventArgsGeneratedAdapter(cTypedOriginalObject, serviceTypeLibrary);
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
