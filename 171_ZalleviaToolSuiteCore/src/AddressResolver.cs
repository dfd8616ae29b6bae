/*
 * Resolves IP addresses, 16-bit logic addresses and logic address paths for components and
 * connectors. Each public Resolve method finds the project's own instance through the component
 * manager by Id, then calls a private Try helper and wraps the outcome in a Result that carries a
 * message on failure. An IP address comes from a component's IPv4 connection string. A logic
 * address comes from a connector's TechAddress parameter with a connection-type bit OR'd in. A
 * component without driver connectors is instead asked remotely through an IEngtAddressResolver,
 * which is fetched lazily. Paths are built by walking the network connectors from the root
 * connector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.Common.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.Model;
using Zallevia.Engt.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.SDK.Threading;
using Connector = Zallevia.ComponentData.Connector;

using File = System.IO.File;

namespace Zallevia.ToolSuite.Core
{
    public class AddressResolver : IAddressResolver
    {
        private readonly IComponentManager _componentManager;
        private readonly IToolServiceLocator _toolServiceLocator;
        private IEngtAddressResolver<IPEndPoint> _ipEngtAddressResolver;
        private IEngtAddressResolver<IPEndPoint> IpEngtAddressResolver
        {
            // The first access blocks on the async service lookup and caches the resolver. A null
            // result is not cached, so the lookup is repeated on the next access.
            get { return _ipEngtAddressResolver ?? (_ipEngtAddressResolver = _toolServiceLocator.GetServiceAsync<IEngtAddressResolver<IPEndPoint>>().ResultEx()); }
        }

        public AddressResolver(IComponentManager componentManager, IToolManager toolManager)
        {
            _componentManager = componentManager;
            _toolServiceLocator = new ToolServiceLocator(toolManager);
        }

        /// <summary>
        /// Only components registered in the component manager resolve. Any other component fails
        /// with a message naming it.
        /// </summary>
        public Result<IPAddress> ResolveIpAddress(ComponentData.Contract.IComponent component)
        {
            var suiteComponent = _componentManager.GetComponent(component.Id);

            if (suiteComponent == null)
            {
                return new Result<IPAddress> {Message = String.Format("Component '{0}' not part of the project!", component.Name)};
            }

            IPAddress result;
            if(TryGetIpAddress(suiteComponent, out result))
            {
                return new Result<IPAddress> { Successful = true, Data = result };
            }

            return new Result<IPAddress> { Message = "Unable to obtain IP address of component '" + suiteComponent.Name + "'" };
        }

        public Result<String> ResolveLogicAddress(IComponent component)
        {
            var suiteComponent = _componentManager.GetComponent(component.Id);

            if (suiteComponent == null)
            {
                return new Result<string> { Message = String.Format("Component '{0}' not part of the project!", component.Name) };
            }

            ushort result;
            if (TryGetLogicAddress(suiteComponent, out result))
            {
                // The logic address is returned in decimal; e.g. tech address 5 on an AP connector
                // becomes 0x8005, returned as "32773".
                return new Result<string> { Successful = true, Data = result.ToString()};
            }

            return new Result<string> { Message = String.Format("Unable to obtain locic address of component '{0}'", component.Name) };
        }

        public Result<String> ResolveLogicAddressPath(IComponent component)
        {
            var suiteComponent = _componentManager.GetComponent(component.Id);

            if (suiteComponent == null)
            {
                return new Result<string> { Message = String.Format("Component '{0}' not part of the project!", component.Name) };
            }

            LogicAddressPath result;
            if (TryGetLogicAddressPath(suiteComponent, out result))
            {
                return new Result<String> { Successful = true, Data = result.ToString()};
            }

            return new Result<String> { Message = String.Format("Unable to obtain locic address of component '{0}'", component.Name) };
        }

        /// <summary>
        /// Returns only the connector's own entry, the last value of its path, as four hex digits;
        /// e.g. a last value of 0x4003 gives "0x4003".
        /// </summary>
        public Result<String> ResolveLogicAddress(IConnector connector)
        {
            var suiteConnector = connector.Component;

            if (suiteConnector == null)
            {
                return new Result<string> { Message = String.Format("Connector '{0}' not attached to a component!", connector.Name)};
            }

            var suiteComponent = _componentManager.GetComponent(connector.Component.Id);

            if (suiteComponent == null)
            {
                return new Result<string> { Message = String.Format("Component '{0}' not part of the project!", suiteConnector.Name) };
            }

            // The connector is re-fetched from the project component so that the path is built
            // from the project's instance rather than from the caller's object.
            var connectorToAsk = suiteComponent.GetConnector(connector.Id);

            if (connectorToAsk == null)
            {
                return new Result<string> { Message = String.Format("Connector '{0}' not part of the component '{1}'!", connector.Name, suiteComponent.Name) };
            }

            LogicAddressPath result;

            if (TryGetLogicAddressPath(connectorToAsk, out result))
            {
                return new Result<String> { Successful = true, Data = String.Format("0x{0:X4}", result.Value.Last()) };
            }

            return new Result<String> { Message = String.Format("Unable to obtain locic address of connector '{0}'", connectorToAsk.Name) };
        }

        /// <summary>
        /// Follows the same lookup chain as the connector overload above, but returns the whole
        /// path in LogicAddressPath's string form.
        /// </summary>
        public Result<String> ResolveLogicAddressPath(IConnector connector)
        {
            var suiteConnector = connector.Component;

            if (suiteConnector == null)
            {
                return new Result<string> { Message = String.Format("Connector '{0}' not attached to a component!", connector.Name) };
            }

            var suiteComponent = _componentManager.GetComponent(suiteConnector.Id);

            if (suiteComponent == null)
            {
                return new Result<string> { Message = String.Format("Component '{0}' not part of the project!", suiteConnector.Name)};
            }
            var connectorToAsk = suiteComponent.GetConnector(connector.Id);

            if(connectorToAsk == null)
            {
                return new Result<string> { Message = String.Format("Connector '{0}' not part of the component '{1}'!", connector.Name, suiteComponent.Name) };
            }
            
            LogicAddressPath result;

            if (TryGetLogicAddressPath(connectorToAsk, out result))
            {
                return new Result<string> { Successful = true, Data = result.ToString() };
            }

            return new Result<String> { Message = String.Format("Unable to obtain locic address of connector '{0}'", connectorToAsk.Name) };
        }

        private bool TryGetIpAddress(SuiteComponent component, out IPAddress ipAddress)
        {
            var connectionString = component.ConnectionString;
            // Only IPv4 connection strings yield an address. Any other kind fails with a null
            // address.
            if (connectionString.IsIPv4())
            {
                return IPAddress.TryParse(connectionString.Value, out ipAddress);
            }
            
            ipAddress = null;
            return false;
        }

        private bool TryGetTechAddress(Connector connector, out int techAddress)
        {
            techAddress = 0;
            // A null connector, or one without a TechAddress parameter, fails with 0.
            if (connector != null && connector.ParameterSet.ContainsParameter(ParameterName.TechAddress))
            {
                techAddress = connector.ParameterSet.GetValue<int>(ParameterName.TechAddress);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The connection type selects a marker bit: AP sets 0x8000 and EtherCAT sets 0x4000; other
        /// types keep the tech address unchanged. Example: tech address 0x12 on EtherCAT gives
        /// 0x4012. The cast to ushort keeps only the low 16 bits.
        /// </summary>
        private bool TryGetLogicAddress(Connector connector, out ushort logicAddress)
        {
            int address;
            if (TryGetTechAddress(connector, out address))
            {
                var bit = 0;
                if (connector.ConnectionType == ConnectionTypes.ApConnectionTypeId)
                {
                    bit = 0x8000; // ap bit
                }
                else if (connector.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId)
                {
                    bit = 0x4000; // ether cat bit
                }
                logicAddress = (ushort)(address | bit);
                return true;
            }

            logicAddress = 0;
            return false;
        }
        
        /// <summary>
        /// Exactly one driver connector resolves from its parameters. With none, the component's IP
        /// is used for a remote query. With several, the result is ambiguous and the method returns
        /// false.
        /// </summary>
        private bool TryGetLogicAddress(SuiteComponent component, out ushort logicAddress, Guid? connectionType = null)
        {
            var connectors = component.GetConnectors(ConnectorRole.HasDriver, connectionType).ToArray();
            if (connectors.Length == 1)
            {
                return TryGetLogicAddress(connectors[0], out logicAddress);
            }
            else if (connectors.Length == 0)
            {
                IPAddress ipAddress;
                if (TryGetIpAddress(component, out ipAddress) && IpEngtAddressResolver != null)
                {
                    // The remote query always targets the component's IP on the fixed port 7508.
                    var endPoint = new IPEndPoint(ipAddress, 7508);
                    try
                    {
                        var logicAdressPath = IpEngtAddressResolver.GetLogicAddressPath(endPoint);
                        // The first entry of the remotely reported path is taken as the
                        // component's logic address.
                        logicAddress = logicAdressPath.Value[0];
                        return true;
                    }
                    catch { }
                }
            }
            logicAddress = 0;
            return false;
        }
        
        /// <summary>
        /// A ToDevice connector is first resolved remotely through its owning component's IP. If
        /// that fails, or the connector is not ToDevice, the address comes from its own parameters.
        /// </summary>
        private bool _TryGetLogicAddress(Connector connector, out ushort logicAddress)
        {
            if ((connector.Attributes.HasFlag(ConnectorAttributes.ToDevice)) )
            {
                IPAddress ipAddress;
                if (TryGetIpAddress((SuiteComponent)connector.Component, out ipAddress) && IpEngtAddressResolver != null)
                {
                    var endPoint = new IPEndPoint(ipAddress, 7508);
                    try
                    {
                        var logicAdressPath = IpEngtAddressResolver.GetLogicAddressPath(endPoint);
                        logicAddress = logicAdressPath.Value[0];
                        return true;
                    }
                    catch { }
                }
            }
            return TryGetLogicAddress(connector, out logicAddress);
        }

        private bool TryGetLogicAddressPath(Connector connector, out LogicAddressPath logicAddressPath)
        {

            //get the first suite connector through network chart
            var rootSuiteConnector = ((Zallevia.ComponentData.Contract.IComponentGraph2)_componentManager.ComponentGraph).GetNetworkRootConnector(connector.EndpointRef) as Connector;

            // The root connector is mapped back to the project's instance before the network is
            // walked from it.
            var firstConnector = _componentManager
                .GetComponent(rootSuiteConnector.Component.Id)
                .GetConnector(rootSuiteConnector.Id);

            var networkConnectors = new List<Connector>();
            var found = false;

            // Collects ToDevice connectors in network order. If some were collected before the
            // target is reached, the walk stops at the target without adding it. If none were
            // collected yet, the walk continues to the first ToDevice connector at or after the
            // target, which may be the target itself. Example: A(ToDevice), B, T gives [A]; T,
            // C(ToDevice), D(ToDevice) gives [C].
            foreach (var networkConnector in _componentManager.ComponentGraph.GetNetworkConnectors(firstConnector,false))
            {
                if (Equals(connector.Id, networkConnector.Id))
                {
                    if (networkConnectors.Any())
                        break;
                    
                    found = true;
                }

                if (networkConnector.Attributes.HasFlag(ConnectorAttributes.ToDevice))
                {
                    networkConnectors.Add(networkConnector);
                    if (found)
                        break;
                }
            }

            // A network without any ToDevice connector yields no path.
            if (!networkConnectors.Any())
            {
                logicAddressPath = null;
                return false;
            }

            var values = new List<ushort>();

            foreach (var networkConnector in networkConnectors)
            {
                ushort value;
                // Every hop must resolve; a single failure discards the whole path.
                if (!_TryGetLogicAddress(networkConnector, out value))
                {
                    logicAddressPath = null;
                    return false;
                }
                values.Add(value);
            }

            ushort valueOfConnector;
            // A target that is not ToDevice is appended as the last element from its own
            // parameters. Example: A resolved to 0x8001 and target T with tech address 3 on
            // EtherCAT gives [0x8001, 0x4003]. If T has no TechAddress, the path still succeeds
            // without it.
            if (!connector.Attributes.HasFlag(ConnectorAttributes.ToDevice) && TryGetLogicAddress(connector, out valueOfConnector))
            {
                values.Add(valueOfConnector);
            }

            logicAddressPath = new LogicAddressPath(values);
            return true;
        }
        
        /// <summary>
        /// Uses the same one, none or many rule as the component logic address. With no driver
        /// connector, a one-element path is built from the remote query.
        /// </summary>
        private bool TryGetLogicAddressPath(SuiteComponent component, out LogicAddressPath logicAddressPath)
        {
            var connectors = component.GetConnectors(ConnectorRole.HasDriver).ToArray();
            if (connectors.Length == 1)
            {
                return TryGetLogicAddressPath(connectors[0], out logicAddressPath);
            }
            else if (connectors.Length == 0)
            {
                ushort logicAddress;
                if (TryGetLogicAddress(component, out logicAddress))
                {
                    logicAddressPath = new LogicAddressPath(new[] { logicAddress });
                    return true;
                }
            }
            logicAddressPath = null;
            return false;
        }
    }
}
