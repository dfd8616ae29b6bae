using System.Linq;

namespace Zallevia.Connection.Contract.Device.DeviceJob
{
    public  class IDeviceJobSchedulerServiceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase,  Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private IDeviceJobSchedulerService _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        public IDeviceJobSchedulerServiceGeneratedRemoteObject(IDeviceJobSchedulerService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        public object GetDeviceJobScheduler_1552366270(System.Guid id)
        {
            return IDeviceJobSchedulerObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetDeviceJobScheduler(id), _serviceLibrary);
        }
        public void Dispose_56182074()
        {
            _baseObject.Dispose();
        }
        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease thisILease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if (thisILease != null)
            {
                try
                {
                    thisILease.Unregister(this);
                }
                catch
                {
                }
                System.Reflection.MethodInfo cancelMethod = thisILease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                if (cancelMethod != null)
                {
                    cancelMethod.Invoke(thisILease, null);
                }
            }
        }
    }
    public static class DeviceJobEventArgsObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var specializedObject = originalObject as DeviceJobEventArgs;
            if (specializedObject != null)
            {
                var generatedPipeElement = new DeviceJobEventArgsGeneratedRemoteObject(specializedObject, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var specializedObject = originalObject as DeviceJobEventArgsGeneratedRemoteObject;
            if (specializedObject != null)
            {
                var generatedPipeElement = new DeviceJobEventArgsGeneratedAdapter(specializedObject, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            return null;
        }
    }
    public static class IDeviceJobObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var specializedObject = originalObject as IDeviceJob;
            if (specializedObject != null)
            {
                var generatedPipeElement = new IDeviceJobGeneratedRemoteObject(specializedObject, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var specializedObject = originalObject as IDeviceJobGeneratedRemoteObject;
            if (specializedObject != null)
            {
                var generatedPipeElement = new IDeviceJobGeneratedAdapter(specializedObject, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            return null;
        }
    }
    public static class IDeviceJobBaseObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var specializedObject = originalObject as IDeviceJob;
            if (specializedObject != null)
            {
                var generatedPipeElement = new IDeviceJobGeneratedRemoteObject(specializedObject, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            var specializedObject2 = originalObject as IDeviceJobFunction;
            if (specializedObject2 != null)
            {
                var generatedPipeElement = new IDeviceJobFunctionGeneratedRemoteObject(specializedObject2, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            var specializedObject3 = originalObject as IDeviceJobBase;
            if (specializedObject3 != null)
            {
                var generatedPipeElement = new IDeviceJobBaseGeneratedRemoteObject(specializedObject3, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var specializedObject = originalObject as IDeviceJobGeneratedRemoteObject;
            if (specializedObject != null)
            {
                var generatedPipeElement = new IDeviceJobGeneratedAdapter(specializedObject, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            var specializedObject2 = originalObject as IDeviceJobFunctionGeneratedRemoteObject;
            if (specializedObject2 != null)
            {
                var generatedPipeElement = new IDeviceJobFunctionGeneratedAdapter(specializedObject2, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            var specializedObject3 = originalObject as IDeviceJobBaseGeneratedRemoteObject;
            if (specializedObject3 != null)
            {
                var generatedPipeElement = new IDeviceJobBaseGeneratedAdapter(specializedObject3, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            return null;
        }
    }
    public static class IDeviceJobFunctionObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var specializedObject = originalObject as IDeviceJobFunction;
            if (specializedObject != null)
            {
                var generatedPipeElement = new IDeviceJobFunctionGeneratedRemoteObject(specializedObject, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var specializedObject = originalObject as IDeviceJobFunctionGeneratedRemoteObject;
            if (specializedObject != null)
            {
                var generatedPipeElement = new IDeviceJobFunctionGeneratedAdapter(specializedObject, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            return null;
        }
    }
    public static class IDeviceJobSchedulerObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var specializedObject = originalObject as IDeviceJobScheduler;
            if (specializedObject != null)
            {
                var generatedPipeElement = new IDeviceJobSchedulerGeneratedRemoteObject(specializedObject, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var specializedObject = originalObject as IDeviceJobSchedulerGeneratedRemoteObject;
            if (specializedObject != null)
            {
                var generatedPipeElement = new IDeviceJobSchedulerGeneratedAdapter(specializedObject, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            return null;
        }
    }
    public static class IDeviceJobSchedulerServiceObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var specializedObject = originalObject as IDeviceJobSchedulerService;
            if (specializedObject != null)
            {
                var generatedPipeElement = new IDeviceJobSchedulerServiceGeneratedRemoteObject(specializedObject, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var specializedObject = originalObject as IDeviceJobSchedulerServiceGeneratedRemoteObject;
            if (specializedObject != null)
            {
                var generatedPipeElement = new IDeviceJobSchedulerServiceGeneratedAdapter(specializedObject, serviceTypeLibrary);
                if (!generatedPipeElement.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedPipeElement;
            }
            return null;
        }
    }
}
