/*
 * Builds the service type library for the WPF contracts. The constructor stores the dispatcher,
 * pipe element resolver and global view cache, then registers three service interfaces. List
 * contracts are adapted through the same per-type conversions.
 */
using System.Windows;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.SuiteUI.WPF.Contract
{
    public class SpecificServiceTypeLibrary : ServiceTypeLibrary
    {
        public SpecificServiceTypeLibrary(IDispatcherService uiDispatcher, IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewChache)
        {
            DispatcherService = uiDispatcher;
            PipeElementResolver = pipeElementResolver;
            GlobalViewCache = globalViewChache;

            // Each mapping links an interface to its remote object type, adapter type and creator
            // class, whose static methods build those wrappers.
            RegisterType(typeof(IViewActivationService), new PipeElementsMapper(typeof(IViewActivationService),typeof(IViewActivationServiceGeneratedRemoteObject),typeof(IViewActivationServiceGeneratedAdapter),typeof(IViewActivationServiceObjectCreator0)));
            RegisterType(typeof(IViewActivationService2), new PipeElementsMapper(typeof(IViewActivationService2),typeof(IViewActivationService2GeneratedRemoteObject),typeof(IViewActivationService2GeneratedAdapter),typeof(IViewActivationService2ObjectCreator0)));
            RegisterType(typeof(IWpfViewProviderService), new PipeElementsMapper(typeof(IWpfViewProviderService),typeof(IWpfViewProviderServiceGeneratedRemoteObject),typeof(IWpfViewProviderServiceGeneratedAdapter),typeof(IWpfViewProviderServiceObjectCreator0)));
        
        }

		public override object CreateListAdapter<U>(object listContract)
        {

            // Items read from the contract are converted to U with CreateAdapterObject, and items
            // written from the view side go back through CreateRemoteObject. A listContract of
            // another type makes the cast throw.
            return  CollectionAdapters.ToIList<object, U>((IListContract<object>)listContract, CreateAdapterObject<U>,
                CreateRemoteObject<U>);
            
        }
    }
}
