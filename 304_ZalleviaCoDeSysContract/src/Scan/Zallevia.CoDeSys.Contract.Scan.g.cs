using System;
using System.Linq;
using System.AddIn.Contract;
using System.Collections.Generic;
using System.AddIn;
using System.AddIn.Pipeline;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Threading.Tasks;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Scan;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Hosting;
using WPF = System.Windows;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract.Scan
{
    #region IAdditionalParameterGeneratedAdapter

    public class IAdditionalParameterGeneratedAdapter : IAdditionalParameter, IGeneratedTypesBase
    {
       private ContractHandle _handle;
       private ServiceTypeLibrary _serviceLibrary;
       private IAdditionalParameterGeneratedRemoteObject _remoteObject;

       public IAdditionalParameterGeneratedAdapter(IAdditionalParameterGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
       {
          _remoteObject = remoteObject;
          _serviceLibrary = serviceLibrary;
          _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
       }

         public int Index
         {
            get { return _remoteObject.Index; }
         }
         public long ParameterID
         {
            get { return _remoteObject.ParameterID; }
         }
         public ushort Len
         {
            get { return _remoteObject.Len; }
         }
         public ushort Type
         {
            get { return _remoteObject.Type; }
         }
         public string Value
         {
            get { return _remoteObject.Value; }
         }
         public bool Hidden
         {
            get { return _remoteObject.Hidden; }
         }
      public bool IsGeneratedPipeElementValid()
      {
         return _remoteObject != null;
      }

      public void Destroy()
      {
         try{_handle.Dispose();}catch(Exception){/*RemoteObject destroyed*/}
         _remoteObject = null;
      }

      ~IAdditionalParameterGeneratedAdapter()
      {
         Destroy();
      }
    }
    #endregion

    #region IAdditionalParameterGeneratedRemoteObject
    public class IAdditionalParameterGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
       private IAdditionalParameter _baseObject;
       private ServiceTypeLibrary _serviceLibrary;
       private readonly IDispatcherService _uiDispatcher;

       public IAdditionalParameterGeneratedRemoteObject(IAdditionalParameter baseObject, ServiceTypeLibrary serviceLibrary)
       {
          _baseObject = baseObject;
          _serviceLibrary = serviceLibrary;
          _uiDispatcher = serviceLibrary.DispatcherService;
       }
            public int Index
            {
              get { return _baseObject.Index; }
            }
            public long ParameterID
            {
              get { return _baseObject.ParameterID; }
            }
            public ushort Len
            {
              get { return _baseObject.Len; }
            }
            public ushort Type
            {
              get { return _baseObject.Type; }
            }
            public string Value
            {
              get { return _baseObject.Value; }
            }
            public bool Hidden
            {
              get { return _baseObject.Hidden; }
            }
      
      public bool IsGeneratedPipeElementValid()
      {
         return _baseObject != null;
      }

      override protected void OnFinalRevoke()
      {
         base.OnFinalRevoke();
         var sponsor = (ILease)GetLifetimeService();
         if (sponsor == null) return;

         try
         {
            sponsor.Unregister(this);
         }
         catch{}

         var method = sponsor.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name=="Cancel");
         if (method != null)
            method.Invoke(sponsor, null);
      }


    }
    #endregion


    #region ICdsScannedDeviceGeneratedAdapter

    public class ICdsScannedDeviceGeneratedAdapter : ICdsScannedDevice, IGeneratedTypesBase
    {
       private ContractHandle _handle;
       private ServiceTypeLibrary _serviceLibrary;
       private ICdsScannedDeviceGeneratedRemoteObject _remoteObject;

       public ICdsScannedDeviceGeneratedAdapter(ICdsScannedDeviceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
       {
          _remoteObject = remoteObject;
          _serviceLibrary = serviceLibrary;
          _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
       }

         public string DeviceName
         {
            get { return _remoteObject.DeviceName; }
         }
         public string DeviceTypeName
         {
            get { return _remoteObject.DeviceTypeName; }
         }
         public string DeviceID
         {
            get { return _remoteObject.DeviceID; }
         }
         public int DeviceType
         {
            get { return _remoteObject.DeviceType; }
         }
         public uint ModuleType
         {
            get { return _remoteObject.ModuleType; }
         }
         public string ConverterType
         {
            get { return _remoteObject.ConverterType; }
         }
         public bool DeviceError
         {
            get { return _remoteObject.DeviceError; }
         }
         public int Slotnumber
         {
            get { return _remoteObject.Slotnumber; }
         }
         public int ExplicitConnectorID
         {
            get { return _remoteObject.ExplicitConnectorID; }
         }
         public int VendorId
         {
            get { return _remoteObject.VendorId; }
         }
         public int ProductID
         {
            get { return _remoteObject.ProductID; }
         }
         public int Revision
         {
            get { return _remoteObject.Revision; }
         }
         public int Index
         {
            get { return _remoteObject.Index; }
         }
         public Zallevia.CoDeSys.Contract.ICdsDeviceDescription DevDesc
         {
            get { return (Zallevia.CoDeSys.Contract.ICdsDeviceDescription)Zallevia.CoDeSys.Contract.ICdsDeviceDescriptionObjectCreator0.CreateGeneratedAdapter(_remoteObject.DevDesc, _serviceLibrary); }
         }
         public IEnumerable<Zallevia.CoDeSys.Contract.ICdsDeviceDescription> DeviceDescriptions
         {
            get { return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(_remoteObject.DeviceDescriptions, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(adapter)); }
         }
         public Zallevia.CoDeSys.Contract.DeviceIdentification DevIdentification
         {
            get { return _remoteObject.DevIdentification; }
         }
         public IEnumerable<IAdditionalParameter> AdditionalParams
         {
            get { return CollectionAdapters.ToIList<object, IAdditionalParameter>(_remoteObject.AdditionalParams, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IAdditionalParameter>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IAdditionalParameter>(adapter)); }
         }
         public IEnumerable<ICdsScannedDevice> SubDevices
         {
            get { return CollectionAdapters.ToIList<object, ICdsScannedDevice>(_remoteObject.SubDevices, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsScannedDevice>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<ICdsScannedDevice>(adapter)); }
         }
      public bool IsGeneratedPipeElementValid()
      {
         return _remoteObject != null;
      }

      public void Destroy()
      {
         try{_handle.Dispose();}catch(Exception){/*RemoteObject destroyed*/}
         _remoteObject = null;
      }

      ~ICdsScannedDeviceGeneratedAdapter()
      {
         Destroy();
      }
    }
    #endregion

    #region ICdsScannedDeviceGeneratedRemoteObject
    public class ICdsScannedDeviceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
       private ICdsScannedDevice _baseObject;
       private ServiceTypeLibrary _serviceLibrary;
       private readonly IDispatcherService _uiDispatcher;

       public ICdsScannedDeviceGeneratedRemoteObject(ICdsScannedDevice baseObject, ServiceTypeLibrary serviceLibrary)
       {
          _baseObject = baseObject;
          _serviceLibrary = serviceLibrary;
          _uiDispatcher = serviceLibrary.DispatcherService;
       }
            public string DeviceName
            {
              get { return _baseObject.DeviceName; }
            }
            public string DeviceTypeName
            {
              get { return _baseObject.DeviceTypeName; }
            }
            public string DeviceID
            {
              get { return _baseObject.DeviceID; }
            }
            public int DeviceType
            {
              get { return _baseObject.DeviceType; }
            }
            public uint ModuleType
            {
              get { return _baseObject.ModuleType; }
            }
            public string ConverterType
            {
              get { return _baseObject.ConverterType; }
            }
            public bool DeviceError
            {
              get { return _baseObject.DeviceError; }
            }
            public int Slotnumber
            {
              get { return _baseObject.Slotnumber; }
            }
            public int ExplicitConnectorID
            {
              get { return _baseObject.ExplicitConnectorID; }
            }
            public int VendorId
            {
              get { return _baseObject.VendorId; }
            }
            public int ProductID
            {
              get { return _baseObject.ProductID; }
            }
            public int Revision
            {
              get { return _baseObject.Revision; }
            }
            public int Index
            {
              get { return _baseObject.Index; }
            }
            public object DevDesc
            {
              get { return (object)Zallevia.CoDeSys.Contract.ICdsDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.DevDesc, _serviceLibrary); }
            }
            public IListContract<object> DeviceDescriptions
            {
              get { return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsDeviceDescription, object>(_baseObject.DeviceDescriptions.ToList(), realValue => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(generatedRemoteObject)); }
            }
            public Zallevia.CoDeSys.Contract.DeviceIdentification DevIdentification
            {
              get { return _baseObject.DevIdentification; }
            }
            public IListContract<object> AdditionalParams
            {
              get { return CollectionAdapters.ToIListContract<IAdditionalParameter, object>(_baseObject.AdditionalParams.ToList(), realValue => _serviceLibrary.CreateRemoteObject<IAdditionalParameter>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IAdditionalParameter>(generatedRemoteObject)); }
            }
            public IListContract<object> SubDevices
            {
              get { return CollectionAdapters.ToIListContract<ICdsScannedDevice, object>(_baseObject.SubDevices.ToList(), realValue => _serviceLibrary.CreateRemoteObject<ICdsScannedDevice>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsScannedDevice>(generatedRemoteObject)); }
            }
      
      public bool IsGeneratedPipeElementValid()
      {
         return _baseObject != null;
      }

      override protected void OnFinalRevoke()
      {
         base.OnFinalRevoke();
         var sponsor = (ILease)GetLifetimeService();
         if (sponsor == null) return;

         try
         {
            sponsor.Unregister(this);
         }
         catch{}

         var method = sponsor.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name=="Cancel");
         if (method != null)
            method.Invoke(sponsor, null);
      }


    }
    #endregion


    #region IScanManagerGeneratedAdapter

    public class IScanManagerGeneratedAdapter : IScanManager, IGeneratedTypesBase
    {
       private ContractHandle _handle;
       private ServiceTypeLibrary _serviceLibrary;
       private IScanManagerGeneratedRemoteObject _remoteObject;

       public IScanManagerGeneratedAdapter(IScanManagerGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
       {
          _remoteObject = remoteObject;
          _serviceLibrary = serviceLibrary;
          _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
       }

         public Task<IScanResult> ScanAsync(string plcIpAddress, int rootDeviceType, uint moduleInstance)
         {
            try
            {
               RemoteCompletionSource<IScanResult> completionSource = null;
               completionSource = new GeneratedTypesCompletionSource<IScanResult>(_serviceLibrary);
               _remoteObject.ScanAsync(plcIpAddress, rootDeviceType, moduleInstance, completionSource);
               return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var failed = new TaskCompletionSource<IScanResult>();
                failed.SetException(ex);
                return failed.Task;
            }
         }
         public Task<IEnumerable<IScanResult>> ScanAsync(string plcIpAddress, ScanRoot[] rootDevices)
         {
            try
            {
               RemoteCompletionSource<IEnumerable<IScanResult>> completionSource = null;
               completionSource = new GeneratedListTypesCompletionSource<IEnumerable<IScanResult>>(_serviceLibrary);
               _remoteObject.ScanAsync(plcIpAddress, rootDevices, completionSource);
               return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var failed = new TaskCompletionSource<IEnumerable<IScanResult>>();
                failed.SetException(ex);
                return failed.Task;
            }
         }
      public bool IsGeneratedPipeElementValid()
      {
         return _remoteObject != null;
      }

      public void Destroy()
      {
         try{_handle.Dispose();}catch(Exception){/*RemoteObject destroyed*/}
         _remoteObject = null;
      }

      ~IScanManagerGeneratedAdapter()
      {
         Destroy();
      }
    }
    #endregion

    #region IScanManagerGeneratedRemoteObject
    public class IScanManagerGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
       private IScanManager _baseObject;
       private ServiceTypeLibrary _serviceLibrary;
       private readonly IDispatcherService _uiDispatcher;

       public IScanManagerGeneratedRemoteObject(IScanManager baseObject, ServiceTypeLibrary serviceLibrary)
       {
          _baseObject = baseObject;
          _serviceLibrary = serviceLibrary;
          _uiDispatcher = serviceLibrary.DispatcherService;
       }
            public void ScanAsync(string plcIpAddress, int rootDeviceType, uint moduleInstance, RemoteCompletionSource<IScanResult> completionSource)
            {
                CrossBoundaryTaskExecuterGeneratedTypes
                    .ExecuteTask<IScanResult>(() => _baseObject.ScanAsync(plcIpAddress, rootDeviceType, moduleInstance), completionSource, _serviceLibrary);
            }
             public void ScanAsync(string plcIpAddress, ScanRoot[] rootDevices, RemoteCompletionSource<IEnumerable<IScanResult>> completionSource)
             {
                 CrossBoundaryTaskExecuterGeneratedTypes
                    .ExecuteTask<IScanResult>(() => _baseObject.ScanAsync(plcIpAddress, rootDevices), completionSource, _serviceLibrary);
             }
      
      public bool IsGeneratedPipeElementValid()
      {
         return _baseObject != null;
      }

      override protected void OnFinalRevoke()
      {
         base.OnFinalRevoke();
         var sponsor = (ILease)GetLifetimeService();
         if (sponsor == null) return;

         try
         {
            sponsor.Unregister(this);
         }
         catch{}

         var method = sponsor.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name=="Cancel");
         if (method != null)
            method.Invoke(sponsor, null);
      }


    }
    #endregion
}
