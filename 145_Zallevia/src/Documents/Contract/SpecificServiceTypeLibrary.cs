/*
 * Builds the service type library for the documents contracts. The constructor stores the UI
 * dispatcher and pipe element resolver, sets the shared view cache, and registers one
 * PipeElementsMapper per contract interface. Each mapper names, for one interface, its remote
 * object type, adapter type and object creator type, for example IDocumentsAccessObjectCreator0
 * for IDocumentsAccess. CreateListAdapter turns a list contract into a typed list by giving
 * CollectionAdapters the library's own two conversion methods.
 */
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Documents.Contract
{
    public class SpecificServiceTypeLibrary : ServiceTypeLibrary
    {

        public SpecificServiceTypeLibrary(IDispatcherService uiDispatcher, IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewChache)
        {
            // Remote objects built with this library copy DispatcherService in their constructors.
            // Because it is set first, each of them receives this dispatcher.
            DispatcherService = uiDispatcher;
            PipeElementResolver = pipeElementResolver;
            // GlobalViewCache is static on ServiceTypeLibrary. Constructing another library
            // therefore replaces the cache for every library instance in the same application
            // domain.
            ServiceTypeLibrary.GlobalViewCache = globalViewChache;
            // Nine interfaces are registered, each with the same four types in the same order:
            // contract interface, remote object, adapter and object creator. A new contract needs
            // a line of this shape naming all four of its types.
            RegisterType(typeof(global::Zallevia.Documents.Contract.ToolService.IBaseContentEntry), new PipeElementsMapper(typeof(global::Zallevia.Documents.Contract.ToolService.IBaseContentEntry), typeof(global::Zallevia.Documents.Contract.ToolService.IBaseContentEntryGeneratedRemoteObject), typeof(global::Zallevia.Documents.Contract.ToolService.IBaseContentEntryGeneratedAdapter), typeof(global::Zallevia.Documents.Contract.ToolService.IBaseContentEntryObjectCreator0)));
			RegisterType(typeof(global::Zallevia.Documents.Contract.ToolService.IDefaultContentEntry), new PipeElementsMapper(typeof(global::Zallevia.Documents.Contract.ToolService.IDefaultContentEntry), typeof(global::Zallevia.Documents.Contract.ToolService.IDefaultContentEntryGeneratedRemoteObject), typeof(global::Zallevia.Documents.Contract.ToolService.IDefaultContentEntryGeneratedAdapter), typeof(global::Zallevia.Documents.Contract.ToolService.IDefaultContentEntryObjectCreator0)));
			RegisterType(typeof(global::Zallevia.Documents.Contract.ToolService.IToggleButtonContentEntry), new PipeElementsMapper(typeof(global::Zallevia.Documents.Contract.ToolService.IToggleButtonContentEntry), typeof(global::Zallevia.Documents.Contract.ToolService.IToggleButtonContentEntryGeneratedRemoteObject), typeof(global::Zallevia.Documents.Contract.ToolService.IToggleButtonContentEntryGeneratedAdapter), typeof(global::Zallevia.Documents.Contract.ToolService.IToggleButtonContentEntryObjectCreator0)));
			RegisterType(typeof(global::Zallevia.Documents.Contract.ToolService.IActionContentEntry), new PipeElementsMapper(typeof(global::Zallevia.Documents.Contract.ToolService.IActionContentEntry), typeof(global::Zallevia.Documents.Contract.ToolService.IActionContentEntryGeneratedRemoteObject), typeof(global::Zallevia.Documents.Contract.ToolService.IActionContentEntryGeneratedAdapter), typeof(global::Zallevia.Documents.Contract.ToolService.IActionContentEntryObjectCreator0)));
			RegisterType(typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService), new PipeElementsMapper(typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService), typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailServiceGeneratedRemoteObject), typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailServiceGeneratedAdapter), typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailServiceObjectCreator0)));
			RegisterType(typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService2), new PipeElementsMapper(typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService2), typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService2GeneratedRemoteObject), typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService2GeneratedAdapter), typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService2ObjectCreator0)));
			RegisterType(typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService3), new PipeElementsMapper(typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService3), typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService3GeneratedRemoteObject), typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService3GeneratedAdapter), typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService3ObjectCreator0)));
			RegisterType(typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService4), new PipeElementsMapper(typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService4), typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService4GeneratedRemoteObject), typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService4GeneratedAdapter), typeof(global::Zallevia.Documents.Contract.ToolService.IItemDetailService4ObjectCreator0)));
			// IDocumentsAccess is registered from the HostService namespace, while the eight
			// entries above all come from ToolService.
			RegisterType(typeof(global::Zallevia.Documents.Contract.HostService.IDocumentsAccess), new PipeElementsMapper(typeof(global::Zallevia.Documents.Contract.HostService.IDocumentsAccess), typeof(global::Zallevia.Documents.Contract.HostService.IDocumentsAccessGeneratedRemoteObject), typeof(global::Zallevia.Documents.Contract.HostService.IDocumentsAccessGeneratedAdapter), typeof(global::Zallevia.Documents.Contract.HostService.IDocumentsAccessObjectCreator0)));
        }
    
        public override object CreateListAdapter<T>(object listContract)
        {
            // The explicit cast throws InvalidCastException when the object is not an
            // IListContract<object>. CreateAdapterObject<T> and CreateRemoteObject<T> are passed
            // as method groups: the first converts elements to T on read and the second converts
            // them back to contract objects on write.
            return System.AddIn.Pipeline.CollectionAdapters.ToIList<object,T>(
                (System.AddIn.Contract.IListContract<object>)listContract, 
                CreateAdapterObject<T>, 
                CreateRemoteObject<T>);
        }
    }
    
}
