/*
 * Rebuilds the links between a terminal's interface component and its modules. Starting at
 * startingIndex, it exports each component's data. It removes module-side connections from the
 * interface's terminal-level list and prunes the modules' internal SEB links. It adds missing
 * internal AP IN to AP OUT links in the interface's data. It also plans one new link from the
 * interface's backplane OUT connector to each non-backplane AP OUT connector of every module. The
 * edited data is imported back into each component. Last, the interface's live connection list is
 * synced: pruned entries are removed and the planned ones are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;

namespace Zallevia.Plugin.CPX_AP.Data.ComponentData
{
    internal static class TerminalComponentInternalConnectionsHandler
    {
        /// <summary>
        /// Returns true whenever it finishes. Failed removals are only logged through the optional
        /// logger, and exceptions from the data calls propagate. Components before startingIndex
        /// are neither exported nor changed.
        /// </summary>
        public static bool RecreateTerminalInternalConnections(IReadOnlyList<Zallevia.ComponentData.Contract.IEngineeringComponent> allTerminalComponents, Zallevia.ComponentData.Contract.IEngineeringComponent terminalInterface, int startingIndex = 0, IExternalLogger logger = null)
        {
            List<ConnectionData> allTerminalConnectionsList = GetAllTerminalConnectionsList(terminalInterface);
            // Lookups run against the copy while matches are removed from the original, so earlier
            // removals never change what a lookup finds. The pruned original then decides which
            // live connections survive.
            List<ConnectionData> allTerminalConnectionsListCopy = allTerminalConnectionsList.ToList();
            // A negative start is treated as 0. A start at or past the count leaves every loop
            // empty, so only the sync runs, with an unpruned list and an empty plan.
            if (startingIndex < 0)
            {
                startingIndex = 0;
            }

            EngineeringComponentData terminalInterfaceComponentData = terminalInterface.ExportData();
            Dictionary<Guid, EngineeringComponentData> engineeringComponentDataList = RemoveAllExistingTerminalInternalComponentConnections(allTerminalComponents, terminalInterfaceComponentData, allTerminalConnectionsListCopy, allTerminalConnectionsList, startingIndex, logger);
            List<(Guid from, Guid fromConn, Guid to, Guid toConn)> newTerminalConnectionsList = CreateNewTerminalInternalComponentConnections(allTerminalComponents, terminalInterfaceComponentData, engineeringComponentDataList, startingIndex);

            // Writes the edited internal connections back into each live component before the
            // terminal-level sync.
            ImportAllTerminalComponents(engineeringComponentDataList, allTerminalComponents, startingIndex);

            UpdateConnections(terminalInterface, allTerminalConnectionsList, newTerminalConnectionsList);

            return true;
        }

        private static List<ConnectionData> GetAllTerminalConnectionsList(Zallevia.ComponentData.Contract.IEngineeringComponent terminalInterface)
        {
            // A null export becomes an empty list, so the later lookups and removals need no null
            // checks.
            var allTerminalConnectionsList = terminalInterface.Component.Connections.ExportData();
            allTerminalConnectionsList ??= new List<ConnectionData>();
            return allTerminalConnectionsList;
        }

        private static Dictionary<Guid, EngineeringComponentData> RemoveAllExistingTerminalInternalComponentConnections(IReadOnlyList<Zallevia.ComponentData.Contract.IEngineeringComponent> allTerminalComponents, EngineeringComponentData terminalInterfaceComponentData, List<ConnectionData> allTerminalConnectionsListCopy, List<ConnectionData> allTerminalConnectionsList, int startingIndex, IExternalLogger logger)
        {
            Dictionary<Guid, EngineeringComponentData> engineeringComponentDataList = new Dictionary<Guid, EngineeringComponentData>();
            // Fills the dictionary of exported data keyed by component Id, which the later steps
            // read by Id. A repeated Id within the range makes Add throw.
            for (var index = startingIndex; index < allTerminalComponents.Count; index++)
            {
                var engineeringComponent = allTerminalComponents[index];
                EngineeringComponentData engineeringComponentData = engineeringComponent.ExportData();
                engineeringComponentDataList.Add(engineeringComponentData.Id.Value, engineeringComponentData);

                bool isTerminalInterface = Equals(terminalInterfaceComponentData.Id.Value, engineeringComponentData.Id);
                // The interface gains internal links and modules lose theirs. Both edits go into
                // the exported data, not the live components.
                UpdateEngineeringComponentInternalConnections(engineeringComponentData, isTerminalInterface, logger);

                if (isTerminalInterface == false)
                {
                    var apOutConnects = engineeringComponentData.GetApOutConnectors().Where(x => x.IsBackplaneConnector() == false).ToList();
                    if (apOutConnects.Any() == true)
                    {
                        foreach (var apOutConnector in apOutConnects)
                        {
                            // Removes at most one terminal connection per connector: the first
                            // match found in the copy. If two connectors match the same
                            // connection, the second Remove fails and is logged.
                            var connection = allTerminalConnectionsListCopy.FirstOrDefault(x => x.IsConnectionOnConnector(apOutConnector));
                            if (connection != null && allTerminalConnectionsList.Remove(connection) == false)
                            {
                                var msg = $@"Failed to remove internal terminal OUT connection from: {connection.SourceConnector.Name} to: {connection.TargetConnector.Name}";
                                logger?.Error(msg);
                            }
                        }
                    }
                }
            }

            return engineeringComponentDataList;
        }

        private static List<(Guid from, Guid fromConn, Guid to, Guid toConn)> CreateNewTerminalInternalComponentConnections(IReadOnlyList<Zallevia.ComponentData.Contract.IEngineeringComponent> allTerminalComponents, EngineeringComponentData terminalInterfaceComponentData, Dictionary<Guid, EngineeringComponentData> engineeringComponentDataList, int startingIndex)
        {
            // Every planned connection starts at this backplane OUT connector of the interface,
            // whichever module it ends at.
            var terminalInterfaceInConnector = terminalInterfaceComponentData.GetBackPlaneOutConnector();
            List<(Guid from, Guid fromConn, Guid to, Guid toConn)> newTerminalConnectionsList = new List<(Guid from, Guid fromConn, Guid to, Guid toConn)>();

            for (int index = startingIndex; index < allTerminalComponents.Count; index++)
            {
                var engineeringComponent = allTerminalComponents[index];
                EngineeringComponentData engineeringComponentData = engineeringComponentDataList[engineeringComponent.Id];

                // Skips the interface itself, so no link is planned to its own connectors.
                if (Equals(terminalInterfaceComponentData.Id.Value, engineeringComponent.Id) == false)
                {
                    var apOutConnects = engineeringComponentData.GetApOutConnectors().Where(x => x.IsBackplaneConnector() == false).ToList();
                    if (apOutConnects.Any() == true)
                    {
                        foreach (var apOutConnector in apOutConnects)
                        {
                            // This ConnectionData is built only to read the connector ids into the
                            // tuple. It is never added to any list.
                            ConnectionData connectionData =
                            new ConnectionData
                            {
                                SourceConnector = terminalInterfaceInConnector,
                                TargetConnector = apOutConnector,
                            };

                            // Example: two modules with two and one non-backplane AP OUT
                            // connectors give three tuples, all sharing the same first two Guids.
                            newTerminalConnectionsList.Add((terminalInterfaceComponentData.Id.Value, connectionData.SourceConnector.Id.Value, engineeringComponentData.Id.Value, connectionData.TargetConnector.Id.Value));
                        }
                    }
                }
            }

            return newTerminalConnectionsList;
        }

        private static void ImportAllTerminalComponents(Dictionary<Guid, EngineeringComponentData> engineeringComponentDataList, IReadOnlyList<Zallevia.ComponentData.Contract.IEngineeringComponent> allTerminalComponents, int startingIndex)
        {
            for (var index = startingIndex; index < allTerminalComponents.Count; index++)
            {
                var engineeringComponent = allTerminalComponents[index];
                EngineeringComponentData engineeringComponentData = engineeringComponentDataList[engineeringComponent.Id];
                // Clears the live connections first, so what the component holds afterwards comes
                // from importing the edited data.
                engineeringComponent.Connections.Clear();
                engineeringComponent.ImportData(engineeringComponentData);
            }
        }

        private static void UpdateConnections(IEngineeringComponent terminalInterface, List<ConnectionData> allTerminalConnectionsList, List<(Guid from, Guid fromConn, Guid to, Guid toConn)> newTerminalConnectionsList)
        {
            var connectionList = terminalInterface.Component.Connections as IEngineeringComponentConnectionList2;
            // Iterates a snapshot because entries are removed from the same list inside the loop.
            // A live connection stays only if its Id is still in the pruned list, which is how the
            // earlier removals take effect.
            foreach (var connection in connectionList.Items.ToList())
            {
                if (allTerminalConnectionsList.All(x => x.Id != connection.Id) == true)
                {
                    connectionList.Remove(connection.Id);
                }
            }

            // Adds run after the removals, so a planned link on an AP OUT connector takes the
            // place of the terminal connection removed for that connector.
            foreach (var newConnection in newTerminalConnectionsList)
            {
                connectionList.Add(newConnection.from, newConnection.fromConn, newConnection.to, newConnection.toConn);
            }
        }

        private static void UpdateEngineeringComponentInternalConnections(EngineeringComponentData engineeringComponent, bool isTerminalInterface, IExternalLogger logger)
        {
            if (isTerminalInterface == false)
            {
                RemoveNonTerminalInterfaceIrrelevantInternalConnections(engineeringComponent, logger);
            }

            // The two checks are mutually exclusive, so each component gets exactly one of the two
            // treatments.
            if (isTerminalInterface == true)
            {
                AddTerminalInterfaceRelevantInternalConnections(engineeringComponent);
            }
        }

        private static void RemoveNonTerminalInterfaceIrrelevantInternalConnections(EngineeringComponentData nonTerminalInterfaceComponent, IExternalLogger logger)
        {
            if (nonTerminalInterfaceComponent.Connections == null)
            {
                return;
            }

            var inConnector = nonTerminalInterfaceComponent.GetApInConnector();
            // Picks links from the module's AP IN connector to a non-backplane connector with role
            // SEB. ToList takes a snapshot so that removing from Connections inside the loop does
            // not disturb the query.
            var connections = nonTerminalInterfaceComponent.Connections.Where(x => x.IsConnectionOnConnector(inConnector) && !x.TargetConnector.IsBackplaneConnector() && x.TargetConnector.Role == ConnectorRole.SEB).ToList();
            foreach (var connection in connections)
            {
                if (nonTerminalInterfaceComponent.Connections.Remove(connection) == false)
                {
                    var msg = $@"Failed to remove internal terminal OUT connection from: {nonTerminalInterfaceComponent.Name}";
                    logger?.Error(msg);
                }
            }
        }

        private static void AddTerminalInterfaceRelevantInternalConnections(EngineeringComponentData terminalInterface)
        {
            if (terminalInterface.Connections == null)
            {
                return;
            }

            var inConnector = terminalInterface.GetApInConnector();
            var apOutConnects = terminalInterface.GetApOutConnectors().Where(x => x.IsBackplaneConnector() == false).ToList();
            // Existing AP IN links to non-backplane SEB connectors are captured before the loop,
            // so connections added below are not checked against this set.
            var seMainModuleConnections = terminalInterface.Connections.Where(x => x.IsConnectionOnConnector(inConnector) && !x.TargetConnector.IsBackplaneConnector() && x.TargetConnector.Role == ConnectorRole.SEB).ToList();
            foreach (var apOutConnector in apOutConnects)
            {
                // Example: with AP OUT connectors A and B and an existing SEB link touching A,
                // only a new AP IN to B connection is added.
                var terminalInterfaceConnection = seMainModuleConnections.Any(x => x.IsConnectionOnConnector(apOutConnector));
                if (terminalInterfaceConnection == false)
                {
                    ConnectionData connection =
                        new()
                        {
                            SourceConnector = inConnector,
                            TargetConnector = apOutConnector,
                        };
                    terminalInterface.Connections.Add(connection);
                }
            }
        }
    }
}
