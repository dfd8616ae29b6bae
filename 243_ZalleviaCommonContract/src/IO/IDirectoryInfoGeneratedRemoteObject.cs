/*
 * Exposes a directory object across an add-in boundary as a contract-based remote object. Each
 * public member forwards to the wrapped IDirectoryInfo in _baseObject. Strings, string arrays and
 * booleans are returned as they are. Single file and directory results are rewrapped by
 * IFileInfoObjectCreator0 and IDirectoryInfoObjectCreator0, and lists become IListContract values
 * with a converter pair per item. The constructor captures the base object and the service
 * library, and every later call depends on both. When the last lifetime token is revoked,
 * OnFinalRevoke detaches the object from its remoting lease.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;

using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Common.Contract.IO
{
    public class IDirectoryInfoGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Every call is delegated to this object. IsGeneratedPipeElementValid reports false only
        /// when it is null.
        /// </summary>
        private Zallevia.Common.Contract.IO.IDirectoryInfo _baseObject;
        /// <summary>
        /// Supplies the per-item converters for the lists returned by GetFiles and GetDirectories.
        /// </summary>
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        public IDirectoryInfoGeneratedRemoteObject(Zallevia.Common.Contract.IO.IDirectoryInfo baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // DispatcherService is read here, so a null serviceLibrary throws
            // NullReferenceException during construction.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public System.String GetRootPath_868516370()
        {
            return _baseObject.GetRootPath();
        }

        public System.AddIn.Contract.IListContract<System.Object> GetFiles_831632904(System.String searchPattern)
        {
            // ToList materialises the search once, at call time. In ToIListContract the first
            // converter turns each IFileInfo into its remote form as items are read out, and the
            // second turns incoming items back into IFileInfo views.
            return CollectionAdapters.ToIListContract<Zallevia.Common.Contract.IO.IFileInfo, System.Object>(_baseObject.GetFiles(searchPattern).ToList(), (item) => _serviceLibrary.CreateRemoteObject(item), (item) => _serviceLibrary.CreateAdapterObject<Zallevia.Common.Contract.IO.IFileInfo>(item));
        }

        public System.String[] GetFileNames_798242793(System.String searchPattern)
        {
            return _baseObject.GetFileNames(searchPattern);
        }

        public System.AddIn.Contract.IListContract<System.Object> GetDirectories_1158224299(System.String searchPattern)
        {
            // Same scheme as GetFiles_831632904, with IDirectoryInfo items converted instead of
            // files.
            return CollectionAdapters.ToIListContract<Zallevia.Common.Contract.IO.IDirectoryInfo, System.Object>(_baseObject.GetDirectories(searchPattern).ToList(), (item) => _serviceLibrary.CreateRemoteObject(item), (item) => _serviceLibrary.CreateAdapterObject<Zallevia.Common.Contract.IO.IDirectoryInfo>(item));
        }

        public System.String[] GetDirectoryNames_1497600450(System.String searchPattern)
        {
            return _baseObject.GetDirectoryNames(searchPattern);
        }

        public System.Object GetFile_1121824862(System.String relativePath)
        {
            // If the base object returns null, or anything that is not an IFileInfo, the caller
            // gets null rather than a wrapper.
            return IFileInfoObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetFile(relativePath), _serviceLibrary);
        }

        public System.Object GetDirectory_335073668(System.String relativePath)
        {
            return IDirectoryInfoObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetDirectory(relativePath), _serviceLibrary);
        }

        public System.Object Root
        {
            get
            {
                // A new remote object is created on each read, so two reads of Root give two
                // distinct wrappers for the same directory.
                return IDirectoryInfoObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Root, _serviceLibrary);
            }
        }

        public System.Object Parent
        {
            get
            {
                // A null Parent stays null after wrapping.
                return IDirectoryInfoObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Parent, _serviceLibrary);
            }
        }

        public System.Object CreateFile_1273533260(System.String relativePath)
        {
            return IFileInfoObjectCreator0.CreateGeneratedRemoteObject(_baseObject.CreateFile(relativePath), _serviceLibrary);
        }

        public System.Object CreateSubDirectory_337355318(System.String relativePath)
        {
            return IDirectoryInfoObjectCreator0.CreateGeneratedRemoteObject(_baseObject.CreateSubDirectory(relativePath), _serviceLibrary);
        }

        public System.Boolean CanCreateFile
        {
            get
            {
                return _baseObject.CanCreateFile;
            }
        }

        public System.Boolean CanCreateSubDirectory
        {
            get
            {
                return _baseObject.CanCreateSubDirectory;
            }
        }

        /// <summary>
        /// The bool overload is called without a cast. Its numeric suffix keeps it apart from the
        /// parameterless Delete_9315224 on the same contract.
        /// </summary>
        public void Delete_759090610(System.Boolean recursive)
        {
            _baseObject.Delete(recursive);
        }

        /// <summary>
        /// The explicit cast routes this member and the ones below to the IFileSystemInfo
        /// definitions. A base object that does not implement that interface would make the cast
        /// throw InvalidCastException.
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

        /// <summary>
        /// The creators call this right after construction and return null instead of the wrapper
        /// when it is false.
        /// </summary>
        public System.Boolean IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            // ContractBase calls this once the last lifetime token on the object has been revoked.
            base.OnFinalRevoke();
            // GetLifetimeService comes from MarshalByRefObject. It gives null when the object has
            // no remoting lease, and then there is nothing more to release.
            var remoteLifetimService = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (remoteLifetimService == null)
            {
                return;
            }

            try
            {
                // Any exception from Unregister is ignored, so the cancel step below still runs.
                remoteLifetimService.Unregister(this);
            }
            catch
            {
            }
            // Reflection looks for a non-public instance method named Cancel on the lease's
            // runtime type. FirstOrDefault gives null when there is none, and the null-conditional
            // call below then does nothing.
            var remoteLifetimeServiceCancelMethod = remoteLifetimService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            remoteLifetimeServiceCancelMethod?.Invoke(remoteLifetimService, null);
        }
    }
}
