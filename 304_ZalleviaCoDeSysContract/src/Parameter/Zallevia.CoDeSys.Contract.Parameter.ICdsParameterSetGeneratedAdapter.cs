/*
 * Presents a remote ICdsParameterSetGeneratedRemoteObject as a local ICdsParameterSet, forwarding
 * each call to the remote method with the matching suffixed name. A ContractHandle keeps the
 * remote contract alive from construction until Destroy, which runs from an explicit call or from
 * the finalizer.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Security.Principal;
using Zallevia.Common;

namespace Zallevia.CoDeSys.Contract.Parameter
{ 
    public class ICdsParameterSetGeneratedAdapter : ICdsParameterSet, Zallevia.CoDeSys.Contract.IBaseObject, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ICdsParameterSetGeneratedRemoteObject _remoteObject;

        public ICdsParameterSetGeneratedAdapter(ICdsParameterSetGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
           _remoteObject = remoteObject;
           _serviceLibrary = serviceLibrary;
           _handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
         }

    public  ICdsParameter GetParameter(System.Int64 lParameterId) 
    {
        // The untyped remote result is wrapped in an adapter by ICdsParameterObjectCreator0; a
        // null result stays null through the cast.
        return (ICdsParameter)ICdsParameterObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetParameter_1472886889(lParameterId), _serviceLibrary);
    }

    public  System.Int64 AddParameter(System.Int64 lId, System.String stName, Zallevia.CoDeSys.Contract.CdsAccessRight onlineaccess, Zallevia.CoDeSys.Contract.CdsAccessRight offlineaccess, Zallevia.CoDeSys.Contract.CdsChannelType channeltype, System.String stType) 
    {
        return _remoteObject.AddParameter_1689156892(lId, stName, onlineaccess, offlineaccess, channeltype, stType);
    }

    public  void RemoveParameter(System.Int64 lId) 
    {
        _remoteObject.RemoveParameter_1091411025(lId);
    }


    public  System.Collections.Generic.IEnumerable<ICdsParameter> Parameters 
    {
        get 
        {
            // Each read fetches a fresh remote list. Elements become adapters when read and remote
            // objects when written.
            return CollectionAdapters.ToIList<System.Object,ICdsParameter>(_remoteObject.Parameters, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsParameter>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<ICdsParameter>(adapter));
        }
    }

        public System.Guid InstanceGuid
        {
            get
            {             
                return _remoteObject.InstanceGuid;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        /// <summary>
        /// Exceptions from disposing the handle are swallowed, including the one from a null
        /// handle. After this, IsGeneratedPipeElementValid returns false and forwarded calls throw
        /// NullReferenceException.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception) {}
            _remoteObject = null;
        }
        /// <summary>
        /// Releases the lifetime token when the adapter is collected without an explicit Destroy.
        /// </summary>
        ~ICdsParameterSetGeneratedAdapter()
        {
            Destroy();
        }
    }
}
