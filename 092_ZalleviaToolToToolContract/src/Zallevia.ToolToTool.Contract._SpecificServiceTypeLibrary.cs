/*
 * Sets up the service type library for these contract types. The constructor stores the
 * dispatcher, pipe element resolver and view cache, then registers IToolConnection,
 * IToolConnector, IToolConnectionService, IParameterSet and IParameter. Each gets a
 * PipeElementsMapper that names the original interface, its remote object, its adapter and its
 * creator class. ParameterChangedEventArgs is not registered here.
 */
namespace Zallevia.ToolToTool.Contract {
    
    
    #line hidden
    public class SpecificServiceTypeLibrary : Zallevia.Plugin.Contract.Services.ServiceTypeLibrary {
        
        /// <summary>
        /// GlobalViewCache is static, read by the wrappers as ServiceTypeLibrary.GlobalViewCache,
        /// so constructing another library replaces the cache for all of them.
        /// </summary>
        public SpecificServiceTypeLibrary(Zallevia.Plugin.Contract.Services.IDispatcherService uiDispatcher, Zallevia.Plugin.Contract.Services.IPipeElementResolver pipeElementResolver, Zallevia.Plugin.Contract.Services.IGlobalViewCache globalViewChache) {
            this.DispatcherService = uiDispatcher;
            this.PipeElementResolver = pipeElementResolver;
            GlobalViewCache = globalViewChache;
            this.RegisterType(typeof(IToolConnection), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(IToolConnection), typeof(IToolConnectionGeneratedRemoteObject), typeof(IToolConnectionGeneratedAdapter), typeof(IToolConnectionObjectCreator0)));
            this.RegisterType(typeof(IToolConnector), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(IToolConnector), typeof(IToolConnectorGeneratedRemoteObject), typeof(IToolConnectorGeneratedAdapter), typeof(IToolConnectorObjectCreator0)));
            this.RegisterType(typeof(IToolConnectionService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(IToolConnectionService), typeof(IToolConnectionServiceGeneratedRemoteObject), typeof(IToolConnectionServiceGeneratedAdapter), typeof(IToolConnectionServiceObjectCreator0)));
            this.RegisterType(typeof(IParameterSet), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(IParameterSet), typeof(IParameterSetGeneratedRemoteObject), typeof(IParameterSetGeneratedAdapter), typeof(IParameterSetObjectCreator0)));
            this.RegisterType(typeof(IParameter), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(IParameter), typeof(IParameterGeneratedRemoteObject), typeof(IParameterGeneratedAdapter), typeof(IParameterObjectCreator0)));
        }
        
        /// <summary>
        /// The cast requires an IListContract&lt;object&gt; and throws InvalidCastException for
        /// anything else; items become U through CreateAdapterObject&lt;U&gt; when read and go back
        /// through CreateRemoteObject&lt;U&gt; when written.
        /// </summary>
        public override object CreateListAdapter<U>(object listContract) {
            return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, U>(((System.AddIn.Contract.IListContract<object>)(listContract)), new System.Converter<object, U>(CreateAdapterObject<U>), new System.Converter<U, object>(CreateRemoteObject<U>));
        }
    }
}
