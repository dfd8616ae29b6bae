/*
 * Makes a DeviceFunctionEventArgsGeneratedRemoteObject usable as an ordinary
 * DeviceFunctionEventArgs. The Function property converts values through
 * IDeviceFunctionObjectCreator0 on every read and write. A ContractHandle keeps the remote object
 * alive from construction until Destroy, and the finalizer also calls Destroy.
 */
#pragma warning disable CS1591

using System;
using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Contract = System.AddIn.Contract;
using Pipeline = System.AddIn.Pipeline;

namespace Zallevia.Connection.Contract.Device
{
    public class DeviceFunctionEventArgsGeneratedAdapter: DeviceFunctionEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private DeviceFunctionEventArgsGeneratedRemoteObject _remoteObject;

        public DeviceFunctionEventArgsGeneratedAdapter(DeviceFunctionEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // With a null remote object no handle is created, and IsGeneratedPipeElementValid then
            // reports false.
            _handle = remoteObject != null ? new Pipeline.ContractHandle(remoteObject) : null;
        }

        public override Zallevia.Connection.Contract.Device.IDeviceFunction Function
        { 
            // Each read builds a fresh adapter around the remote object's current Function, so two
            // reads need not return the same instance. After Destroy this throws, because
            // _remoteObject is null.
            get => (Zallevia.Connection.Contract.Device.IDeviceFunction)Zallevia.Connection.Contract.Device.IDeviceFunctionObjectCreator0.CreateGeneratedAdapter(_remoteObject.Function, _serviceLibrary);
            // A null value is stored as null directly, so the creator is only called for real
            // functions.
            set => _remoteObject.Function = value == null ? null : Zallevia.Connection.Contract.Device.IDeviceFunctionObjectCreator0.CreateGeneratedRemoteObject(value, _serviceLibrary);
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }


        public void Destroy()
        {
            // If no handle was created, or disposing the handle fails, the exception is swallowed
            // and the remote object is still released on the next line.
            try
            {
               _handle.Dispose();
            }
            catch (System.Exception)
            {
            }
            _remoteObject = null;
        }

        /// <summary>
        /// The finalizer runs Destroy, which releases the handle even when no caller did.
        /// </summary>
        ~DeviceFunctionEventArgsGeneratedAdapter()
        {
            Destroy();
        }


        
    }
}
