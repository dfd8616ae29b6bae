/*
 * Exposes an IDearchiveOptionsView across the add-in pipeline as a ContractBase.
 * LoadArchive_1551314162 calls the view's LoadArchive. InstanceGuid and ContentViewGuid are read
 * through casts to IBaseObject and IContentViewReference. OnFinalRevoke releases the remoting
 * lease after the last lifetime token is revoked.
 */
using System;
using System.Linq;
using System.Reflection;
using System.AddIn.Pipeline;
using System.Windows;
using System.AddIn.Contract;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Controls;
using System.Windows.Markup;
using Zallevia.Plugin.Contract.Services;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.CoDeSys.Contract.View
{
    public class IDearchiveOptionsViewGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IDearchiveOptionsView _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        

        public IDearchiveOptionsViewGeneratedRemoteObject(IDearchiveOptionsView baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
            
        }
        
        
        public void LoadArchive_1551314162(System.IO.Stream archiveFile)
        {
            this._baseObject.LoadArchive(archiveFile);
        }


        public Guid InstanceGuid
        {
            get
            {
                // This is an 'as' cast: if the view lacks IBaseObject, the cast gives null and the
                // read throws NullReferenceException. The same holds for ContentViewGuid below.
                return (this._baseObject as Zallevia.CoDeSys.Contract.IBaseObject).InstanceGuid;
            }
        }

        public Guid ContentViewGuid
        {
            get
            {
                return (this._baseObject as IContentViewReference).ContentViewGuid;
            }
        }


        public bool IsGeneratedPipeElementValid()
        {
            return this._baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {

            base.OnFinalRevoke();            
            
            ILease lease = (ILease)(this.GetLifetimeService());
            if (lease == null)
                return;
            try
            {
                // A failed Unregister is ignored so that the cancel step still runs.
                lease.Unregister(this);
            }
            catch
            {
            }
            // Finds a non-public instance method named Cancel on the lease's concrete type and
            // invokes it with no arguments; when none is found, the null-conditional call does
            // nothing.
            MethodInfo methodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(lease, null);
        }
        
    }
}
