using System.Linq;
using System.IO.Ports;
using System.Windows;
using System.Windows.Annotations;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Resources;
using Zallevia.Plugin.Annotations;
using Zallevia.Common;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.SuiteUI.Contract;
using System.AddIn.Pipeline;
using System.Runtime.CompilerServices;
using Zallevia.Plugin.Contract.Services;
using CompilerServices = System.Runtime.CompilerServices;
using PluginContractServices = Zallevia.Plugin.Contract.Services;
namespace Zallevia.ComponentData.Contract
{
    public static class IItemListBaseObjectCreator2
    {
        public static object CreateGeneratedRemoteObject<TContract, TData>(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) where TContract : Zallevia.ComponentData.Contract.IItemBase
        {
            if (originalObject == null)
            {
                return null;
            }
            var connectionList_2 = originalObject as Zallevia.ComponentData.Contract.IConnectionList2;
            if (connectionList_2 != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IConnectionList2GeneratedRemoteObject(connectionList_2,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringComponentConnectionList_2 = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2;
            if (engineeringComponentConnectionList_2 != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2GeneratedRemoteObject(engineeringComponentConnectionList_2,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var connectionList_2_ = originalObject as Zallevia.ComponentData.Contract.IConnectionList2;
            if (connectionList_2_ != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IConnectionList2GeneratedRemoteObject(connectionList_2_,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var connectionList = originalObject as Zallevia.ComponentData.Contract.IConnectionList;
            if (connectionList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IConnectionListGeneratedRemoteObject(connectionList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringComponentConnectionList = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList;
            if (engineeringComponentConnectionList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringComponentConnectionListGeneratedRemoteObject(engineeringComponentConnectionList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringComponentConnectionList_2_ = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2;
            if (engineeringComponentConnectionList_2_ != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2GeneratedRemoteObject(engineeringComponentConnectionList_2_,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var connectorList = originalObject as Zallevia.ComponentData.Contract.IConnectorList;
            if (connectorList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IConnectorListGeneratedRemoteObject(connectorList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringComponentList = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponentList;
            if (engineeringComponentList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringComponentListGeneratedRemoteObject(engineeringComponentList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringProductList = originalObject as Zallevia.ComponentData.Contract.IEngineeringProductList;
            if (engineeringProductList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringProductListGeneratedRemoteObject(engineeringProductList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringProductPartList = originalObject as Zallevia.ComponentData.Contract.IEngineeringProductPartList;
            if (engineeringProductPartList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringProductPartListGeneratedRemoteObject(engineeringProductPartList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var connectionListBase = originalObject as Zallevia.ComponentData.Contract.IConnectionListBase;
            if (connectionListBase != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IConnectionListBaseGeneratedRemoteObject(connectionListBase,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringComponentConnectionList_ = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList;
            if (engineeringComponentConnectionList_ != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringComponentConnectionListGeneratedRemoteObject(engineeringComponentConnectionList_,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringComponentConnectionList_2__ = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2;
            if (engineeringComponentConnectionList_2__ != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2GeneratedRemoteObject(engineeringComponentConnectionList_2__,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var itemList = originalObject as Zallevia.ComponentData.Contract.IItemList<TContract, TData>;
            if (itemList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IItemListGeneratedRemoteObject<TContract, TData>(itemList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var deviceDescriptionList = originalObject as Zallevia.ComponentData.Contract.Device.IDeviceDescriptionList;
            if (deviceDescriptionList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.Device.IDeviceDescriptionListGeneratedRemoteObject(deviceDescriptionList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var deviceDescriptionNodeList = originalObject as Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeList;
            if (deviceDescriptionNodeList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeListGeneratedRemoteObject(deviceDescriptionNodeList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var itemListBase = originalObject as Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>;
            if (itemListBase != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IItemListBaseGeneratedRemoteObject<TContract, TData>(itemListBase,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
        public static object CreateGeneratedAdapter<TContract, TData>(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) where TContract : Zallevia.ComponentData.Contract.IItemBase
        {
            if (originalObject == null)
            {
                return null;
            }
            var connectionList_2 = originalObject as Zallevia.ComponentData.Contract.IConnectionList2GeneratedRemoteObject;
            if (connectionList_2 != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IConnectionList2GeneratedAdapter(connectionList_2,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringComponentConnectionList_2 = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2GeneratedRemoteObject;
            if (engineeringComponentConnectionList_2 != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2GeneratedAdapter(engineeringComponentConnectionList_2,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var connectionList_2_ = originalObject as Zallevia.ComponentData.Contract.IConnectionList2GeneratedRemoteObject;
            if (connectionList_2_ != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IConnectionList2GeneratedAdapter(connectionList_2_,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var connectionList = originalObject as Zallevia.ComponentData.Contract.IConnectionListGeneratedRemoteObject;
            if (connectionList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IConnectionListGeneratedAdapter(connectionList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringComponentConnectionList = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponentConnectionListGeneratedRemoteObject;
            if (engineeringComponentConnectionList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringComponentConnectionListGeneratedAdapter(engineeringComponentConnectionList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringComponentConnectionList_2_ = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2GeneratedRemoteObject;
            if (engineeringComponentConnectionList_2_ != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2GeneratedAdapter(engineeringComponentConnectionList_2_,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var connectorList = originalObject as Zallevia.ComponentData.Contract.IConnectorListGeneratedRemoteObject;
            if (connectorList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IConnectorListGeneratedAdapter(connectorList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringComponentList = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponentListGeneratedRemoteObject;
            if (engineeringComponentList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringComponentListGeneratedAdapter(engineeringComponentList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringProductList = originalObject as Zallevia.ComponentData.Contract.IEngineeringProductListGeneratedRemoteObject;
            if (engineeringProductList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringProductListGeneratedAdapter(engineeringProductList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringProductPartList = originalObject as Zallevia.ComponentData.Contract.IEngineeringProductPartListGeneratedRemoteObject;
            if (engineeringProductPartList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringProductPartListGeneratedAdapter(engineeringProductPartList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var connectionListBase = originalObject as Zallevia.ComponentData.Contract.IConnectionListBaseGeneratedRemoteObject;
            if (connectionListBase != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IConnectionListBaseGeneratedAdapter(connectionListBase,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringComponentConnectionList_ = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponentConnectionListGeneratedRemoteObject;
            if (engineeringComponentConnectionList_ != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringComponentConnectionListGeneratedAdapter(engineeringComponentConnectionList_,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var engineeringComponentConnectionList_2__ = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2GeneratedRemoteObject;
            if (engineeringComponentConnectionList_2__ != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList2GeneratedAdapter(engineeringComponentConnectionList_2__,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var itemList = originalObject as Zallevia.ComponentData.Contract.IItemListGeneratedRemoteObject<TContract, TData>;
            if (itemList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IItemListGeneratedAdapter<TContract, TData>(itemList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var deviceDescriptionList = originalObject as Zallevia.ComponentData.Contract.Device.IDeviceDescriptionListGeneratedRemoteObject;
            if (deviceDescriptionList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.Device.IDeviceDescriptionListGeneratedAdapter(deviceDescriptionList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var deviceDescriptionNodeList = originalObject as Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeListGeneratedRemoteObject;
            if (deviceDescriptionNodeList != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeListGeneratedAdapter(deviceDescriptionNodeList,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var itemListBase = originalObject as Zallevia.ComponentData.Contract.IItemListBaseGeneratedRemoteObject<TContract, TData>;
            if (itemListBase != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IItemListBaseGeneratedAdapter<TContract, TData>(itemListBase,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
    }
}
namespace Zallevia.ComponentData.Contract
{
    public static class INetworkChangeEventArgsObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var networkChangeEventArgs = originalObject as Zallevia.ComponentData.Contract.INetworkChangeEventArgs;
            if (networkChangeEventArgs != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.INetworkChangeEventArgsGeneratedRemoteObject(networkChangeEventArgs,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var networkChangeEventArgs = originalObject as Zallevia.ComponentData.Contract.INetworkChangeEventArgsGeneratedRemoteObject;
            if (networkChangeEventArgs != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.INetworkChangeEventArgsGeneratedAdapter(networkChangeEventArgs,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
    }
}
namespace Zallevia.ComponentData.Contract
{
    public static class INotifyEventArgsObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var notifyEventArgs = originalObject as Zallevia.ComponentData.Contract.INotifyEventArgs;
            if (notifyEventArgs != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.INotifyEventArgsGeneratedRemoteObject(notifyEventArgs,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var notifyEventArgs = originalObject as Zallevia.ComponentData.Contract.INotifyEventArgsGeneratedRemoteObject;
            if (notifyEventArgs != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.INotifyEventArgsGeneratedAdapter(notifyEventArgs,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
    }
}
namespace Zallevia.ComponentData.Contract
{
    public static class IParameterObjectCreator1
    {
        public static object CreateGeneratedRemoteObject<T>(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var engineeringAttribute = originalObject as Zallevia.ComponentData.Contract.IEngineeringAttribute;
            if (engineeringAttribute != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringAttributeGeneratedRemoteObject(engineeringAttribute,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var parameter = originalObject as Zallevia.ComponentData.Contract.IParameter<T>;
            if (parameter != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IParameterGeneratedRemoteObject<T>(parameter,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
        public static object CreateGeneratedAdapter<T>(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var engineeringAttribute = originalObject as Zallevia.ComponentData.Contract.IEngineeringAttributeGeneratedRemoteObject;
            if (engineeringAttribute != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringAttributeGeneratedAdapter(engineeringAttribute,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var parameter = originalObject as Zallevia.ComponentData.Contract.IParameterGeneratedRemoteObject<T>;
            if (parameter != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IParameterGeneratedAdapter<T>(parameter,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
    }
}
namespace Zallevia.ComponentData.Contract
{
    public static class IParameterBaseObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var engineeringAttribute = originalObject as Zallevia.ComponentData.Contract.IEngineeringAttribute;
            if (engineeringAttribute != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringAttributeGeneratedRemoteObject(engineeringAttribute,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            var parameter_ = originalObject?.GetType().GetInterfaces().FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Zallevia.ComponentData.Contract.IParameter<>));
            if (parameter_ != null)
            {
                var parameterAdapter = serviceTypeLibrary.CreateRemoteObject(originalObject, parameter_) as Zallevia.Plugin.Contract.Services.IGeneratedTypesBase;
                if (parameterAdapter != null)
                {
                    if (parameterAdapter.IsGeneratedPipeElementValid() == true)
                    {
                        return parameterAdapter;
                    }
                    return null;
                }
            }
            var parameterBase = originalObject as Zallevia.ComponentData.Contract.IParameterBase;
            if (parameterBase != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IParameterBaseGeneratedRemoteObject(parameterBase,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var engineeringAttribute = originalObject as Zallevia.ComponentData.Contract.IEngineeringAttributeGeneratedRemoteObject;
            if (engineeringAttribute != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IEngineeringAttributeGeneratedAdapter(engineeringAttribute,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            if(originalObject.GetType().IsGenericType && originalObject.GetType().GetGenericTypeDefinition() == typeof(Zallevia.ComponentData.Contract.IParameterGeneratedRemoteObject<>))
            {
                var adapter = serviceTypeLibrary.CreateAdapterFromRemoteObject(originalObject) as Zallevia.Plugin.Contract.Services.IGeneratedTypesBase;
                if (adapter != null)
                {
                    if (adapter.IsGeneratedPipeElementValid() == true)
                    {
                        return adapter;
                    }
                    return null;
                }
            }
            var parameterBase = originalObject as Zallevia.ComponentData.Contract.IParameterBaseGeneratedRemoteObject;
            if (parameterBase != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IParameterBaseGeneratedAdapter(parameterBase,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
    }
}
namespace Zallevia.ComponentData.Contract
{
    public static class IParameterSetObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var parameterSet = originalObject as Zallevia.ComponentData.Contract.IParameterSet;
            if (parameterSet != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IParameterSetGeneratedRemoteObject(parameterSet,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var parameterSet = originalObject as Zallevia.ComponentData.Contract.IParameterSetGeneratedRemoteObject;
            if (parameterSet != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IParameterSetGeneratedAdapter(parameterSet,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
    }
}
namespace Zallevia.ComponentData.Contract
{
    public static class IRootChangedEventArgsObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var rootChangedEventArgs = originalObject as Zallevia.ComponentData.Contract.IRootChangedEventArgs;
            if (rootChangedEventArgs != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IRootChangedEventArgsGeneratedRemoteObject(rootChangedEventArgs,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var rootChangedEventArgs = originalObject as Zallevia.ComponentData.Contract.IRootChangedEventArgsGeneratedRemoteObject;
            if (rootChangedEventArgs != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.IRootChangedEventArgsGeneratedAdapter(rootChangedEventArgs,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
    }
}
namespace Zallevia.ComponentData.Contract
{
    public static class ItemListEventArgsObjectCreator1
    {
        public static object CreateGeneratedRemoteObject<T>(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var itemListEventArgs = originalObject as Zallevia.ComponentData.Contract.ItemListEventArgs<T>;
            if (itemListEventArgs != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.ItemListEventArgsGeneratedRemoteObject<T>(itemListEventArgs,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
        public static object CreateGeneratedAdapter<T>(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var itemListEventArgs = originalObject as Zallevia.ComponentData.Contract.ItemListEventArgsGeneratedRemoteObject<T>;
            if (itemListEventArgs != null)
            {
                var adapter = new Zallevia.ComponentData.Contract.ItemListEventArgsGeneratedAdapter<T>(itemListEventArgs,serviceTypeLibrary);
                if(adapter.IsGeneratedPipeElementValid() == false)
                return null;
                return adapter;
            }
            return null;
        }
    }
}
