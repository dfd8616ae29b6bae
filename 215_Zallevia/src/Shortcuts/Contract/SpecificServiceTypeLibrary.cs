/*
 * Sets up a ServiceTypeLibrary for the action-service contracts. The constructor stores the
 * dispatcher, resolver and view cache, then registers IAction, IActionService and IActionService2,
 * each mapped to its remote-object, adapter and creator types. The library uses these mappings to
 * convert objects and list elements.
 */
using Zallevia.Plugin.Contract.Services;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using Zallevia.Shortcuts.Contract.ActionService;

namespace Zallevia.Shortcuts.Contract {
    public class SpecificServiceTypeLibrary : ServiceTypeLibrary {


        public SpecificServiceTypeLibrary(IDispatcherService uiDispatcher, IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewChache)
                                    : base()
        {
            DispatcherService = uiDispatcher;
            PipeElementResolver = pipeElementResolver;
            // GlobalViewCache is set through the type name, so it is static: each new library
            // replaces the value that all instances share.
            ServiceTypeLibrary.GlobalViewCache = globalViewChache;

            // Each mapping pairs an interface with its remote type, adapter type and the static
            // creator that builds them.
            RegisterType(
                typeof(IAction), 
                new PipeElementsMapper(
                    typeof(IAction), 
                    typeof(IActionGeneratedRemoteObject), 
                    typeof(IActionGeneratedAdapter), 
                    typeof(IActionObjectCreator0)));
            RegisterType(
                typeof(IActionService), 
                new PipeElementsMapper(
                    typeof(IActionService), 
                    typeof(IActionServiceGeneratedRemoteObject), 
                    typeof(IActionServiceGeneratedAdapter), 
                    typeof(IActionServiceObjectCreator0)));
            RegisterType(
                typeof(IActionService2), 
                new PipeElementsMapper(
                    typeof(IActionService2), 
                    typeof(IActionService2GeneratedRemoteObject), 
                    typeof(IActionService2GeneratedAdapter), 
                    typeof(IActionService2ObjectCreator0)));
        }

        public override object CreateListAdapter<U>(object listContract) {
            // listContract must be an IListContract of objects, or the cast throws; elements are
            // converted through this library's CreateAdapterObject and CreateRemoteObject for U.
            return CollectionAdapters.ToIList<object, U>((IListContract<object>)listContract, CreateAdapterObject<U>, CreateRemoteObject<U>);
        }
    }
}
