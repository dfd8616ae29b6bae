/*
 * Extension methods that classify engineering components and connectors and read or write
 * parameters on both the live interfaces (IComponent, IEngineeringComponent, IConnector,
 * IParameterSet) and the data classes (ComponentData, EngineeringComponentData, ConnectorData,
 * ParameterSetData). Most public predicates collect a fact from one model, such as a module class
 * byte or which connector roles exist, and pass it to a shared private helper, so both models
 * follow the same rule. AP addresses are stored as text in the TechAddress parameter of connectors
 * picked by GetApAddressRelevantConnectors. TryGetApAddress and SetApAddress both read and write
 * through that selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Extensions
{
    public static class ComponentDataExtensions
    {
        /// <summary>
        /// Returns the first engineering component that IsApMasterComponent accepts. Returns null
        /// if the component, its EngineeringComponents or Items is null, or if nothing matches.
        /// </summary>
        public static IEngineeringComponent GetApMasterEngineeringComponent(this IComponent component)
        {
            return component?.EngineeringComponents?.Items?.FirstOrDefault(x => IsApMasterComponent(x));
        }

        public static bool IsApMasterComponent(this IEngineeringComponent component)
        {
            // A component without a parameter set can never be an AP master, so this returns false
            // before the shared check runs.
            var parameterSet = component?.ParameterSet;
            if (parameterSet == null)
            {
                return false;
            }

            // The lambda reads ModuleClass as a byte and returns null when the parameter is
            // absent. The private overload then treats null as "not a master".
            return IsApMasterComponent(
                () =>
                {
                    if (TryGetValue(parameterSet, EngineeringProductParameterNames.ModuleClass, out byte value))
                    {
                        return value;
                    }

                    return null;
                });
        }

        public static bool IsApMasterComponent(this EngineeringProductData engProductData)
        {
            // Same flow as the IEngineeringComponent overload, but it reads the parameter set of
            // the product data.
            var parameterSet = engProductData?.ParameterSet;
            if (parameterSet == null)
            {
                return false;
            }

            return IsApMasterComponent(
                () =>
                {
                    if (TryGetValue(parameterSet, EngineeringProductParameterNames.ModuleClass, out byte value))
                    {
                        return value;
                    }

                    return null;
                });
        }

        /// <summary>
        /// Shared decision for both public overloads. Only a module class that is present and
        /// accepted by ApDeviceHelper.IsMasterModule gives true.
        /// </summary>
        private static bool IsApMasterComponent(Func<byte?> getModuleClass)
        {
            var moduleClass = getModuleClass();
            if (moduleClass == null)
            {
                return false;
            }

            return ApDeviceHelper.IsMasterModule(moduleClass.Value);
        }

        /// <summary>
        /// A component counts here only when its EtherCat-type connectors include at least one ECIn
        /// and at least one ECOut. For example, ECIn alone gives false, and ECIn plus ECOut gives
        /// true.
        /// </summary>
        public static bool IsEcSlave(this IEngineeringComponent engComponent)
        {
            // When ExportData returns null, there are no connectors to inspect, so the result is
            // false.
            var connectors = engComponent.Connectors.ExportData();
            if (connectors == null)
            {
                return false;
            }

            // Connectors of any other connection type are ignored, even if their role is ECIn or
            // ECOut.
            var ecConnectors = connectors.Where(x => x.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId).ToList();

            return IsEcSlave(
                ecConnectors.Any(x => x.Role == ConnectorRole.ECIn),
                ecConnectors.Any(x => x.Role == ConnectorRole.ECOut));
        }

        /// <summary>
        /// Returns the first engineering component that passes the IsEcSlave rule, or null if none
        /// does or the component is null.
        /// </summary>
        public static IEngineeringComponent GetEcBusInterfaceComponent(this IComponent component)
        {
            return component?.EngineeringComponents.Items.FirstOrDefault(x => IsEcSlave(x));
        }

        /// <summary>
        /// Applies the same ECIn-and-ECOut rule as the IEngineeringComponent overload, using the
        /// Connectors list of the product data.
        /// </summary>
        public static bool IsEcSlave(this EngineeringProductData engProductData)
        {
            var ecConnectors = engProductData
                .Connectors.Where(x => x.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId)
                .ToList();

            return IsEcSlave(
                ecConnectors.Any(x => x.Role == ConnectorRole.ECIn),
                ecConnectors.Any(x => x.Role == ConnectorRole.ECOut));
        }

        private static bool IsEcSlave(bool hasEcInConnector, bool hasEcOutConnector)
        {
            return hasEcInConnector && hasEcOutConnector;
        }

        /// <summary>
        /// Returns true as soon as one engineering component has at least one EtherCat connector
        /// and every one of them has role ECOut. Example: a single ECOut connector gives true; ECIn
        /// plus ECOut gives false because All fails. A component with null Connectors is skipped.
        /// </summary>
        public static bool IsEcMasterComponent(this Zallevia.ComponentData.Contract.ComponentData component)
        {
            foreach (EngineeringComponentData componentData in component.EngineeringComponents)
            {
                var ecConnectors = componentData.Connectors?
                    .Where(x => x.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId).ToList();

                // The Any check is required because All is true for an empty list, which would
                // otherwise mark components without EtherCat connectors as masters.
                if (ecConnectors != null && ecConnectors.Any()
                    && ecConnectors.All(x => x.Role == ConnectorRole.ECOut))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Finds the first entry whose Name equals parameterName. The return value reports only
        /// that the parameter exists; the out value is whatever GetValue&lt;T&gt; yields, which may
        /// itself be default.
        /// </summary>
        public static bool TryGetValue<T>(this ParameterSetData parameterSet, string parameterName, out T parameterValue)
        {
            parameterValue = default(T);

            // If several entries share the name, only the first is read.
            var parameterData = parameterSet.FirstOrDefault(x => object.Equals(x.Name, parameterName));
            if (parameterData == null)
            {
                return false;
            }

            parameterValue = parameterData.GetValue<T>();
            return true;
        }

        /// <summary>
        /// Null-tolerant version for IParameterSet: a null set or a missing name returns false with
        /// parameterValue left at default(T).
        /// </summary>
        public static bool TryGetValue<T>(this IParameterSet parameterSet, string parameterName, out T parameterValue)
        {
            parameterValue = default(T);
            if (parameterSet != null && parameterSet.ContainsParameter(parameterName))
            {
                parameterValue = parameterSet.GetValue<T>(parameterName);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Throws on a null set and otherwise passes the value to IParameterSet.SetValue. Whether a
        /// missing name gets added there depends on that SetValue.
        /// </summary>
        public static void SetOrAddValue<T>(this IParameterSet parameterSet, string parameterName, T parameterValue)
        {
            if (parameterSet == null)
            {
                throw new ArgumentNullException(nameof(parameterSet));
            }

            parameterSet.SetValue(parameterName, parameterValue);
        }

        /// <summary>
        /// Matches names with object.Equals, so a null parameterName matches only an entry whose
        /// Name is null.
        /// </summary>
        public static bool ContainsParameter(this ParameterSetData parameterSetData, string parameterName)
        {
            return parameterSetData.Any(x => object.Equals(x.Name, parameterName));
        }

        /// <summary>
        /// Returns the first connector with role In and ApConnectionTypeId, or null if none. Only
        /// one AP In connector is ever picked, even if more exist.
        /// </summary>
        public static IConnector GetApInConnector(this IEngineeringComponent engineeringComponent)
        {
            return engineeringComponent.Connectors.Items.FirstOrDefault(
                x => IsApInConnector(x.Role, x.ConnectionType));
        }

        public static ConnectorData GetApInConnector(this EngineeringComponentData engComponentData)
        {
            return engComponentData.Connectors.FirstOrDefault(x => IsApInConnector(x.Role, x.ConnectionType));
        }

        public static ConnectorData GetApInConnector(this EngineeringProductData engProductData)
        {
            return engProductData.Connectors.FirstOrDefault(x => IsApInConnector(x.Role, x.ConnectionType));
        }

        /// <summary>
        /// Picks the first Out connector whose attributes include the Backplane flag, whatever its
        /// connection type.
        /// </summary>
        public static ConnectorData GetBackPlaneOutConnector(this EngineeringComponentData engComponentData)
        {
            return engComponentData.Connectors.FirstOrDefault(
                x => IsBackplaneConnector(x.Attributes)
                     && x.Role == ConnectorRole.Out);
        }

        private static bool IsApInConnector(ConnectorRole role, Guid connectionType)
        {
            return role == ConnectorRole.In && connectionType == ConnectionTypes.ApConnectionTypeId;
        }

        public static bool IsBackplaneConnector(this IConnector connector)
        {
            return IsBackplaneConnector(connector.Attributes);
        }

        public static bool IsBackplaneConnector(this ConnectorData connector)
        {
            return IsBackplaneConnector(connector.Attributes);
        }

        private static bool IsBackplaneConnector(ConnectorAttributes attributes)
        {
            // HasFlag is true whenever the Backplane bit is set, even when other attribute bits
            // are set too.
            return attributes.HasFlag(ConnectorAttributes.Backplane);
        }

        public static IConnector GetEcInConnector(this IEngineeringComponent engineeringComponent)
        {
            // The connectorNameRegex argument is passed as null, so the filter is by connection
            // type and role alone. FirstOrDefault returns null when nothing matches.
            return engineeringComponent.Connectors.GetConnectors(connectorNameRegex: null, connectionType: ConnectionTypes.EtherCatConnectionTypeId, role: ConnectorRole.ECIn).FirstOrDefault();
        }

        public static IConnector GetEcInConnector(this IEngineeringProduct engineeringProduct)
        {
            return engineeringProduct.Connectors.GetConnectors(connectorNameRegex: null, connectionType: ConnectionTypes.EtherCatConnectionTypeId, role: ConnectorRole.ECIn).FirstOrDefault();
        }

        public static IReadOnlyList<IConnector> GetApOutConnectors(this IEngineeringComponent engineeringComponent)
        {
            // The null-conditional chain returns null, not an empty list, when the component or
            // its Connectors is null.
            return engineeringComponent?.Connectors?.GetConnectors(connectorNameRegex: null, connectionType: ConnectionTypes.ApConnectionTypeId, role: ConnectorRole.Out).ToList();
        }

        public static IReadOnlyList<ConnectorData> GetApOutConnectors(this EngineeringComponentData engineeringComponentData)
        {
            // Filters by role Out and AP connection type; like the interface overload, it returns
            // null when the data or its Connectors is null.
            return engineeringComponentData?.Connectors?.
                Where(x => 
                    x.Role == ConnectorRole.Out && 
                    x.ConnectionType == ConnectionTypes.ApConnectionTypeId).ToList();
        }

        /// <summary>
        /// True when both ends belong to the same engineering component, matched by Id. If both
        /// engineering components are null, both Ids are null and object.Equals gives true.
        /// </summary>
        public static bool IsEngineeringComponentInternalConnection(this IConnection connection)
        {
            return connection != null && object.Equals(
                       connection.SourceEngineeringComponent?.Id,
                       connection.TargetEngineeringComponent?.Id);
        }

        public static bool IsConnectionOnConnector(this ConnectionData connection, ConnectorData connector)
        {
            // A null connector contributes a null Id, which equals an end only when that end's Id
            // is also null.
            if (object.Equals(connection.SourceConnector.Id, connector?.Id)
                || object.Equals(connection.TargetConnector.Id, connector?.Id))
            {
                return true;
            }

            return false;
        }

        public static bool IsConnectionOnConnector(this IConnection connection, IConnector connector)
        {
            if (object.Equals(connection.SourceConnector.Id, connector?.Id)
                || object.Equals(connection.TargetConnector.Id, connector?.Id))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both ends must each match one of the two connectors, in either direction. Source c1 with
        /// target c2 matches, and so does source c2 with target c1. Source c1 with target c1 also
        /// matches, because each end is checked on its own.
        /// </summary>
        public static bool IsConnectionOnConnectors(this IConnection connection, IConnector connector1, IConnector connector2)
        {
            if ((object.Equals(connection.SourceConnector.Id, connector1?.Id)
                 || object.Equals(connection.SourceConnector.Id, connector2?.Id))
                && (object.Equals(connection.TargetConnector.Id, connector1?.Id)
                    || object.Equals(connection.TargetConnector.Id, connector2?.Id)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Scans every AP-type connector of every engineering component, whatever its role, unlike
        /// TryGetApAddress, which uses only the relevant connectors. The first component in
        /// enumeration order whose TechAddress equals apAddress wins, so duplicates resolve to the
        /// first one found.
        /// </summary>
        public static bool TryGetEngineeringComponentByApAddress(
            this IComponent component,
            ushort apAddress,
            out IEngineeringComponent resultComponent)
        {
            resultComponent = null;

            // A null component or collection becomes an empty sequence, so the method returns
            // false instead of throwing.
            var engComponents = component?.EngineeringComponents?.Items ?? Enumerable.Empty<IEngineeringComponent>();
            foreach (var engineeringComponent in engComponents)
            {
                var apConnectors = engineeringComponent.Connectors?.Items.Where(
                    c => c.ConnectionType == ConnectionTypes.ApConnectionTypeId);

                //AP address can only be on AP connectors
                foreach (var connector in apConnectors ?? Enumerable.Empty<IConnector>())
                {
                    connector.ParameterSet.TryGetValue(
                        Zallevia.Commissioning.PlugIn.ComponentData.Shared.
                            Connector.ParameterName.TechAddress, out string tech);

                    if (string.IsNullOrEmpty(tech))
                    {
                        continue;
                    }

                    // Text that does not parse as a ushort never matches.
                    if (ushort.TryParse(tech, out ushort targetComponentApAddress)
                        && targetComponentApAddress == apAddress)
                    {
                        resultComponent = engineeringComponent;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Walks the relevant connectors in order and returns the first TechAddress that is not
        /// blank and parses as a ushort. On false, apAddress stays null.
        /// </summary>
        public static bool TryGetApAddress(this IEngineeringComponent engineeringComponent, out ushort? apAddress)
        {
            apAddress = null;
            foreach (var connector in GetApAddressRelevantConnectors(engineeringComponent))
            {
                var addressAvailable = connector.ParameterSet.TryGetValue(Connector.ParameterName.TechAddress, out string value);
                if (addressAvailable && !string.IsNullOrWhiteSpace(value))
                {
                    var relevantConnectorHasTechAdress = ushort.TryParse(value, out ushort result);
                    
                    if (relevantConnectorHasTechAdress)
                    {
                        apAddress = result;
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool TryGetApAddress(this EngineeringComponentData engineeringComponentData, out ushort? apAddress)
        {
            apAddress = null;
            foreach (var connector in GetApAddressRelevantConnectors(engineeringComponentData))
            {
                // The name is checked before TryGetValue, so connectors without a TechAddress are
                // skipped. Blank text or text that does not parse is skipped as well, and the loop
                // moves to the next connector.
                if (connector.ParameterSet.Any(x =>
                    x.Name == Connector.ParameterName.TechAddress))
                {
                    connector.ParameterSet.TryGetValue(Connector.ParameterName.TechAddress, out string techAddress);
                    var relevantConnectorHasTechAdress = ushort.TryParse(techAddress, out ushort result);

                    if (!string.IsNullOrWhiteSpace(techAddress) && relevantConnectorHasTechAdress)
                    {
                        apAddress = result;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Picks connectors in priority order: the single AP In connector if one exists, otherwise
        /// all AP Out connectors. If both are missing, it falls back to AP-type connectors with
        /// role ECIn, and if there are none of those, AP-type Out connectors found directly in
        /// Items.
        /// </summary>
        private static IReadOnlyList<IConnector> GetApAddressRelevantConnectors(
            this IEngineeringComponent engineeringComponent)
        {
            var resultConnectors = new List<IConnector>();

            var apInConnector = GetApInConnector(engineeringComponent);
            if (apInConnector != null)
            {
                resultConnectors.Add(apInConnector);
            }
            else
            {
                //For all ClassB, ClassC and some special ClassA devices
                resultConnectors.AddRange(GetApOutConnectors(engineeringComponent));
            }

            //All standard ClassA devices (not specially configured), where no ApIN is available
            if (!resultConnectors.Any())
            {
                // The fallback filters Items itself rather than calling GetConnectors, and keeps
                // ECIn connectors only if at least one exists.
                var apConnectors = engineeringComponent.Connectors.Items
                    .Where(x => x.ConnectionType == ConnectionTypes.ApConnectionTypeId).ToList();
                var ecConnectors = apConnectors.Where(x => x.Role == ConnectorRole.ECIn).ToList();

                if (ecConnectors.Any())
                {
                    resultConnectors.AddRange(ecConnectors);
                }
                else
                {
                     resultConnectors.AddRange(apConnectors.Where(x => x.Role == ConnectorRole.Out));
                }
            }

            return resultConnectors;
        }

        /// <summary>
        /// Same priority order as the IEngineeringComponent overload, applied to the connector list
        /// of the data object.
        /// </summary>
        private static IReadOnlyList<ConnectorData> GetApAddressRelevantConnectors(
            this EngineeringComponentData engineeringComponentData)
        {
            var resultConnectors = new List<ConnectorData>();

            var apInConnector = GetApInConnector(engineeringComponentData);
            if (apInConnector != null)
            {
                resultConnectors.Add(apInConnector);
            }
            else
            {
                resultConnectors.AddRange(GetApOutConnectors(engineeringComponentData));
            }

            if (!resultConnectors.Any())
            {
                var apConnectors = engineeringComponentData.Connectors
                    .Where(x => x.ConnectionType == ConnectionTypes.ApConnectionTypeId).ToList();
                var ecConnectors = apConnectors.Where(x => x.Role == ConnectorRole.ECIn).ToList();

                if (ecConnectors.Any())
                {
                    resultConnectors.AddRange(ecConnectors);
                }
                else
                {
                    resultConnectors.AddRange(apConnectors.Where(x => x.Role == ConnectorRole.Out));
                }
            }

            return resultConnectors;
        }

        /// <summary>
        /// Writes the address to every relevant connector, so a component with two AP Out
        /// connectors gets the same value on both. A null address removes TechAddress instead.
        /// Example: 5 is stored as the text "5", which TryGetApAddress parses back to 5. If no
        /// connector is selected, nothing changes.
        /// </summary>
        public static void SetApAddress(this IEngineeringComponent engineeringComponent, ushort? apAddress)
        {
            foreach (var connector in GetApAddressRelevantConnectors(engineeringComponent))
            {
                if (apAddress == null)
                {
                    connector.ParameterSet.RemoveParameters(Connector.ParameterName.TechAddress);
                }
                else
                {
                    connector.ParameterSet.SetOrAddValue(Connector.ParameterName.TechAddress, $"{apAddress}");
                }
            }
        }

        /// <summary>
        /// Updates only the first entry with the given name; when the name is absent, the
        /// null-conditional call does nothing.
        /// </summary>
        private static void SetValue<T>(this ParameterSetData parameterSetData, string parameterName, T value)
        {
            var parameter = parameterSetData.FirstOrDefault(x => x.Name == parameterName);
            parameter?.SetValue(value);
        }

        public static void SetOrAddValue<T>(this ParameterSetData parameterSetData, string parameterName, T parameterValue)
        {
            // A missing parameter is created with default(T) and a null third argument, then given
            // the value, before it is added. An existing one is updated in place through the
            // private SetValue.
            if (!ContainsParameter(parameterSetData, parameterName))
            {
                //Add missing parameter
                var locParameterData = new ParameterData<T>(parameterName, default(T), null);
                locParameterData.SetValue(parameterValue);
                parameterSetData.Add(locParameterData);
            }
            else
            {
                SetValue(parameterSetData, parameterName, parameterValue);
            }
        }

        /// <summary>
        /// Builds component data from product data and recurses into Children, so the whole child
        /// tree is converted. Null Children stays null.
        /// </summary>
        public static EngineeringComponentData ToEngineeringComponentData(this EngineeringProductData product)
        {
            return new EngineeringComponentData
            {
                Product = product,
                ParameterSet = product.ParameterSet,
                Children = product.Children?.Select(x => x.ToEngineeringComponentData()).ToList()
            };
        }

        /// <summary>
        /// Reads IsInitialized as a bool straight from the component's parameter set, without
        /// checking first whether the parameter exists.
        /// </summary>
        public static bool IsInitialized(this IComponent component)
        {
            return component.ParameterSet.GetValue<bool>(Zallevia.Commissioning.PlugIn.ComponentData.Shared.Component.ParameterName.IsInitialized);
        }
    }
}
