/*
 * Sets up a service type library for an add-in pipeline. The constructor stores a UI dispatcher
 * and an element resolver, sets a static view cache, and registers three WPF contract interfaces,
 * each mapped to its generated remote-object, adapter and object-creator types. CreateListAdapter
 * then exposes list contracts as typed lists, using the base class's per-item conversions.
 */
namespace System {
    using System;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.SuiteUI.WPF.Contract;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    
    
    public class SpecificServiceTypeLibrary : ServiceTypeLibrary {
        
        public SpecificServiceTypeLibrary(IDispatcherService uiDispatcher, IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewChache) {
            this.DispatcherService = uiDispatcher;
            this.PipeElementResolver = pipeElementResolver;
            // The cache is static on the base class, so each new instance replaces it for every
            // library, not only for this one.
            ServiceTypeLibrary.GlobalViewCache = globalViewChache;
            // The mapper's first argument repeats the registered interface; the next three give
            // its remote-object, adapter and creator types, in that order.
            this.RegisterType(typeof(Zallevia.SuiteUI.WPF.Contract.IViewActivationService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.SuiteUI.WPF.Contract.IViewActivationService), typeof(Zallevia.SuiteUI.WPF.Contract.IViewActivationServiceGeneratedRemoteObject), typeof(Zallevia.SuiteUI.WPF.Contract.IViewActivationServiceGeneratedAdapter), typeof(Zallevia.SuiteUI.WPF.Contract.IViewActivationServiceObjectCreator0)));
            this.RegisterType(typeof(Zallevia.SuiteUI.WPF.Contract.IViewActivationService2), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.SuiteUI.WPF.Contract.IViewActivationService2), typeof(Zallevia.SuiteUI.WPF.Contract.IViewActivationService2GeneratedRemoteObject), typeof(Zallevia.SuiteUI.WPF.Contract.IViewActivationService2GeneratedAdapter), typeof(Zallevia.SuiteUI.WPF.Contract.IViewActivationService2ObjectCreator0)));
            this.RegisterType(typeof(Zallevia.SuiteUI.WPF.Contract.IWpfViewProviderService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.SuiteUI.WPF.Contract.IWpfViewProviderService), typeof(Zallevia.SuiteUI.WPF.Contract.IWpfViewProviderServiceGeneratedRemoteObject), typeof(Zallevia.SuiteUI.WPF.Contract.IWpfViewProviderServiceGeneratedAdapter), typeof(Zallevia.SuiteUI.WPF.Contract.IWpfViewProviderServiceObjectCreator0)));
        }
        
        /// <summary>
        /// The cast throws InvalidCastException unless the argument is an
        /// IListContract&lt;object&gt;. Items read from the list pass through CreateAdapterObject,
        /// and items written to it go through CreateRemoteObject.
        /// </summary>
        public override object CreateListAdapter<U>(object listContract) {
            return CollectionAdapters.ToIList<object, U>(((System.AddIn.Contract.IListContract<object>)(listContract)), new Converter<object, U>(base.CreateAdapterObject<U>), new Converter<U, object>(base.CreateRemoteObject<U>));
        }
    }
}
