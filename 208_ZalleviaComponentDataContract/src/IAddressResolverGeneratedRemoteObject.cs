/*
 * Exposes an IAddressResolver across the add-in boundary as a ContractBase object. Incoming calls
 * carry their component or connector as a plain object. Each method wraps that object back into an
 * IComponent or IConnector adapter with the service library, calls the resolver and returns its
 * Result as it is. When the last lifetime token on this object is revoked, OnFinalRevoke also
 * tears down its remoting lease.
 */
using System.AddIn.Pipeline;
using System.Net;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Linq;
using System.Windows;


namespace Zallevia.ComponentData.Contract
{
    public class IAddressResolverGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
     {
         IAddressResolver _baseObject;
         ServiceTypeLibrary _serviceLibrary;
         readonly IDispatcherService _uiDispatcher;
         /// <summary>
         /// serviceLibrary must be non-null, because its DispatcherService is read here. A null
         /// base object is accepted and reported as false by IsGeneratedPipeElementValid.
         /// </summary>
         public IAddressResolverGeneratedRemoteObject(IAddressResolver baseObject, ServiceTypeLibrary serviceLibrary) {
                _baseObject = baseObject;
                _serviceLibrary = serviceLibrary;
                _uiDispatcher = serviceLibrary.DispatcherService;
            }
         
         public Result<IPAddress> ResolveIpAddress_2043148533(object component) {
            // A null component stays null and is not wrapped. Otherwise the adapter built from it
            // is cast to IComponent before the resolver sees it.
            return _baseObject.ResolveIpAddress(component == null ? null : (IComponent) IComponentObjectCreator0.CreateGeneratedAdapter(component ,_serviceLibrary));
        }
         
        public Result<string> ResolveLogicAddress_2113250659(object component) {
            return _baseObject.ResolveLogicAddress(component == null ? null : (IComponent) IComponentObjectCreator0.CreateGeneratedAdapter(component ,_serviceLibrary));
        }
         
        public Result<string> ResolveLogicAddressPath_1477478144(object component) {
            return _baseObject.ResolveLogicAddressPath(component == null ? null : (IComponent) IComponentObjectCreator0.CreateGeneratedAdapter(component ,_serviceLibrary));
        }
         
        public Result<string> ResolveLogicAddress_2040179163(object connector) {
            // The IConnector cast types the whole conditional as IConnector. That makes the
            // resolver's connector overload of ResolveLogicAddress the one chosen, even when the
            // argument is null.
            return _baseObject.ResolveLogicAddress(connector == null ? null : (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(connector ,_serviceLibrary));
        }
         
        public Result<string> ResolveLogicAddressPath_282748008(object connector) {
            return _baseObject.ResolveLogicAddressPath(connector == null ? null : (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(connector ,_serviceLibrary));
        }
         
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
         /// <summary>
         /// Runs once the final lifetime token is revoked. It first lets ContractBase do its own
         /// revoke handling, then fetches this object's lease and returns at once if there is none.
         /// </summary>
         protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lifetimeService = (ILease)GetLifetimeService();
            if (lifetimeService == null)
                return;
            // Failures from Unregister are swallowed so that the cancel step below still runs.
            try
            {
                if (lifetimeService != null)
                {
                    //remove sponsoring
                    //prevents host process from
                    //waiting for lease timeout
                    lifetimeService.Unregister(this);
                }
            }
            catch
            {
            }
            // Uses reflection to find a non-public instance method named Cancel on the lease's
            // runtime type and invokes it with no arguments. If the runtime type has no such
            // method, the null-conditional call does nothing.
            var cancelMethodinfo = lifetimeService.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethodinfo?.Invoke(lifetimeService, null);
        }
        
    }
}
