/*
 * Exposes a directory on the far side of an add-in pipeline through the IDirectoryInfo view,
 * forwarding every member to a generated remote object. Results that are directories or files are
 * wrapped again as adapters through the object creators. Lists come back as IList wrappers built
 * from the service library's converters. A ContractHandle keeps the remote object alive until
 * Destroy, called directly or by the finalizer, disposes it and clears the reference; after that
 * IsGeneratedPipeElementValid reports false.
 */
using System;
using System.AddIn;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using Zallevia.Plugin.Contract; 
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Common.Contract.IO
{
	public class IDirectoryInfoGeneratedAdapter : IDirectoryInfo, IGeneratedTypesBase
	{
		/// <summary>
		/// Holds a lifetime token on the remote contract while this adapter lives; it is null when
		/// the adapter was built around a null remote object.
		/// </summary>
		private ContractHandle _handle = null;
		private ServiceTypeLibrary _serviceLibrary = null;
		private IDirectoryInfoGeneratedRemoteObject _remoteObject = null;

		public IDirectoryInfoGeneratedAdapter(IDirectoryInfoGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			this._handle = remoteObject != null ? new ContractHandle(remoteObject) : null;	
		}
		public IEnumerable<IDirectoryInfo> GetDirectories(string searchPattern)
		{
			// The returned list wraps the remote list contract rather than copying it: items read
			// are adapted to IDirectoryInfo by the service library, and items written are turned
			// back into remote objects.
			return CollectionAdapters.ToIList(_remoteObject.GetDirectories_1158224299(searchPattern), (object generatedRemoteObject) => { return _serviceLibrary.CreateAdapterObject<IDirectoryInfo>(generatedRemoteObject); }, (IDirectoryInfo adapter) => { return (object) _serviceLibrary.CreateRemoteObject<IDirectoryInfo>(adapter); });
		}
		public String GetRootPath()
		{
			return _remoteObject.GetRootPath_868516370();
		}
		public String[] GetDirectoryNames(string searchPattern)
		{
			return _remoteObject.GetDirectoryNames_1497600450(searchPattern);
		}
		public IDirectoryInfo GetDirectory(string relativePath)
		{
			return (IDirectoryInfo) IDirectoryInfoObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetDirectory_335073668(relativePath), _serviceLibrary);
		}
		public IFileInfo GetFile(string relativePath)
		{
			return (IFileInfo) IFileInfoObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetFile_1121824862(relativePath), _serviceLibrary);
		}
		public IEnumerable<IFileInfo> GetFiles(string searchPattern)
		{
			return CollectionAdapters.ToIList(_remoteObject.GetFiles_831632904(searchPattern), (object generatedRemoteObject) => { return _serviceLibrary.CreateAdapterObject<IFileInfo>(generatedRemoteObject); }, (IFileInfo adapter) => { return (object) _serviceLibrary.CreateRemoteObject<IFileInfo>(adapter); });
		}
		public String[] GetFileNames(string searchPattern)
		{
			return _remoteObject.GetFileNames_798242793(searchPattern);
		}
		public IDirectoryInfo CreateSubDirectory(string relativePath)
		{
			return (IDirectoryInfo) IDirectoryInfoObjectCreator0.CreateGeneratedAdapter(_remoteObject.CreateSubDirectory_337355318(relativePath), _serviceLibrary);
		}
		public IFileInfo CreateFile(string relativePath)
		{
			return (IFileInfo) IFileInfoObjectCreator0.CreateGeneratedAdapter(_remoteObject.CreateFile_1273533260(relativePath), _serviceLibrary);
		}
		public void Delete(Boolean recursive)
		{
			_remoteObject.Delete_759090610(recursive);
		}
		public void Create()
		{
			_remoteObject.Create_702404713();
		}
		public void Rename(string newName)
		{
			_remoteObject.Rename_2035414081(newName);
		}
		public void Delete()
		{
			_remoteObject.Delete_9315224();
		}
		public void Refresh()
		{
			_remoteObject.Refresh_827383796();
		}
		public IDirectoryInfo Parent 
		{
			// Each read makes a remote call and runs the creator again on its result.
			get {return (IDirectoryInfo) IDirectoryInfoObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary);}
		}
		public IDirectoryInfo Root 
		{
			get {return (IDirectoryInfo) IDirectoryInfoObjectCreator0.CreateGeneratedAdapter(_remoteObject.Root, _serviceLibrary);}
		}
		public Boolean CanCreateSubDirectory 
		{
			get {return _remoteObject.CanCreateSubDirectory;}
		}
		public Boolean CanCreateFile 
		{
			get {return _remoteObject.CanCreateFile;}
		}
		public string Name 
		{
			get {return _remoteObject.Name;}
		}
		public Boolean CanCreate 
		{
			get {return _remoteObject.CanCreate;}
		}
		public Boolean CanRename 
		{
			get {return _remoteObject.CanRename;}
		}
		public Boolean CanDelete 
		{
			get {return _remoteObject.CanDelete;}
		}
		public Boolean Exists 
		{
			get {return _remoteObject.Exists;}
		}
		
		public Boolean IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		
		public void Destroy()
		{
			// Disposing the handle releases the lifetime token. Any exception is swallowed,
			// including the one raised when no handle was made. This also runs from the finalizer,
			// where an unhandled exception would end the process.
			try
			{
				_handle.Dispose();					
			}
			catch (Exception)
			{
				// could not dispose contract handle, nothing more that could be done here
			}
			// Once cleared, IsGeneratedPipeElementValid returns false and any later member call
			// throws NullReferenceException.
			_remoteObject = null;			
		}
		
		/// <summary>
		/// Releases the lifetime token when an adapter is collected without an explicit Destroy.
		/// </summary>
		~IDirectoryInfoGeneratedAdapter()
		{
			Destroy();
		}
	}	 
}
