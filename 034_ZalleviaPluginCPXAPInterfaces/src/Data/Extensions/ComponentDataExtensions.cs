/*
 * Classifies engineering components and product data as AP master module, EtherCAT slave, EtherCAT
 * master or EPLI device by looking at their ModuleClass parameter, their connectors and their part
 * number. It also finds AP, EtherCAT and backplane connectors, reads and writes named parameters,
 * and reads or writes the AP address that is kept as a TechAddress string on AP connectors. Most
 * public methods come in pairs, one for the live interface types (IEngineeringComponent,
 * IConnector) and one for the data types (EngineeringComponentData, EngineeringProductData,
 * ConnectorData). Each pair calls a shared private predicate or helper, so both forms reach the
 * same verdict. Reading and writing the address both go through GetApAddressRelevantConnectors, so
 * a value written by SetApAddress is read back from the same connectors. All members are static
 * and keep no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions {
    using ComponentData = Zallevia.ComponentData.Contract.ComponentData;

    public static class ComponentDataExtensions {
        /// <summary>
        /// Walks down component, then EngineeringComponents, then Items, and returns null as soon
        /// as any of them is null. Otherwise it returns the first item that IsApMasterComponent
        /// accepts, or null when none does.
        /// </summary>
        public static IEngineeringComponent GetApMasterEngineeringComponent(this IComponent component) {
            var engineeringComponents = component?.EngineeringComponents;
            if (engineeringComponents == null) {
                return null;
            }
            var engineeringComponentItems = engineeringComponents.Items;
            if (engineeringComponentItems == null) {
                return null;
            }
            return engineeringComponentItems.FirstOrDefault(x => x.IsApMasterComponent());
        }

        /// <summary>
        ///     Method to check if the given engineering component is a master module or not.
        /// </summary>
        /// <param name="component">Engineering component of type <see cref="IEngineeringComponent"/>.</param>
        /// <returns>Returns true if the component is master module, otherwise false.</returns>
        public static bool IsApMasterComponent(this IEngineeringComponent component) {
            var parameterSet = component?.ParameterSet;
            if (parameterSet == null) {
                return false;
            }

            // The lambda reads ModuleClass as a byte and gives null when the parameter is missing.
            // The shared private overload then treats null as "not a master".
            return IsApMasterComponent(() => {
                if (parameterSet.TryGetValue(EngineeringProductParameterNames.ModuleClass,
                        out byte moduleClass)) {
                    return moduleClass;
                }

                return null;
            });
        }

        /// <summary>
        ///     Method to check if the given engineering product data is a master module or not.
        /// </summary>
        /// <param name="engProductData">Engineering product data of type <see cref="EngineeringProductData"/>.</param>
        /// <returns>Returns true if the product data is master module, otherwise false.</returns>
        public static bool IsApMasterComponent(this EngineeringProductData engProductData) {
            // Works the same way as the IEngineeringComponent overload, but reads from the product
            // data's parameter set through the TryGetValue overload that matches that set's type.
            var parameterSet = engProductData?.ParameterSet;
            if (parameterSet == null) {
                return false;
            }

            return IsApMasterComponent(() => {
                if (parameterSet.TryGetValue(EngineeringProductParameterNames.ModuleClass,
                        out byte moduleClass)) {
                    return moduleClass;
                }

                return null;
            });
        }

        /// <summary>
        /// Central decision for both public overloads: if there is no module class the result is
        /// false, otherwise the byte is passed to ApDeviceHelper.IsMasterModule.
        /// </summary>
        private static bool IsApMasterComponent(Func<byte?> getModuleClass) {
            byte? moduleClass = getModuleClass();
            if (!moduleClass.HasValue) {
                return false;
            }

            return ApDeviceHelper.IsMasterModule(moduleClass.Value);
        }

        /// <summary>
        ///     Method to check if the given engineering component is a EC slave or not.
        /// </summary>
        /// <param name="engComponent">Engineering component of type <see cref="IEngineeringComponent"/>.</param>
        /// <returns>Returns true if the component is EC slave, otherwise false.</returns>
        public static bool IsEcSlave(this IEngineeringComponent engComponent) {
            // The connectors are exported to data first, and a null export gives false. A slave
            // needs more than one EtherCAT connector, with at least one In and at least one Out
            // among them. For example, In plus Out gives true, two In connectors give false, and a
            // single In gives false.
            var connectorDataList = engComponent.Connectors.ExportData();
            if (connectorDataList == null) {
                return false;
            }
            var ecConnectors = connectorDataList.Where(x => x.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId)
                .ToList();

            return IsEcSlave(ecConnectors.Count > 1, ecConnectors.Any(x => x.Role == ConnectorRole.In),
                ecConnectors.Any(x => x.Role == ConnectorRole.Out));
        }

        /// <summary>
        /// This method returns the engineering component of the ApInterface from the given backplane module.
        /// </summary>
        /// <param name="component">backplane module of type <see cref="IComponent"/>.</param>
        /// <returns>Returns the engineering component of ApInterface type <see cref="IEngineeringComponent"/>.</returns>
        public static IEngineeringComponent GetEcBusInterfaceComponent(this IComponent component) {
            // A null component gives null. Otherwise the result is the first engineering component
            // that IsEcSlave accepts, or null.
            if (component == null) {
                return null;
            }

            return component.EngineeringComponents.Items.FirstOrDefault(x => x.IsEcSlave());
        }

        /// <summary>
        ///     Method to check if the given engineering product data is a EC slave or not.
        /// </summary>
        /// <param name="engProductData">Engineering product data of type <see cref="EngineeringProductData"/>.</param>
        /// <returns>Returns true if the product data is EC slave, otherwise false.</returns>
        public static bool IsEcSlave(this EngineeringProductData engProductData) {
            // Applies the same EtherCAT slave rule as the IEngineeringComponent overload, but
            // directly to the product data's connector list.
            var ecConnectors = engProductData.Connectors
                .Where(x => x.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId).ToList();

            return IsEcSlave(ecConnectors.Count > 1, ecConnectors.Any(x => x.Role == ConnectorRole.In),
                ecConnectors.Any(x => x.Role == ConnectorRole.Out));
        }

        /// <summary>
        /// All three conditions must hold. This keeps the interface and data overloads on one rule.
        /// </summary>
        private static bool IsEcSlave(bool hasEcConnectors, bool hasEcInConnector, bool hasEcOutConnector) {
            return hasEcConnectors && hasEcInConnector && hasEcOutConnector;
        }

        /// <summary>
        /// This method checks if the given component is EC master or not.
        /// </summary>
        /// <param name="component">Component of type <see cref="ComponentData"/>.</param>
        /// <returns>Returns true if the component is EC master, otherwise false.</returns>
        public static bool IsEcMasterComponent(this ComponentData component) {
            // Returns true on the first engineering component that has at least one EtherCAT
            // connector and all of whose EtherCAT connectors have the Out role. Components with
            // null Connectors or no EtherCAT connectors are skipped. For example, Out plus Out
            // gives true, while In plus Out does not count. An empty component list gives false.
            foreach (var engineeringComponent in component.EngineeringComponents) {
                var ecConnectors = engineeringComponent.Connectors?
                    .Where(x => x.ConnectionType == ConnectionTypes.EtherCatConnectionTypeId).ToList();
                if ((ecConnectors != null) && ecConnectors.Any()) {
                    if (ecConnectors.All(x => x.Role == ConnectorRole.Out)) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// This method checks if the given engineering component is EPLI.
        /// </summary>
        /// <param name="ec">ec of type <see cref="IEngineeringComponent"/>.</param>
        /// <returns>Returns true if the component is EPLI, otherwise false.</returns>
        public static bool IsEpliComponent(this IEngineeringComponent ec) {
            // The part number must parse as an unsigned integer before the EPLI list is consulted.
            // An empty, non-numeric or negative part number such as "abc" or "-1" fails the parse
            // and gives false.
            return uint.TryParse(ec.Product.PartNumber, out uint partNumber) &&
                   Constants.EpliDevicesPartNumber.Contains(partNumber);
        }

        /// <summary>
        /// Searches the list in order and compares names with Equals, so a string name must match
        /// case and all characters. Only the first entry with that name is used. When no entry
        /// matches, the out value is default(T) and the method returns false. When one matches, the
        /// value comes from the parameter's GetValue&lt;T&gt;.
        /// </summary>
        public static bool TryGetValue<T>(this ParameterSetData parameterSet, string parameterName, out T parameterValue) {
            parameterValue = default(T);
            var parameter = parameterSet.FirstOrDefault(x => Equals(x.Name, parameterName));
            if (parameter == null) {
                return false;
            }
            parameterValue = parameter.GetValue<T>();
            return true;
        }

        /// <summary>
        /// A null set or a missing name gives false with default(T). Otherwise the value is fetched
        /// by name through the set's GetValue&lt;T&gt;.
        /// </summary>
        public static bool TryGetValue<T>(this IParameterSet parameterSet, string parameterName, out T parameterValue) {
            parameterValue = default(T);
            if (parameterSet == null || !parameterSet.ContainsParameter(parameterName)) {
                return false;
            }
            parameterValue = parameterSet.GetValue<T>(parameterName);
            return true;
        }

        /// <summary>
        /// Rejects a null set, then hands everything to the set's SetValue. Unlike the
        /// ParameterSetData overload, there is no existence check here.
        /// </summary>
        public static void SetOrAddValue<T>(this IParameterSet parameterSet, string parameterName, T parameterValue) {
            if (parameterSet == null) {
                throw new ArgumentNullException(nameof(parameterSet));
            }
            parameterSet.SetValue(parameterName, parameterValue);
        }

        /// <summary>
        /// Matches names the same way TryGetValue does, so the two agree on whether a parameter
        /// exists.
        /// </summary>
        public static bool ContainsParameter(this ParameterSetData parameterSetData, string parameterName) {
            return parameterSetData.Any(x => Equals(x.Name, parameterName));
        }

        #region ezMaster conform

        /// <summary>
        /// Returns the first connector with the In role and the AP connection type, or null when
        /// none matches.
        /// </summary>
        public static IConnector GetApInConnector(this IEngineeringComponent engineeringComponent) {
            return engineeringComponent.Connectors.Items.FirstOrDefault(x =>
                x.Role == ConnectorRole.In &&
                x.ConnectionType == ConnectionTypes.ApConnectionTypeId);
        }

        /// <summary>
        /// Uses the private IsApInConnector predicate, the same rule as the IConnector overload.
        /// </summary>
        public static ConnectorData GetApInConnector(this EngineeringComponentData engComponentData) {
            return engComponentData.Connectors.FirstOrDefault(x => IsApInConnector(x.Role, x.ConnectionType));
        }

        /// <summary>
        /// Applies the same In-and-AP condition as IsApInConnector, written out inline for product
        /// data.
        /// </summary>
        public static ConnectorData GetApInConnector(this EngineeringProductData engProductData) {
            return engProductData.Connectors.FirstOrDefault(x =>
                x.Role == ConnectorRole.In && x.ConnectionType == ConnectionTypes.ApConnectionTypeId);
        }

        /// <summary>
        /// Returns the first connector that has the Backplane flag and the Out role, whatever its
        /// connection type.
        /// </summary>
        public static ConnectorData GetBackPlaneOutConnector(this EngineeringComponentData engComponentData) {
            return engComponentData.Connectors.FirstOrDefault(x =>
                x.IsBackplaneConnector() && x.Role == ConnectorRole.Out);
        }

        /// <summary>
        /// A null connector list gives false rather than an exception.
        /// </summary>
        public static bool HasAnyBackplaneConnectors(this EngineeringProductData engProductData) {
            if (engProductData.Connectors == null) {
                return false;
            }

            return engProductData.Connectors.Any(x => x.IsBackplaneConnector());
        }

        /// <summary>
        /// Applies the shared predicate to the connectors returned by the component's GetConnectors
        /// and returns the first match or null.
        /// </summary>
        public static IConnector GetNonBackplaneApConnector(this IComponent component, ConnectorRole role) {
            return component.GetConnectors()
                .FirstOrDefault(NonBackplaneApConnectorPredicate(role));
        }

        public static IConnector GetNonBackplaneApConnector(this IEngineeringComponent component,
            ConnectorRole role) {
            return component.Connectors.Items.FirstOrDefault(NonBackplaneApConnectorPredicate(role));
        }

        /// <summary>
        /// The predicate matches the requested role and the AP connection type, and excludes
        /// connectors with the Backplane flag. Both GetNonBackplaneApConnector overloads share it.
        /// </summary>
        private static Func<IConnector, bool>
            NonBackplaneApConnectorPredicate(ConnectorRole role) {
            return x =>
                x.Role == role && x.ConnectionType == ConnectionTypes.ApConnectionTypeId &&
                !x.Attributes.HasFlag(ConnectorAttributes.Backplane);
        }

        public static bool IsApInConnector(this IConnector c) {
            return IsApInConnector(c.Role, c.ConnectionType);
        }

        /// <summary>
        /// Shared by the IConnector overload and the EngineeringComponentData overload of
        /// GetApInConnector.
        /// </summary>
        private static bool IsApInConnector(ConnectorRole role, Guid connectionType) {
            return role == ConnectorRole.In && connectionType == ConnectionTypes.ApConnectionTypeId;
        }

        public static bool IsBackplaneConnector(this IConnector connector) {
            return IsBackplaneConnector(connector.Attributes);
        }

        public static bool IsBackplaneConnector(this ConnectorData connector) {
            return IsBackplaneConnector(connector.Attributes);
        }

        /// <summary>
        /// HasFlag is true whenever the Backplane bit is set, even when other attribute bits are
        /// also set.
        /// </summary>
        private static bool IsBackplaneConnector(ConnectorAttributes attributes) {
            return attributes.HasFlag(ConnectorAttributes.Backplane);
        }

        /// <summary>
        /// Asks the connector collection for EtherCAT In connectors and returns the first, or null
        /// when there are none.
        /// </summary>
        public static IConnector GetEcInConnector(this IEngineeringComponent engineeringComponent) {
            return engineeringComponent.Connectors.GetConnectors(null, ConnectorRole.In,
                ConnectionTypes.EtherCatConnectionTypeId)
                .FirstOrDefault();
        }

        public static IConnector GetEcInConnector(this IEngineeringProduct engineeringProduct) {
            return engineeringProduct.Connectors.GetConnectors(null, ConnectorRole.In,
                ConnectionTypes.EtherCatConnectionTypeId).FirstOrDefault();
        }

        /// <summary>
        /// Returns null when the component or its Connectors is null, and otherwise a list that may
        /// be empty. Callers can therefore tell "no collection" apart from "no AP Out connectors".
        /// </summary>
        public static IReadOnlyList<IConnector> GetApOutConnectors(this IEngineeringComponent engineeringComponent) {
            return engineeringComponent?.Connectors?.GetConnectors(null, ConnectorRole.Out,
                ConnectionTypes.ApConnectionTypeId).ToList();
        }

        public static IReadOnlyList<ConnectorData> GetApOutConnectors(
            this EngineeringComponentData engineeringComponentData) {
            // Data counterpart with the same null-versus-empty behaviour. It filters on the Out
            // role and the AP connection type.
            return engineeringComponentData?.Connectors
                ?.Where(x => x.Role == ConnectorRole.Out && x.ConnectionType == ConnectionTypes.ApConnectionTypeId)
                .ToList();
        }

        /// <summary>
        /// True when the connection's source or target connector has the same Id as the given
        /// connector.
        /// </summary>
        public static bool IsConnectionOnConnector(this ConnectionData connection, ConnectorData connector) {
            return Equals(connection.SourceConnector.Id, connector?.Id) ||
                   Equals(connection.TargetConnector.Id, connector?.Id);
        }

        public static bool IsConnectionOnConnectors(this IConnection connection, IConnector connector1,
            IConnector connector2) {
            // True when both ends of the connection lie on the given pair, in either direction.
            // For example, source A to target B matches both (A, B) and (B, A). It is also true
            // when both ends are the same one of the two connectors.
            return (Equals(connection.SourceConnector.Id, connector1?.Id) ||
                    Equals(connection.SourceConnector.Id, connector2?.Id)) &&
                   (Equals(connection.TargetConnector.Id, connector1?.Id) ||
                    Equals(connection.TargetConnector.Id, connector2?.Id));
        }

        /// <summary>
        /// Looks at every AP connector of every engineering component, whatever its role, and
        /// returns the owner of the first connector whose TechAddress parses to apAddress. Null
        /// components, item lists or connector lists are treated as empty.
        /// </summary>
        public static bool TryGetEngineeringComponentByApAddress(this IComponent component, ushort apAddress,
            out IEngineeringComponent resultComponent) {
            resultComponent = null;
            foreach (var engineeringComponent in component?.EngineeringComponents?.Items ??
                                                 Enumerable.Empty<IEngineeringComponent>()) {
                var apConnectors = engineeringComponent.Connectors?.Items.Where(c => c.ConnectionType == ConnectionTypes.ApConnectionTypeId);
                foreach (var apConnector in apConnectors ?? Enumerable.Empty<IConnector>()) {
                    // The returned bool is ignored. When the lookup fails, techAddress keeps
                    // default(string), and the next check skips the connector.
                    apConnector.ParameterSet.TryGetValue(Connector.ParameterName.TechAddress, out string techAddress);
                    if (string.IsNullOrEmpty(techAddress)) {
                        continue;
                    }

                    // A non-numeric address never matches, so "abc" does not match an apAddress
                    // of 0 while "0" does.
                    if (ushort.TryParse(techAddress, out ushort address) && address == apAddress) {
                        resultComponent = engineeringComponent;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reads from the same connectors SetApAddress writes to, and takes the first one whose
        /// TechAddress is non-blank and parses as a ushort. For example, "  " is skipped, and
        /// "70000" is outside the ushort range, so the parse fails and the next connector is tried.
        /// If nothing matches, the result is false and null.
        /// </summary>
        public static bool TryGetApAddress(this IEngineeringComponent engineeringComponent,
            out ushort? apAddress) {
            apAddress = null;

            var connectors = engineeringComponent.GetApAddressRelevantConnectors();

            foreach (var connector in connectors) {
                if (connector.ParameterSet.TryGetValue(Connector.ParameterName.TechAddress, out string sAddress)
                    && !string.IsNullOrWhiteSpace(sAddress) && ushort.TryParse(sAddress, out ushort ushortAddress)) {
                    apAddress = ushortAddress;
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Data counterpart of the reader above. It also requires a TechAddress entry to be present
        /// before reading, then applies the same whitespace and ushort parse rules.
        /// </summary>
        public static bool TryGetApAddress(this EngineeringComponentData engineeringComponentData,
            out ushort? apAddress) {
            apAddress = null;

            var connectors = engineeringComponentData.GetApAddressRelevantConnectors();

            foreach (var connector in connectors) {
                if (connector.ParameterSet.Any(x => x.Name == Connector.ParameterName.TechAddress)
                    && connector.ParameterSet.TryGetValue(Connector.ParameterName.TechAddress, out string sAddress)
                    && !string.IsNullOrWhiteSpace(sAddress) && ushort.TryParse(sAddress, out ushort ushortAddress)) {
                    apAddress = ushortAddress;
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Picks the connectors that carry the AP address. The first AP In connector is used if
        /// there is one, and otherwise all AP Out connectors are used. For example, a component
        /// with one AP In and two AP Out connectors yields only the In connector, while a component
        /// with only two AP Out connectors yields both.
        /// </summary>
        private static IReadOnlyList<IConnector> GetApAddressRelevantConnectors(this IEngineeringComponent engineeringComponent) {
            var connectors = new List<IConnector>();

            var inConnector = engineeringComponent.GetApInConnector();
            if (inConnector != null) {
                connectors.Add(inConnector);
            }
            else {
                connectors.AddRange(engineeringComponent.GetApOutConnectors());
            }

            // When neither lookup found anything, the AP connectors are scanned again and In roles
            // are preferred over Out roles.
            if (!connectors.Any()) {
                // read address from any connector
                var anyConnector = engineeringComponent.Connectors.Items
                    .Where(x => x.ConnectionType == ConnectionTypes.ApConnectionTypeId).ToList();
                var inConnectors = anyConnector.Where(x => x.Role == ConnectorRole.In).ToList();
                if (inConnectors.Any()) {
                    connectors.AddRange(inConnectors);
                }
                else {
                    connectors.AddRange(anyConnector.Where(x => x.Role == ConnectorRole.Out));
                }
            }

            return connectors;
        }
        
        /// <summary>
        /// Data counterpart that keeps the same priority, so data and live components pick the same
        /// connectors.
        /// </summary>
        private static IReadOnlyList<ConnectorData> GetApAddressRelevantConnectors(this EngineeringComponentData engineeringComponentData) {
            var connectors = new List<ConnectorData>();

            var inConnector = engineeringComponentData.GetApInConnector();
            if (inConnector != null) {
                connectors.Add(inConnector);
            }
            else {
                connectors.AddRange(engineeringComponentData.GetApOutConnectors());
            }

            // Same fallback as the interface overload: AP connectors are rescanned and In roles
            // are preferred over Out roles.
            if (!connectors.Any()) {
                // read address from any connector
                var anyConnector = engineeringComponentData.Connectors
                    .Where(x => x.ConnectionType == ConnectionTypes.ApConnectionTypeId)
                    .ToList();
                var inConnectors = anyConnector.Where(x => x.Role == ConnectorRole.In).ToList();
                if (inConnectors.Any()) {
                    connectors.AddRange(inConnectors);
                }
                else {
                    connectors.AddRange(anyConnector.Where(x => x.Role == ConnectorRole.Out));
                }
            }

            return connectors;
        }

        /// <summary>
        /// Writes to every relevant connector. A null address removes TechAddress, and a value is
        /// stored as a decimal string, so 5 becomes "5", which TryGetApAddress parses back. When no
        /// connectors qualify, nothing is written.
        /// </summary>
        public static void SetApAddress(this IEngineeringComponent engineeringComponent, ushort? apAddress) {
            var connectors = engineeringComponent.GetApAddressRelevantConnectors();

            foreach (var connector in connectors) {
                if (!apAddress.HasValue) {
                    connector.ParameterSet.RemoveParameters(Connector.ParameterName.TechAddress);
                    continue;
                }

                connector.ParameterSet.SetOrAddValue(Connector.ParameterName.TechAddress, $"{apAddress}");
            }
        }

        /// <summary>
        /// Updates only the first parameter with the name and does nothing when the name is
        /// missing. Callers that need the parameter to be added use SetOrAddValue.
        /// </summary>
        private static void SetValue<T>(this ParameterSetData parameterSetData, string parameterName, T value) {
            parameterSetData.FirstOrDefault(x => x.Name == parameterName)?.SetValue(value);
        }

        /// <summary>
        /// Updates the value of a parameter if it already exists or otherwise, adds the parameter with the value
        /// </summary>
        /// <typeparam name="T">The type of the parameter value</typeparam>
        /// <param name="parameterSetData">The parameters whose value whould be updated</param>
        /// <param name="parameterName">The name of the parameter whose value needs to be updated</param>
        /// <param name="parameterValue">The value that would be set to the parameter</param>
        public static void SetOrAddValue<T>(this ParameterSetData parameterSetData,
            string parameterName,
            T parameterValue) {
            // A missing name leads to a new typed parameter being appended. An existing name has
            // only its first match updated in place.
            if (!parameterSetData.ContainsParameter(parameterName)) {
                var parameterData = new ParameterData<T>(parameterName, default, null);
                // When this new parameter data instance is created, the values will be set to default value even if it's explicitly mentioned like above.
                // So need to call SetValue method to set the required field in the parameter data
                parameterData.SetValue(parameterValue);
                parameterSetData.Add(parameterData);
                return;
            }

            SetValue(parameterSetData, parameterName, parameterValue);
        }

        public static EngineeringComponentData ToEngineeringComponentData(this EngineeringProductData product) {
            // Copies the product's descriptive fields and references its parameter set,
            // connections and connectors into a new component that keeps the product as its
            // Product. Children are converted recursively, and null Children stays null.
            var component = new EngineeringComponentData() {
                Name = product.Name,
                Description = product.Description,
                IconMarkup = product.IconMarkup,
                Product = product,
                StorageType = product.StorageType,
                StorageVersion = product.StorageVersion,
                ParameterSet = product.ParameterSet,
                Connections = product.Connections,
                Connectors = product.Connectors,
                Children = product.Children?.Select(x => x.ToEngineeringComponentData()).ToList()
            };

            return component;
        }

        public static bool IsInitialized(this IComponent component) {
            // Reads the IsInitialized component parameter as a bool through the set's GetValue.
            return component.ParameterSet.GetValue<bool>(Component.ParameterName.IsInitialized);
        }

        #endregion
    }
}
