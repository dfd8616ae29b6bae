/*
 * Presents a remote command category to local code as an ICdsCommandCategory, and each read of
 * Description or Text goes to the remote object. The constructor takes a lifetime handle on that
 * object. Destroy, called directly or by the finalizer, disposes the handle and drops the
 * reference, after which IsGeneratedPipeElementValid reports false.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract.Command
{
    public class ICdsCommandCategoryGeneratedAdapter : ICdsCommandCategory, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsCommandCategoryGeneratedRemoteObject _remoteObject;

        public ICdsCommandCategoryGeneratedAdapter(ICdsCommandCategoryGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;

            // A null remote object gets no handle, and the adapter reports itself invalid from the
            // start.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        public string Description
        {
            get
            {
                return _remoteObject.Description;
            }
        }

        public string Text
        {
            get
            {
                return _remoteObject.Text;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Any exception from disposing the handle is discarded, so the reference is cleared either
        /// way. The properties must not be read afterwards, because they dereference the cleared
        /// field.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {

            }

            _remoteObject = null;
        }

        /// <summary>
        /// Releases the lifetime handle when the adapter is collected, even if Destroy was never
        /// called explicitly.
        /// </summary>
        ~ICdsCommandCategoryGeneratedAdapter()
        {
            Destroy();
        }
    }
}
