/*
 * Presents a remote ICdsParameterSet2GeneratedRemoteObject as a local ICdsParameterSet2 and
 * ICdsParameterSet, turning each interface call into the matching suffixed call on the remote
 * object. Objects coming back are wrapped again: single objects through the object creators'
 * CreateGeneratedAdapter, and lists through CollectionAdapters, with the service library
 * converting each element. A ContractHandle taken at construction keeps the remote contract alive
 * until Destroy disposes it, either by an explicit call or from the finalizer.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Security.Principal;
using Zallevia.Common;

namespace Zallevia.CoDeSys.Contract.Parameter
{ 
    public class ICdsParameterSet2GeneratedAdapter : ICdsParameterSet2, Zallevia.CoDeSys.Contract.IInnerObjectInfo, ICdsParameterSet, Zallevia.CoDeSys.Contract.IBaseObject, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Holds a lifetime token on the remote contract; it is null when the adapter was built
        /// around a null remote object.
        /// </summary>
        private ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ICdsParameterSet2GeneratedRemoteObject _remoteObject;

        public ICdsParameterSet2GeneratedAdapter(ICdsParameterSet2GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
           _remoteObject = remoteObject;
           _serviceLibrary = serviceLibrary;
           // A null remote object yields no handle and an adapter whose
           // IsGeneratedPipeElementValid returns false; any forwarded call on it throws
           // NullReferenceException.
           _handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
         }

    /// <summary>
    /// Each AddParameter overload forwards to its own suffixed remote method, and the suffix is
    /// what tells the overloads apart on the remote side. A signature change must therefore keep
    /// adapter and remote object paired.
    /// </summary>
    public  System.Int64 AddParameter(System.Int64 id, Zallevia.CoDeSys.Contract.StringRef name, Zallevia.CoDeSys.Contract.StringRef description, Zallevia.CoDeSys.Contract.CdsAccessRight onlineaccess, Zallevia.CoDeSys.Contract.CdsAccessRight offlineaccess, Zallevia.CoDeSys.Contract.CdsChannelType channeltype, System.String type, System.Nullable<System.Int32> section) 
    {
        return _remoteObject.AddParameter_1030666524(id, name, description, onlineaccess, offlineaccess, channeltype, type, section);
    }

    public  System.Int64 AddParameter(Zallevia.CoDeSys.Contract.Parameter.ParameterData data) 
    {
        return _remoteObject.AddParameter_1989173333(data);
    }

    public  System.Int64[] AddManyParameters(Zallevia.CoDeSys.Contract.Parameter.ParameterData[] data) 
    {
        return _remoteObject.AddManyParameters_1694137969(data);
    }

    public  void SetParameterValues(Zallevia.CoDeSys.Contract.Parameter.ValueRef[] values) 
    {
        _remoteObject.SetParameterValues_1090950508(values);
    }

    public  Zallevia.CoDeSys.Contract.Parameter.ValueRef[] GetParameterValues() 
    {
        return _remoteObject.GetParameterValues_164901452();
    }

    public  System.Int32 AddParameterSection(Zallevia.CoDeSys.Contract.StringRef name, Zallevia.CoDeSys.Contract.StringRef description, System.Int32 index) 
    {
        return _remoteObject.AddParameterSection_2106800854(name, description, index);
    }

    public  void RemoveParameterSection(System.Int32 id) 
    {
        _remoteObject.RemoveParameterSection_663152951(id);
    }

    public  System.Collections.Generic.IEnumerable<ICdsParameterSection> GetTopLevelSections() 
    {
        // The returned list wraps the remote contract list. Elements read from it become adapters
        // via CreateAdapterObject, and elements written to it are turned back into remote objects
        // via CreateRemoteObject.
        return CollectionAdapters.ToIList<System.Object,ICdsParameterSection>(_remoteObject.GetTopLevelSections_1147629692(), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsParameterSection>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<ICdsParameterSection>(adapter));
    }

    public  void BeginUpdate() 
    {
        _remoteObject.BeginUpdate_1654040365();
    }

    public  void EndUpdate() 
    {
        _remoteObject.EndUpdate_1632473427();
    }

    public  void MoveToSection(System.Int64 parameterId, System.Int32 sectionId) 
    {
        _remoteObject.MoveToSection_1994452791(parameterId, sectionId);
    }

    public  System.Int64 AddParameter(System.String xmlElement, System.Nullable<System.Int32> sectionId) 
    {
        return _remoteObject.AddParameter_2040242804(xmlElement, sectionId);
    }

    public  System.Int64[] AddManyParameters(System.String[] xmlElements, System.Nullable<System.Int32> sectionId) 
    {
        return _remoteObject.AddManyParameters_721720468(xmlElements, sectionId);
    }

    public  System.Int32 AddParameterSection(System.String xmlElement) 
    {
        return _remoteObject.AddParameterSection_867280770(xmlElement);
    }

    public  ICdsParameter GetParameter(System.Int64 lParameterId) 
    {
        // The remote side returns an untyped remote object. A null result passes through the cast
        // as null, while a non-null adapter of another type would make the cast throw
        // InvalidCastException.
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

    public  ICdsStringTable StringTable
    {
        get { return (ICdsStringTable)ICdsStringTableObjectCreator0.CreateGeneratedAdapter(_remoteObject.StringTable, _serviceLibrary); }
    }

    public  System.Boolean AlwaysMapping
    {
        get { return _remoteObject.AlwaysMapping; }
        set { _remoteObject.AlwaysMapping = value; }
    }

    public  System.String EditorName
    {
        get { return _remoteObject.EditorName; }
    }

    public  Zallevia.CoDeSys.Contract.CdsAlwaysMappingMode AlwaysMappingMode
    {
        get { return _remoteObject.AlwaysMappingMode; }
        set { _remoteObject.AlwaysMappingMode = value; }
    }

    public  System.Boolean SupportsAddXml
    {
        get { return _remoteObject.SupportsAddXml; }
    }

    public  System.String InnerTypeName
    {
        get { return _remoteObject.InnerTypeName; }
    }

    public  System.String[] InnerInterfaces
    {
        get { return _remoteObject.InnerInterfaces; }
    }

    public  System.Collections.Generic.IEnumerable<ICdsParameter> Parameters 
    {
        get 
        {
            // Each read asks the remote object for a new list, so callers that need a stable set
            // should keep the result instead of reading the property again.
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
        /// Disposing the handle revokes the lifetime token so the remote contract can be released.
        /// Exceptions are swallowed, including the NullReferenceException from a null handle.
        /// Clearing _remoteObject afterwards makes IsGeneratedPipeElementValid return false and
        /// makes later calls throw NullReferenceException.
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
        /// Destroy does not clear _handle, so after an explicit call this disposes the same handle
        /// again, with any exception caught.
        /// </summary>
        ~ICdsParameterSet2GeneratedAdapter()
        {
            Destroy();
        }
    }
}
