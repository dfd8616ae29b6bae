#pragma warning disable 1591

namespace Zallevia.ComponentData.Contract {
    
    
    /// <summary>
    /// ServiceTypeLibrary specific for this Contract
    /// </summary>
    public class SpecificServiceTypeLibrary : Zallevia.Plugin.Contract.Services.ServiceTypeLibrary {
        
        public SpecificServiceTypeLibrary(Zallevia.Plugin.Contract.Services.IDispatcherService uiDispatcher, Zallevia.Plugin.Contract.Services.IPipeElementResolver pipeElementResolver, Zallevia.Plugin.Contract.Services.IGlobalViewCache globalViewChache) {
            this.DispatcherService = uiDispatcher;
            this.PipeElementResolver = pipeElementResolver;
            Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache = globalViewChache;
            RegisterType(typeof(Zallevia.ComponentData.Contract.IAddressResolver), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IAddressResolver), typeof(global::Zallevia.ComponentData.Contract.IAddressResolverGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IAddressResolverGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IAddressResolverObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.ICatalogItemProvider), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.ICatalogItemProvider), typeof(global::Zallevia.ComponentData.Contract.ICatalogItemProviderGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.ICatalogItemProviderGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.ICatalogItemProviderObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.ICatalogService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.ICatalogService), typeof(global::Zallevia.ComponentData.Contract.ICatalogServiceGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.ICatalogServiceGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.ICatalogServiceObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IComponent), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IComponent), typeof(global::Zallevia.ComponentData.Contract.IComponentGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IComponentGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IComponentObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IComponent2), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IComponent2), typeof(global::Zallevia.ComponentData.Contract.IComponent2GeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IComponent2GeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IComponent2ObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IComponentDataService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IComponentDataService), typeof(global::Zallevia.ComponentData.Contract.IComponentDataServiceGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IComponentDataServiceGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IComponentDataServiceObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IComponentDataService2), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IComponentDataService2), typeof(global::Zallevia.ComponentData.Contract.IComponentDataService2GeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IComponentDataService2GeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IComponentDataService2ObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IComponentGraph), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IComponentGraph), typeof(global::Zallevia.ComponentData.Contract.IComponentGraphGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IComponentGraphGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IComponentGraphObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IComponentGraph2), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IComponentGraph2), typeof(global::Zallevia.ComponentData.Contract.IComponentGraph2GeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IComponentGraph2GeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IComponentGraph2ObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IComponentGraphBase), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IComponentGraphBase), typeof(global::Zallevia.ComponentData.Contract.IComponentGraphBaseGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IComponentGraphBaseGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IComponentGraphBaseObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IConnection), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IConnection), typeof(global::Zallevia.ComponentData.Contract.IConnectionGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IConnectionGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IConnectionObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IConnectionList), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IConnectionList), typeof(global::Zallevia.ComponentData.Contract.IConnectionListGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IConnectionListGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IConnectionListObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IConnectionList2), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IConnectionList2), typeof(global::Zallevia.ComponentData.Contract.IConnectionList2GeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IConnectionList2GeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IConnectionList2ObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IConnectionListBase), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IConnectionListBase), typeof(global::Zallevia.ComponentData.Contract.IConnectionListBaseGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IConnectionListBaseGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IConnectionListBaseObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IConnector), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IConnector), typeof(global::Zallevia.ComponentData.Contract.IConnectorGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IConnectorGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IConnectorObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IConnector2), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IConnector2), typeof(global::Zallevia.ComponentData.Contract.IConnector2GeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IConnector2GeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IConnector2ObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IConnectorList), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IConnectorList), typeof(global::Zallevia.ComponentData.Contract.IConnectorListGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IConnectorListGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IConnectorListObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IContextHandler), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IContextHandler), typeof(global::Zallevia.ComponentData.Contract.IContextHandlerGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IContextHandlerGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IContextHandlerObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IContextHandlerProvider), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IContextHandlerProvider), typeof(global::Zallevia.ComponentData.Contract.IContextHandlerProviderGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IContextHandlerProviderGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IContextHandlerProviderObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IDataImportService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IDataImportService), typeof(global::Zallevia.ComponentData.Contract.IDataImportServiceGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IDataImportServiceGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IDataImportServiceObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IDataImportService2), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IDataImportService2), typeof(global::Zallevia.ComponentData.Contract.IDataImportService2GeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IDataImportService2GeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IDataImportService2ObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IDataSerializer), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IDataSerializer), typeof(global::Zallevia.ComponentData.Contract.IDataSerializerGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IDataSerializerGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IDataSerializerObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IDataSerializerOptions), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IDataSerializerOptions), typeof(global::Zallevia.ComponentData.Contract.IDataSerializerOptionsGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IDataSerializerOptionsGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IDataSerializerOptionsObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IDataSerializerOptions2), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IDataSerializerOptions2), typeof(global::Zallevia.ComponentData.Contract.IDataSerializerOptions2GeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IDataSerializerOptions2GeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IDataSerializerOptions2ObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IEngineeringAttribute), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IEngineeringAttribute), typeof(global::Zallevia.ComponentData.Contract.IEngineeringAttributeGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IEngineeringAttributeGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IEngineeringAttributeObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IEngineeringComponent), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IEngineeringComponent), typeof(global::Zallevia.ComponentData.Contract.IEngineeringComponentGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IEngineeringComponentGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IEngineeringComponentObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList), typeof(global::Zallevia.ComponentData.Contract.IEngineeringComponentConnectionListGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IEngineeringComponentConnectionListGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IEngineeringComponentConnectionListObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2), typeof(global::Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2GeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2GeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2ObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IEngineeringComponentList), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IEngineeringComponentList), typeof(global::Zallevia.ComponentData.Contract.IEngineeringComponentListGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IEngineeringComponentListGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IEngineeringComponentListObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IEngineeringProduct), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IEngineeringProduct), typeof(global::Zallevia.ComponentData.Contract.IEngineeringProductGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IEngineeringProductGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IEngineeringProductObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IEngineeringProductList), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IEngineeringProductList), typeof(global::Zallevia.ComponentData.Contract.IEngineeringProductListGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IEngineeringProductListGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IEngineeringProductListObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IEngineeringProductPart), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IEngineeringProductPart), typeof(global::Zallevia.ComponentData.Contract.IEngineeringProductPartGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IEngineeringProductPartGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IEngineeringProductPartObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IEngineeringProductPartList), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IEngineeringProductPartList), typeof(global::Zallevia.ComponentData.Contract.IEngineeringProductPartListGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IEngineeringProductPartListGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IEngineeringProductPartListObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IIntelligentDeploymentOptionsService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IIntelligentDeploymentOptionsService), typeof(global::Zallevia.ComponentData.Contract.IIntelligentDeploymentOptionsServiceGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IIntelligentDeploymentOptionsServiceGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IIntelligentDeploymentOptionsServiceObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IItem<>), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IItem<>), typeof(global::Zallevia.ComponentData.Contract.IItemGeneratedRemoteObject<>), typeof(global::Zallevia.ComponentData.Contract.IItemGeneratedAdapter<>), typeof(global::Zallevia.ComponentData.Contract.IItemObjectCreator1)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IItemBase), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IItemBase), typeof(global::Zallevia.ComponentData.Contract.IItemBaseGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IItemBaseGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IItemBaseObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IItemList<,>), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IItemList<,>), typeof(global::Zallevia.ComponentData.Contract.IItemListGeneratedRemoteObject<,>), typeof(global::Zallevia.ComponentData.Contract.IItemListGeneratedAdapter<,>), typeof(global::Zallevia.ComponentData.Contract.IItemListObjectCreator2)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IItemListBase<,>), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IItemListBase<,>), typeof(global::Zallevia.ComponentData.Contract.IItemListBaseGeneratedRemoteObject<,>), typeof(global::Zallevia.ComponentData.Contract.IItemListBaseGeneratedAdapter<,>), typeof(global::Zallevia.ComponentData.Contract.IItemListBaseObjectCreator2)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.INetworkChangeEventArgs), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.INetworkChangeEventArgs), typeof(global::Zallevia.ComponentData.Contract.INetworkChangeEventArgsGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.INetworkChangeEventArgsGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.INetworkChangeEventArgsObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.INotifyEventArgs), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.INotifyEventArgs), typeof(global::Zallevia.ComponentData.Contract.INotifyEventArgsGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.INotifyEventArgsGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.INotifyEventArgsObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IParameter<>), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IParameter<>), typeof(global::Zallevia.ComponentData.Contract.IParameterGeneratedRemoteObject<>), typeof(global::Zallevia.ComponentData.Contract.IParameterGeneratedAdapter<>), typeof(global::Zallevia.ComponentData.Contract.IParameterObjectCreator1)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IParameterBase), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IParameterBase), typeof(global::Zallevia.ComponentData.Contract.IParameterBaseGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IParameterBaseGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IParameterBaseObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IParameterSet), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IParameterSet), typeof(global::Zallevia.ComponentData.Contract.IParameterSetGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IParameterSetGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IParameterSetObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.IRootChangedEventArgs), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.IRootChangedEventArgs), typeof(global::Zallevia.ComponentData.Contract.IRootChangedEventArgsGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.IRootChangedEventArgsGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.IRootChangedEventArgsObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.InstallationStatus.IInstallationStatusService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.InstallationStatus.IInstallationStatusService), typeof(global::Zallevia.ComponentData.Contract.InstallationStatus.IInstallationStatusServiceGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.InstallationStatus.IInstallationStatusServiceGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.InstallationStatus.IInstallationStatusServiceObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.Device.IDeviceDescription), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.Device.IDeviceDescription), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionList), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionList), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionListGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionListGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionListObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode2), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode2), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode2GeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode2GeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode2ObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeList), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeList), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeListGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeListGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeListObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.Device.IDeviceRepository), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.Device.IDeviceRepository), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.Device.IDeviceRepository2), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.Device.IDeviceRepository2), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepository2GeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepository2GeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepository2ObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.Device.IDeviceRepository3), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.Device.IDeviceRepository3), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepository3GeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepository3GeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepository3ObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHost), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHost), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHostGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHostGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHostObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.Device.IDeviceRepositoryRootService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.Device.IDeviceRepositoryRootService), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryRootServiceGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryRootServiceGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryRootServiceObjectCreator0)));
            RegisterType(typeof(Zallevia.ComponentData.Contract.Device.IDeviceRepositoryService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ComponentData.Contract.Device.IDeviceRepositoryService), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryServiceGeneratedRemoteObject), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryServiceGeneratedAdapter), typeof(global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryServiceObjectCreator0)));
        }
        
        public override object CreateListAdapter<U>(object listContract) {
            return System.AddIn.Pipeline.CollectionAdapters.ToIList(((System.AddIn.Contract.IListContract<object>)(listContract)), new System.Converter<object, U>(CreateAdapterObject<U>), new System.Converter<U, object>(CreateRemoteObject<U>));
        }
    }
    
    /// <summary>
    /// Creates a remote object of IAddressResolver. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
    /// </summary>
    public static class IAddressResolverObjectCreator0 {
        
        /// <summary>
        /// Creates a remote object of IAddressResolver. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            Zallevia.ComponentData.Contract.IAddressResolver t62078240__IAddressResolver;
            if ((t62078240__IAddressResolver = (originalObject as Zallevia.ComponentData.Contract.IAddressResolver)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.IAddressResolverGeneratedRemoteObject(t62078240__IAddressResolver, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            return null;
        }
        
        /// <summary>
        /// Creates an adapter of IAddressResolver. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IAddressResolverGeneratedRemoteObject t62078240__IAddressResolverGeneratedRemoteObject;
            if ((t62078240__IAddressResolverGeneratedRemoteObject = (originalObject as IAddressResolverGeneratedRemoteObject)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.IAddressResolverGeneratedAdapter(t62078240__IAddressResolverGeneratedRemoteObject, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            return null;
        }
    }
    
    /// <summary>
    /// Creates a remote object of ICatalogItemProvider. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
    /// </summary>
    public static class ICatalogItemProviderObjectCreator0 {
        
        /// <summary>
        /// Creates a remote object of ICatalogItemProvider. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            Zallevia.ComponentData.Contract.ICatalogItemProvider t62078240__ICatalogItemProvider;
            if ((t62078240__ICatalogItemProvider = (originalObject as Zallevia.ComponentData.Contract.ICatalogItemProvider)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.ICatalogItemProviderGeneratedRemoteObject(t62078240__ICatalogItemProvider, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            return null;
        }
        
        /// <summary>
        /// Creates an adapter of ICatalogItemProvider. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            ICatalogItemProviderGeneratedRemoteObject t62078240__ICatalogItemProviderGeneratedRemoteObject;
            if ((t62078240__ICatalogItemProviderGeneratedRemoteObject = (originalObject as ICatalogItemProviderGeneratedRemoteObject)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.ICatalogItemProviderGeneratedAdapter(t62078240__ICatalogItemProviderGeneratedRemoteObject, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            return null;
        }
    }
    
    /// <summary>
    /// Creates a remote object of ICatalogService. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
    /// </summary>
    public static class ICatalogServiceObjectCreator0 {
        
        /// <summary>
        /// Creates a remote object of ICatalogService. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            Zallevia.ComponentData.Contract.ICatalogService t62078240__ICatalogService;
            if ((t62078240__ICatalogService = (originalObject as Zallevia.ComponentData.Contract.ICatalogService)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.ICatalogServiceGeneratedRemoteObject(t62078240__ICatalogService, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            return null;
        }
        
        /// <summary>
        /// Creates an adapter of ICatalogService. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            ICatalogServiceGeneratedRemoteObject t62078240__ICatalogServiceGeneratedRemoteObject;
            if ((t62078240__ICatalogServiceGeneratedRemoteObject = (originalObject as ICatalogServiceGeneratedRemoteObject)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.ICatalogServiceGeneratedAdapter(t62078240__ICatalogServiceGeneratedRemoteObject, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            return null;
        }
    }
    
    /// <summary>
    /// Creates a remote object of IComponent. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
    /// </summary>
    public static class IComponentObjectCreator0 {
        
        /// <summary>
        /// Creates a remote object of IComponent. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            // Inheritance Type handling (possible subtypes) 
            if (originalObject == null) {
                return null;
            }
            Zallevia.ComponentData.Contract.IComponent2 t62078240__IComponent2;
            if ((t62078240__IComponent2 = (originalObject as Zallevia.ComponentData.Contract.IComponent2)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.IComponent2GeneratedRemoteObject(t62078240__IComponent2, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            else {
                Zallevia.ComponentData.Contract.IComponent t62078240__IComponent;
                if ((t62078240__IComponent = (originalObject as Zallevia.ComponentData.Contract.IComponent)) != null) {
                    var __result = new global::Zallevia.ComponentData.Contract.IComponentGeneratedRemoteObject(t62078240__IComponent, serviceTypeLibrary);
                    if (!__result.IsGeneratedPipeElementValid())
                    return null;
                    else return __result;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Creates an adapter of IComponent. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            // Inheritance Type handling (possible subtypes) 
            if (originalObject == null) {
                return null;
            }
            IComponent2GeneratedRemoteObject t62078240__IComponent2GeneratedRemoteObject;
            if ((t62078240__IComponent2GeneratedRemoteObject = (originalObject as IComponent2GeneratedRemoteObject)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.IComponent2GeneratedAdapter(t62078240__IComponent2GeneratedRemoteObject, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            else {
                IComponentGeneratedRemoteObject t62078240__IComponentGeneratedRemoteObject;
                if ((t62078240__IComponentGeneratedRemoteObject = (originalObject as IComponentGeneratedRemoteObject)) != null) {
                    var __result = new global::Zallevia.ComponentData.Contract.IComponentGeneratedAdapter(t62078240__IComponentGeneratedRemoteObject, serviceTypeLibrary);
                    if (!__result.IsGeneratedPipeElementValid())
                    return null;
                    else return __result;
                }
            }
            return null;
        }
    }
    
    /// <summary>
    /// Creates a remote object of IComponent2. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
    /// </summary>
    public static class IComponent2ObjectCreator0 {
        
        /// <summary>
        /// Creates a remote object of IComponent2. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            Zallevia.ComponentData.Contract.IComponent2 t62078240__IComponent2;
            if ((t62078240__IComponent2 = (originalObject as Zallevia.ComponentData.Contract.IComponent2)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.IComponent2GeneratedRemoteObject(t62078240__IComponent2, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            return null;
        }
        
        /// <summary>
        /// Creates an adapter of IComponent2. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IComponent2GeneratedRemoteObject t62078240__IComponent2GeneratedRemoteObject;
            if ((t62078240__IComponent2GeneratedRemoteObject = (originalObject as IComponent2GeneratedRemoteObject)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.IComponent2GeneratedAdapter(t62078240__IComponent2GeneratedRemoteObject, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            return null;
        }
    }
    
    /// <summary>
    /// Creates a remote object of IComponentDataService. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
    /// </summary>
    public static class IComponentDataServiceObjectCreator0 {
        
        /// <summary>
        /// Creates a remote object of IComponentDataService. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            // Inheritance Type handling (possible subtypes) 
            if (originalObject == null) {
                return null;
            }
            Zallevia.ComponentData.Contract.IComponentDataService2 t62078240__IComponentDataService2;
            if ((t62078240__IComponentDataService2 = (originalObject as Zallevia.ComponentData.Contract.IComponentDataService2)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.IComponentDataService2GeneratedRemoteObject(t62078240__IComponentDataService2, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            else {
                Zallevia.ComponentData.Contract.IComponentDataService t62078240__IComponentDataService;
                if ((t62078240__IComponentDataService = (originalObject as Zallevia.ComponentData.Contract.IComponentDataService)) != null) {
                    var __result = new global::Zallevia.ComponentData.Contract.IComponentDataServiceGeneratedRemoteObject(t62078240__IComponentDataService, serviceTypeLibrary);
                    if (!__result.IsGeneratedPipeElementValid())
                    return null;
                    else return __result;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Creates an adapter of IComponentDataService. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            // Inheritance Type handling (possible subtypes) 
            if (originalObject == null) {
                return null;
            }
            IComponentDataService2GeneratedRemoteObject t62078240__IComponentDataService2GeneratedRemoteObject;
            if ((t62078240__IComponentDataService2GeneratedRemoteObject = (originalObject as IComponentDataService2GeneratedRemoteObject)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.IComponentDataService2GeneratedAdapter(t62078240__IComponentDataService2GeneratedRemoteObject, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            else {
                IComponentDataServiceGeneratedRemoteObject t62078240__IComponentDataServiceGeneratedRemoteObject;
                if ((t62078240__IComponentDataServiceGeneratedRemoteObject = (originalObject as IComponentDataServiceGeneratedRemoteObject)) != null) {
                    var __result = new global::Zallevia.ComponentData.Contract.IComponentDataServiceGeneratedAdapter(t62078240__IComponentDataServiceGeneratedRemoteObject, serviceTypeLibrary);
                    if (!__result.IsGeneratedPipeElementValid())
                    return null;
                    else return __result;
                }
            }
            return null;
        }
    }
    
    /// <summary>
    /// Creates a remote object of IComponentDataService2. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
    /// </summary>
    public static class IComponentDataService2ObjectCreator0 {
        
        /// <summary>
        /// Creates a remote object of IComponentDataService2. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            Zallevia.ComponentData.Contract.IComponentDataService2 t62078240__IComponentDataService2;
            if ((t62078240__IComponentDataService2 = (originalObject as Zallevia.ComponentData.Contract.IComponentDataService2)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.IComponentDataService2GeneratedRemoteObject(t62078240__IComponentDataService2, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            return null;
        }
        
        /// <summary>
        /// Creates an adapter of IComponentDataService2. This method is used for pipeline generating type within ServiceTypeLibrary.IObjectCreator interface.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IComponentDataService2GeneratedRemoteObject t62078240__IComponentDataService2GeneratedRemoteObject;
            if ((t62078240__IComponentDataService2GeneratedRemoteObject = (originalObject as IComponentDataService2GeneratedRemoteObject)) != null) {
                var __result = new global::Zallevia.ComponentData.Contract.IComponentDataService2GeneratedAdapter(t62078240__IComponentDataService2GeneratedRemoteObject, serviceTypeLibrary);
                if (!__result.IsGeneratedPipeElementValid())
                return null;
                else return __result;
            }
            return null;
        }
    }
}
#pragma warning restore 1591
