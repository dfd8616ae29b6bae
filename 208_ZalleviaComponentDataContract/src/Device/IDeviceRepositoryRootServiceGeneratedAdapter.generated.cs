/*
 * Presents an IDeviceRepositoryRootService over its remote object. GetRootDirectory sends the
 * repository name across and wraps the returned object as an IDirectoryInfo adapter. A
 * ContractHandle keeps the remote contract alive until Destroy or the finalizer releases it, after
 * which IsGeneratedPipeElementValid reports false.
 */
namespace Zallevia.ComponentData.Contract.Device
{ 
	using System;
	using System.AddIn;
	using Zallevia.Plugin.Hosting.HelperClasses;

	using Zallevia.Common.Contract;
	using Zallevia.Common.Contract.IO;

	public class IDeviceRepositoryRootServiceGeneratedAdapter : Zallevia.ComponentData.Contract.Device.IDeviceRepositoryRootService, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private System.AddIn.Pipeline.ContractHandle _handle;

		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

		private IDeviceRepositoryRootServiceGeneratedRemoteObject _remoteObject;

		public  IDeviceRepositoryRootServiceGeneratedAdapter(Zallevia.ComponentData.Contract.Device.IDeviceRepositoryRootServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;

			_handle = null == remoteObject ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
		}

		public Zallevia.Common.Contract.IO.IDirectoryInfo GetRootDirectory(string repositoryName)
		{
			return (Zallevia.Common.Contract.IO.IDirectoryInfo)Zallevia.Common.Contract.IO.IDirectoryInfoObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetRootDirectory_1171540904(repositoryName), _serviceLibrary);
		}

		public bool IsGeneratedPipeElementValid()
		{
			return (null != _remoteObject);
		}

		public void Destroy()
		{
			try
			{
				if(null != _handle)
				{
					_handle.Dispose();
				}
			}
			catch(System.Exception)
			{
				//  Do nothing
			}
			_remoteObject = null;
		}

		~IDeviceRepositoryRootServiceGeneratedAdapter()
		{
			Destroy();
		}
	}
}
