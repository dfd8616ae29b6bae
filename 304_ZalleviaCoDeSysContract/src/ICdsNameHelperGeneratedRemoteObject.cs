/*
 * Wraps an ICdsNameHelper as a contract object; each naming method forwards its arguments to the
 * same-named method of the wrapped helper and returns the result directly. No values are wrapped
 * or converted, because UniqueNameResult, strings, Guids and bools cross the boundary as they are.
 * OnFinalRevoke releases the remoting lease once the last lifetime token is revoked.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsNameHelperGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsNameHelper _baseObject;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public ICdsNameHelperGeneratedRemoteObject(ICdsNameHelper baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
	        // serviceLibrary is dereferenced here, so a null service library throws during
	        // construction.
	        this._uiDispatcher = serviceLibrary.DispatcherService;
		}
		public UniqueNameResult GetUniqueName_2018308063(int projectHandle, Guid parentObjectGuid, Guid namespaceGuid, string baseName)
		{


			return this._baseObject.GetUniqueName(projectHandle, parentObjectGuid, namespaceGuid, baseName);
		}
		public UniqueNameResult GetUniqueDeviceName_441529029(int projectHandle, Guid parentObjectGuid, Guid namespaceGuid, string baseName)
		{


			return this._baseObject.GetUniqueDeviceName(projectHandle, parentObjectGuid, namespaceGuid, baseName);
		}
		public string BuildValidDeviceName_1393082972(string baseName)
		{


			return this._baseObject.BuildValidDeviceName(baseName);
		}
		public bool CheckName_1242647416(int projectHandle, Guid objectGuid, string name)
		{


			return this._baseObject.CheckName(projectHandle, objectGuid, name);
		}

        /// <summary>
        /// _baseObject is only assigned in the constructor, so this is true exactly when a non-null
        /// helper was supplied.
        /// </summary>
        public bool IsGeneratedPipeElementValid(){ return this._baseObject != null; }

        /// <summary>
        /// When the final lifetime token is revoked, the object removes itself as the lease's
        /// sponsor and ignores any exception so that cancellation is still attempted. It then
        /// invokes the first non-public instance Cancel method found on the lease's runtime type.
        /// </summary>
        protected override void OnFinalRevoke()
		{
				base.OnFinalRevoke();
				var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
				if (lease == null) return;

				try
				{
						lease.Unregister(this);
				}
				catch { }

				var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
				cancelMethod?.Invoke(lease, null);
		}
	}
}
