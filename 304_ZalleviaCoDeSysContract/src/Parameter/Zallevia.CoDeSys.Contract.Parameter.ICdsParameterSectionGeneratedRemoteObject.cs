/*
 * Exposes an ICdsParameterSection across the add-in boundary as a ContractBase, forwarding each
 * suffixed method and property to the wrapped section. Nested sections come back as contract lists
 * or through the section object creator, so no raw section object is handed out. When the last
 * lifetime token is revoked, OnFinalRevoke unregisters from the remoting lease and cancels it
 * through reflection.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Security.Principal;
using System.AddIn.Contract;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    public class ICdsParameterSectionGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ICdsParameterSection _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary must not be null, since its DispatcherService is read here. A null
        /// baseObject is accepted and only shows up later as IsGeneratedPipeElementValid returning
        /// false; any forwarded call would then throw NullReferenceException.
        /// </summary>
        public ICdsParameterSectionGeneratedRemoteObject(ICdsParameterSection baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        public void SetName_907586215(Zallevia.CoDeSys.Contract.StringRef name)
        {
            _baseObject.SetName(name);
        }

        public void SetDescription_1316132766(Zallevia.CoDeSys.Contract.StringRef description)
        {
            _baseObject.SetDescription(description);
        }

        public int AddSubSection_134544973(Zallevia.CoDeSys.Contract.StringRef name, Zallevia.CoDeSys.Contract.StringRef description, int index)
        {
            return _baseObject.AddSubSection(name, description, index);
        }

        public void RemoveSubSection_729584508(int id)
        {
            _baseObject.RemoveSubSection(id);
        }

        public string Description
        {
            get { return _baseObject.Description; }
        }

        public int Id
        {
            get { return _baseObject.Id; }
        }

        public string Name
        {
            get { return _baseObject.Name; }
        }

        public System.AddIn.Contract.IListContract<System.Object> SubSections
        {
            // ToList takes a snapshot of the current sub-sections, so later changes to the section
            // are not seen by this list. Each element is converted with CreateRemoteObject when
            // read and with CreateAdapterObject when written back.
            get { return System.AddIn.Pipeline.CollectionAdapters.ToIListContract(_baseObject.SubSections.ToList(), realValue => _serviceLibrary.CreateRemoteObject<ICdsParameterSection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsParameterSection>(generatedRemoteObject)); }  
        }

        public object Section
        {
            get { return  ICdsParameterSectionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Section, _serviceLibrary); }
        }

        public string InnerTypeName
        {
            // The cast throws InvalidCastException if the wrapped section does not implement
            // IInnerObjectInfo.
            get { return ((Zallevia.CoDeSys.Contract.IInnerObjectInfo)_baseObject).InnerTypeName; }
        }

        public string[] InnerInterfaces
        {
            get { return ((Zallevia.CoDeSys.Contract.IInnerObjectInfo)_baseObject).InnerInterfaces; }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // Without a lease there is nothing to release. Errors from Unregister are ignored so
            // that the cancel step still runs. Cancel is looked up by name among the lease's
            // non-public instance methods; if the lease type has none, nothing is invoked.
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
