/*
 * Provides the same adapter and remote-object pair as for files and directories, limited to the
 * shared IFileSystemInfo members: create, rename, delete, refresh, name, capability flags and
 * existence. IFileSystemInfoGeneratedAdapter forwards each call to the suffixed methods of
 * IFileSystemInfoGeneratedRemoteObject, which call the base object directly with no casts. The
 * suffixes are the same ones the file and directory remote objects use, so the adapter calls
 * identical method names whichever kind of object was wrapped. The adapter's handle keeps the
 * remote object alive until Destroy releases it, and the remote object then detaches from its
 * lease in OnFinalRevoke.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;

using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Common.Contract.IO
{
    public class IFileSystemInfoGeneratedAdapter : Zallevia.Common.Contract.IO.IFileSystemInfo, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Null when the adapter was built with a null remote object. Destroy then swallows the
        /// resulting exception.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Cleared by Destroy. Any member called afterwards throws NullReferenceException.
        /// </summary>
        private IFileSystemInfoGeneratedRemoteObject _remoteObject;

        public IFileSystemInfoGeneratedAdapter(IFileSystemInfoGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // Taking a lifetime token up front keeps the remote object alive for as long as this
            // adapter holds it.
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public void Create()
        {
            // The suffixed names match those on IFileInfoGeneratedRemoteObject and
            // IDirectoryInfoGeneratedRemoteObject.
            _remoteObject.Create_702404713();
        }

        public void Rename(System.String newName)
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

        public System.String Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }

        public System.Boolean CanCreate
        {
            get
            {
                return _remoteObject.CanCreate;
            }
        }

        public System.Boolean CanRename
        {
            get
            {
                return _remoteObject.CanRename;
            }
        }

        public System.Boolean CanDelete
        {
            get
            {
                return _remoteObject.CanDelete;
            }
        }

        public System.Boolean Exists
        {
            get
            {
                return _remoteObject.Exists;
            }
        }

        public System.Boolean IsGeneratedPipeElementValid()
        {
            // Reports false after Destroy, and also when the constructor received null.
            return _remoteObject != null;
        }

        /// <summary>
        /// Releasing the handle may trigger the remote object's OnFinalRevoke. Errors are ignored
        /// because this also runs from the finalizer.
        /// </summary>
        public void Destroy()
        {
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
        /// Makes sure the lifetime token is released even when no caller calls Destroy.
        /// </summary>
        ~IFileSystemInfoGeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// Sending-side wrapper for objects known only as IFileSystemInfo.
    /// IFileSystemInfoObjectCreator0 uses it when an object is neither a file nor a directory.
    /// </summary>
    public class IFileSystemInfoGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.Common.Contract.IO.IFileSystemInfo _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        public IFileSystemInfoGeneratedRemoteObject(Zallevia.Common.Contract.IO.IFileSystemInfo baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // A null serviceLibrary fails here with NullReferenceException.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void Create_702404713()
        {
            // No cast is needed because the base object is already typed as IFileSystemInfo.
            _baseObject.Create();
        }

        public void Rename_2035414081(System.String newName)
        {
            _baseObject.Rename(newName);
        }

        public void Delete_9315224()
        {
            _baseObject.Delete();
        }

        public void Refresh_827383796()
        {
            _baseObject.Refresh();
        }

        public System.String Name
        {
            get
            {
                return _baseObject.Name;
            }
        }

        public System.Boolean CanCreate
        {
            get
            {
                return _baseObject.CanCreate;
            }
        }

        public System.Boolean CanRename
        {
            get
            {
                return _baseObject.CanRename;
            }
        }

        public System.Boolean CanDelete
        {
            get
            {
                return _baseObject.CanDelete;
            }
        }

        public System.Boolean Exists
        {
            get
            {
                return _baseObject.Exists;
            }
        }

        public System.Boolean IsGeneratedPipeElementValid()
        {
            // A false result makes the creator return null instead of this wrapper.
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            // Runs once the last lifetime token is revoked. It then detaches from the remoting
            // lease, if there is one.
            base.OnFinalRevoke();
            var remoteLifetimService = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (remoteLifetimService == null)
            {
                return;
            }

            try
            {
                // Exceptions from Unregister are ignored so that the Cancel step still runs.
                remoteLifetimService.Unregister(this);
            }
            catch
            {
            }
            // Finds a non-public instance method named Cancel on the lease's runtime type and
            // invokes it if found. Otherwise nothing happens.
            var remoteLifetimeServiceCancelMethod = remoteLifetimService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            remoteLifetimeServiceCancelMethod?.Invoke(remoteLifetimService, null);
        }
    }
}
