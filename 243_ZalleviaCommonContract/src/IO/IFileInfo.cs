/*
 * Carries a file object across an add-in boundary in both directions. On the sending side,
 * IFileInfoGeneratedRemoteObject wraps a real IFileInfo. On the receiving side,
 * IFileInfoGeneratedAdapter wraps that remote object so callers see an IFileInfo again. Adapter
 * calls go to the remote object's suffixed methods, which forward to the base object. The
 * Directory value is wrapped on the way out by
 * IDirectoryInfoObjectCreator0.CreateGeneratedRemoteObject and wrapped again on the way in by
 * CreateGeneratedAdapter. The adapter's ContractHandle keeps the remote object alive until Destroy
 * or the finalizer releases it.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;

using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Common.Contract.IO
{
    public class IFileInfoGeneratedAdapter : Zallevia.Common.Contract.IO.IFileInfo, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Holds a lifetime token on the remote object while the adapter lives. It is null when the
        /// adapter was built with a null remote object.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Destroy sets this to null, after which every member throws NullReferenceException.
        /// </summary>
        private IFileInfoGeneratedRemoteObject _remoteObject;

        public IFileInfoGeneratedAdapter(IFileInfoGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // The handle is taken in the constructor, so the remote side cannot be finally revoked
            // while this adapter can still call it.
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public System.IO.Stream OpenWrite(System.Boolean append)
        {
            // Streams pass through with no wrapper, unlike file and directory results.
            return _remoteObject.OpenWrite_1979239289(append);
        }

        public System.IO.Stream OpenRead()
        {
            return _remoteObject.OpenRead_99080098();
        }

        public void Create()
        {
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

        public Zallevia.Common.Contract.IO.IDirectoryInfo Directory
        {
            get
            {
                // The remote property yields either null or an IDirectoryInfoGeneratedRemoteObject
                // typed as object.
                object returnObject = _remoteObject.Directory;
                // Anything that is not that remote type, null included, becomes null here, and the
                // interface cast of null succeeds.
                return (Zallevia.Common.Contract.IO.IDirectoryInfo)IDirectoryInfoObjectCreator0.CreateGeneratedAdapter(returnObject, _serviceLibrary);
            }
        }

        public System.Boolean IsReadOnly
        {
            get
            {
                return _remoteObject.IsReadOnly;
            }
        }

        public System.Int64 Length
        {
            get
            {
                return _remoteObject.Length;
            }
        }

        /// <summary>
        /// Becomes false once Destroy has cleared _remoteObject.
        /// </summary>
        public System.Boolean IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Disposing the handle revokes this adapter's lifetime token, and if it was the last one
        /// the remote object's OnFinalRevoke runs. Every exception is swallowed, including the
        /// NullReferenceException raised when no handle was created, because this also runs from
        /// the finalizer.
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
        /// The token is released even if no caller invokes Destroy, but only when the garbage
        /// collector finalizes the adapter. Calling Destroy earlier frees the remote side sooner.
        /// </summary>
        ~IFileInfoGeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// Sending-side wrapper that forwards the suffixed contract methods to a local IFileInfo.
    /// </summary>
    public class IFileInfoGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.Common.Contract.IO.IFileInfo _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        public IFileInfoGeneratedRemoteObject(Zallevia.Common.Contract.IO.IFileInfo baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // A null serviceLibrary throws NullReferenceException here.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public System.IO.Stream OpenWrite_1979239289(System.Boolean append)
        {
            // append is passed unchanged to the base implementation, which decides what it means.
            return _baseObject.OpenWrite(append);
        }

        public System.IO.Stream OpenRead_99080098()
        {
            return _baseObject.OpenRead();
        }

        /// <summary>
        /// The explicit cast sends this member and the members built the same way to their
        /// IFileSystemInfo definitions.
        /// </summary>
        public void Create_702404713()
        {
            ((Zallevia.Common.Contract.IO.IFileSystemInfo)_baseObject).Create();
        }

        public void Rename_2035414081(System.String newName)
        {
            ((Zallevia.Common.Contract.IO.IFileSystemInfo)_baseObject).Rename(newName);
        }

        public void Delete_9315224()
        {
            ((Zallevia.Common.Contract.IO.IFileSystemInfo)_baseObject).Delete();
        }

        public void Refresh_827383796()
        {
            ((Zallevia.Common.Contract.IO.IFileSystemInfo)_baseObject).Refresh();
        }

        public System.Object Directory
        {
            get
            {
                // A new directory wrapper is created on every read, and a null directory gives
                // null.
                return IDirectoryInfoObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Directory, _serviceLibrary);
            }
        }

        public System.Boolean IsReadOnly
        {
            get
            {
                return _baseObject.IsReadOnly;
            }
        }

        public System.Int64 Length
        {
            get
            {
                return _baseObject.Length;
            }
        }

        public System.String Name
        {
            get
            {
                return ((Zallevia.Common.Contract.IO.IFileSystemInfo)_baseObject).Name;
            }
        }

        public System.Boolean CanCreate
        {
            get
            {
                return ((Zallevia.Common.Contract.IO.IFileSystemInfo)_baseObject).CanCreate;
            }
        }

        public System.Boolean CanRename
        {
            get
            {
                return ((Zallevia.Common.Contract.IO.IFileSystemInfo)_baseObject).CanRename;
            }
        }

        public System.Boolean CanDelete
        {
            get
            {
                return ((Zallevia.Common.Contract.IO.IFileSystemInfo)_baseObject).CanDelete;
            }
        }

        public System.Boolean Exists
        {
            get
            {
                return ((Zallevia.Common.Contract.IO.IFileSystemInfo)_baseObject).Exists;
            }
        }

        public System.Boolean IsGeneratedPipeElementValid()
        {
            // IFileInfoObjectCreator0 uses this to discard a wrapper that has no base object.
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            // The lease release below follows the same steps as on the directory remote object.
            base.OnFinalRevoke();
            var remoteLifetimService = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (remoteLifetimService == null)
            {
                return;
            }

            try
            {
                // Failures from Unregister are ignored so the reflective Cancel lookup still runs.
                remoteLifetimService.Unregister(this);
            }
            catch
            {
            }
            // If the lease type has no non-public Cancel method, the result is null and nothing is
            // invoked.
            var remoteLifetimeServiceCancelMethod = remoteLifetimService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            remoteLifetimeServiceCancelMethod?.Invoke(remoteLifetimService, null);
        }
    }
}
