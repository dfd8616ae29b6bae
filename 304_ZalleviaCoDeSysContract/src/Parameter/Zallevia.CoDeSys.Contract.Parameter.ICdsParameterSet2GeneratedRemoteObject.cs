/*
 * Exposes an ICdsParameterSet2 across the add-in boundary, forwarding each suffixed method and
 * property to the wrapped set. ICdsParameterSet2GeneratedAdapter calls these methods by their
 * suffixed names from the other side. Members belonging to ICdsParameterSet or IBaseObject are
 * reached by casting the wrapped set first. Returned parameters, sections and the string table are
 * wrapped in remote objects rather than handed out directly, and lists are snapshots converted
 * element by element through the service library. OnFinalRevoke releases the remoting lease once
 * the last lifetime token is revoked.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Security.Principal;
using System.AddIn.Contract;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    public class ICdsParameterSet2GeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ICdsParameterSet2 _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here. A null
        /// baseObject only surfaces as IsGeneratedPipeElementValid returning false.
        /// </summary>
        public ICdsParameterSet2GeneratedRemoteObject(ICdsParameterSet2 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        public System.Int64 AddParameter_1030666524(System.Int64 id, Zallevia.CoDeSys.Contract.StringRef name, Zallevia.CoDeSys.Contract.StringRef description, Zallevia.CoDeSys.Contract.CdsAccessRight onlineaccess, Zallevia.CoDeSys.Contract.CdsAccessRight offlineaccess, Zallevia.CoDeSys.Contract.CdsChannelType channeltype, System.String type, System.Nullable<System.Int32> section)
        {
            return _baseObject.AddParameter(id, name, description, onlineaccess, offlineaccess, channeltype, type, section);
        }

        public System.Int64 AddParameter_1989173333(Zallevia.CoDeSys.Contract.Parameter.ParameterData data)
        {
            return _baseObject.AddParameter(data);
        }

        public System.Int64[] AddManyParameters_1694137969(Zallevia.CoDeSys.Contract.Parameter.ParameterData[] data)
        {
            return _baseObject.AddManyParameters(data);
        }

        public void SetParameterValues_1090950508(Zallevia.CoDeSys.Contract.Parameter.ValueRef[] values)
        {
            _baseObject.SetParameterValues(values);
        }

        public Zallevia.CoDeSys.Contract.Parameter.ValueRef[] GetParameterValues_164901452()
        {
            return _baseObject.GetParameterValues();
        }

        public System.Int32 AddParameterSection_2106800854(Zallevia.CoDeSys.Contract.StringRef name, Zallevia.CoDeSys.Contract.StringRef description, System.Int32 index)
        {
            return _baseObject.AddParameterSection(name, description, index);
        }

        public void RemoveParameterSection_663152951(System.Int32 id)
        {
            _baseObject.RemoveParameterSection(id);
        }

        public System.AddIn.Contract.IListContract<System.Object> GetTopLevelSections_1147629692()
        {
            // ToList copies the current top-level sections, so sections added or removed later are
            // not reflected in this list. Each section going out is wrapped by CreateRemoteObject,
            // and each one passed back in is unwrapped by CreateAdapterObject.
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract(_baseObject.GetTopLevelSections().ToList(), realValue => _serviceLibrary.CreateRemoteObject<ICdsParameterSection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsParameterSection>(generatedRemoteObject)); 
        }

        public void BeginUpdate_1654040365()
        {
            _baseObject.BeginUpdate();
        }

        public void EndUpdate_1632473427()
        {
            _baseObject.EndUpdate();
        }

        public void MoveToSection_1994452791(System.Int64 parameterId, System.Int32 sectionId)
        {
            _baseObject.MoveToSection(parameterId, sectionId);
        }

        public System.Int64 AddParameter_2040242804(System.String xmlElement, System.Nullable<System.Int32> sectionId)
        {
            return _baseObject.AddParameter(xmlElement, sectionId);
        }

        public System.Int64[] AddManyParameters_721720468(System.String[] xmlElements, System.Nullable<System.Int32> sectionId)
        {
            return _baseObject.AddManyParameters(xmlElements, sectionId);
        }

        public System.Int32 AddParameterSection_867280770(System.String xmlElement)
        {
            return _baseObject.AddParameterSection(xmlElement);
        }

        public object GetParameter_1472886889(System.Int64 lParameterId)
        {
            // The explicit cast routes the call to the ICdsParameterSet member and throws
            // InvalidCastException if the set does not implement that interface. The parameter
            // found is wrapped by ICdsParameterObjectCreator0, so only a remote object crosses the
            // boundary.
            return ICdsParameterObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet)_baseObject).GetParameter(lParameterId), _serviceLibrary);
        }

        public System.Int64 AddParameter_1689156892(System.Int64 lId, System.String stName, Zallevia.CoDeSys.Contract.CdsAccessRight onlineaccess, Zallevia.CoDeSys.Contract.CdsAccessRight offlineaccess, Zallevia.CoDeSys.Contract.CdsChannelType channeltype, System.String stType)
        {
            // Uses the same cast as GetParameter, since this six-argument overload is the
            // ICdsParameterSet one, distinct from the ICdsParameterSet2 overloads above.
            return ((Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet)_baseObject).AddParameter(lId, stName, onlineaccess, offlineaccess, channeltype, stType);
        }

        public void RemoveParameter_1091411025(System.Int64 lId)
        {
            ((Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet)_baseObject).RemoveParameter(lId);
        }

        public object StringTable
        {
            // The string table is wrapped by ICdsStringTableObjectCreator0, and the adapter side
            // unwraps it with the same creator's CreateGeneratedAdapter.
            get { return ICdsStringTableObjectCreator0.CreateGeneratedRemoteObject(_baseObject.StringTable, _serviceLibrary); }  
        }

        public bool AlwaysMapping
        {
            get { return _baseObject.AlwaysMapping; }
            set { _baseObject.AlwaysMapping = value; }
        }

        public string EditorName
        {
            get { return _baseObject.EditorName; }
        }

        public Zallevia.CoDeSys.Contract.CdsAlwaysMappingMode AlwaysMappingMode
        {
            get { return _baseObject.AlwaysMappingMode; }
            set { _baseObject.AlwaysMappingMode = value; }
        }

        public bool SupportsAddXml
        {
            get { return _baseObject.SupportsAddXml; }
        }

        public string InnerTypeName
        {
            get { return ((Zallevia.CoDeSys.Contract.IInnerObjectInfo)_baseObject).InnerTypeName; }
        }

        public string[] InnerInterfaces
        {
            get { return ((Zallevia.CoDeSys.Contract.IInnerObjectInfo)_baseObject).InnerInterfaces; }
        }

        public System.AddIn.Contract.IListContract<object> Parameters
        {
            // A snapshot of the parameters taken through the ICdsParameterSet view; like the
            // sections list, it does not follow later changes.
            get { return System.AddIn.Pipeline.CollectionAdapters.ToIListContract(((Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet)_baseObject).Parameters.ToList(), realValue => _serviceLibrary.CreateRemoteObject<ICdsParameter>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsParameter>(generatedRemoteObject)); }  
        }

        public System.Guid InstanceGuid
        {
            // Throws InvalidCastException if the set does not implement IBaseObject.
            get { return ((Zallevia.CoDeSys.Contract.IBaseObject)_baseObject).InstanceGuid; }
        }

        /// <summary>
        /// Reports false only for a set built around null; the forwarding members do not check this
        /// themselves.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        /// <summary>
        /// Runs once the last lifetime token on this contract is revoked, after the base class has
        /// done its own handling. Any error from unregistering is ignored so the cancel step still
        /// runs. The lease's non-public Cancel method is found by name through reflection; if the
        /// lease type has no such method, nothing is invoked.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var sponsor = this.GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if(sponsor == null) return;
            try{
                sponsor.Unregister(this);
            }catch{}

            var method = sponsor.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            method?.Invoke(sponsor, null);
        }

    }
}
