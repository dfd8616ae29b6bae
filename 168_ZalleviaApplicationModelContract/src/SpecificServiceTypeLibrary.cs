/*
 * Builds the service type library for this contract assembly. It stores the dispatcher and the
 * pipe element resolver, and it sets the view cache through a static property. It then registers
 * six contract interfaces, each with its remote object, adapter and object creator types. It also
 * turns list contracts into typed lists, converting each element through the base class's adapter
 * and remote-object factories.
 */
namespace Zallevia.ApplicationModel.Contract
{
    #region namespaces

    using Zallevia.Plugin.Contract.Services;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    using Common.Contract;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.Animation;
    using Zallevia.Common.Contract;
    using Zallevia.ApplicationModel.Contract;

    #endregion

    /// <summary>
    /// Specialized ServceTypeLibrary 
    /// </summary>
    public class SpecificServiceTypeLibrary : ServiceTypeLibrary
    {
        #region constructors

        public SpecificServiceTypeLibrary(IDispatcherService uiDispatcher, IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewChache)
        {
            DispatcherService = uiDispatcher;
            PipeElementResolver = pipeElementResolver;
            // GlobalViewCache is static, so each construction replaces the cache seen by every
            // ServiceTypeLibrary instance, not only this one.
            ServiceTypeLibrary.GlobalViewCache = globalViewChache;
            // Each registration maps an interface to the types that carry it across the boundary:
            // the interface itself, the remote object that wraps an implementation, the adapter
            // that wraps a remote object, and the static creator holding both factory methods. The
            // same pattern repeats below, so a new contract interface needs its own entry with all
            // four types.
            RegisterType(typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationContext),
                new PipeElementsMapper(
                    typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationContext),
                       typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationContextGeneratedRemoteObject),
                typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationContextGeneratedAdapter),
                typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationContextObjectCreator0)
                ));
            RegisterType(typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationElement),
                new PipeElementsMapper(
                    typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationElement),
                       typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationElementGeneratedRemoteObject),
                typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationElementGeneratedAdapter),
                typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationElementObjectCreator0)
                ));
            RegisterType(typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationElementService),
                new PipeElementsMapper(
                    typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationElementService),
                       typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationElementServiceGeneratedRemoteObject),
                typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationElementServiceGeneratedAdapter),
                typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationElementServiceObjectCreator0)
                ));
            RegisterType(typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationNotificationManager),
                new PipeElementsMapper(
                    typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationNotificationManager),
                       typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationNotificationManagerGeneratedRemoteObject),
                typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationNotificationManagerGeneratedAdapter),
                typeof(Zallevia.ApplicationModel.Contract.ICtrApplicationNotificationManagerObjectCreator0)
                ));
            // ICtrCatalogObjectCreator0, defined alongside, supplies both factories for this
            // entry, as each ObjectCreator0 class does for its own interface.
            RegisterType(typeof(Zallevia.ApplicationModel.Contract.ICtrCatalog),
                new PipeElementsMapper(
                    typeof(Zallevia.ApplicationModel.Contract.ICtrCatalog),
                       typeof(Zallevia.ApplicationModel.Contract.ICtrCatalogGeneratedRemoteObject),
                typeof(Zallevia.ApplicationModel.Contract.ICtrCatalogGeneratedAdapter),
                typeof(Zallevia.ApplicationModel.Contract.ICtrCatalogObjectCreator0)
                ));
            RegisterType(typeof(Zallevia.ApplicationModel.Contract.ICtrParameter),
                new PipeElementsMapper(
                    typeof(Zallevia.ApplicationModel.Contract.ICtrParameter),
                       typeof(Zallevia.ApplicationModel.Contract.ICtrParameterGeneratedRemoteObject),
                typeof(Zallevia.ApplicationModel.Contract.ICtrParameterGeneratedAdapter),
                typeof(Zallevia.ApplicationModel.Contract.ICtrParameterObjectCreator0)
                ));
        }
        #endregion

        #region methods

        /// <summary>
        /// Converts an IListContract&lt;object&gt; into an IList&lt;U&gt;.
        /// CreateAdapterObject&lt;U&gt; turns each element read from the contract into a U, and
        /// CreateRemoteObject&lt;U&gt; turns each U written to the list back into a contract-side
        /// object. A listContract that is not an IListContract&lt;object&gt; makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public override object CreateListAdapter<U>(object listContract)
        {
            return CollectionAdapters.ToIList<object, U>((IListContract<object>)listContract,
                                                                       CreateAdapterObject<U>,
                                                                       CreateRemoteObject<U>);
        }
        #endregion
    }
}
