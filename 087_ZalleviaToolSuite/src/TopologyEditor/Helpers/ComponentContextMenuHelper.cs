/*
 * Builds context menus by appending ContextMenuItemBaseViewModel entries to a list the caller
 * owns, each with a label resource, a command, a context object and an automation id. Every entry
 * is added through AppendContextMenuItem, which numbers it by its position, so the order of the
 * calls decides the menu order. The composite helpers call the single-item helpers in a fixed
 * sequence: paste then add device for an empty selection, and open then copy for the common items.
 * The scan helper looks at a component's connectors and adds EtherCAT, AP or IO-Link scan entries
 * only when their connector conditions hold.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.Theme.Infrastructure;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Properties;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Connector = Zallevia.ComponentData.Connector;

namespace Zallevia.ToolSuite.TopologyEditor.Helpers
{
    public class ComponentContextMenuHelper
    {
        /// <summary>
        /// Add the context menu for nothing selected (the most bare context menu).
        /// </summary>
        public static void AddContextMenuForNoSelectedItem<T>(List<ContextMenuItemBaseViewModel> contextMenuItems, T context,
            ICommand pasteCommand, ICommand openCatalogPopupCommand)
        {
            // Paste goes in first, so on an empty list it gets index 1 and the add-device entry
            // gets index 2.
            AddPasteContextMenuItem(contextMenuItems, context, pasteCommand);
            AppendContextMenuItem(contextMenuItems, Core.Properties.Resources.SuiteCore_AddDevice, openCatalogPopupCommand, context,
                automationId: HomeAutomationIds.AddMultiPluginContextId);
        }

        /// <summary>
        /// Add paste context menu items.
        /// </summary>
        public static void AddPasteContextMenuItem<T>(List<ContextMenuItemBaseViewModel> contextMenuItems, T context,
            ICommand pasteCommand)
        {
            AppendContextMenuItem(contextMenuItems, Properties.Resources.Suite_Paste, pasteCommand, context,
                automationId: HomeAutomationIds.PastepluginContextId);
        }

        /// <summary>
        /// Add the delete context menu item
        /// </summary>
        public static void AddDeleteContextMenuItem<T>(List<ContextMenuItemBaseViewModel> contextMenuItems, T context,
            ICommand deleteCommand)
        {
            AppendContextMenuItem(contextMenuItems, Properties.Resources.Suite_Delete, deleteCommand, context,
                automationId: HomeAutomationIds.DeletepluginContextId);
        }

        /// <summary>
        /// Add the rename context menu item
        /// </summary>
        public static void AddRenameContextMenuItem<T>(List<ContextMenuItemBaseViewModel> contextMenuItems, T context,
            ICommand renameCommand)
        {
            AppendContextMenuItem(contextMenuItems, Properties.Resources.Suite_Rename, renameCommand, context,
                automationId: HomeAutomationIds.RenamepluginContextId);
        }

        /// <summary>
        /// Add the open and copy menu items
        /// </summary>
        public static void AddCommonContextMenuItems<T>(List<ContextMenuItemBaseViewModel> contextMenuItems,
            int numberOfSelectedItems, T context,
            ICommand activateSelectedItemsCommand,
            ICommand copyCommand)
        {
            // The singular label is used only when exactly one item is selected, and the plural
            // for 0 or 2 or more. Both commands are wrapped in RelayCommands that ignore the
            // menu's parameter and pass null to the inner command. The open entry is shown in
            // bold.
            AppendContextMenuItem(contextMenuItems, numberOfSelectedItems == 1
                ? Properties.Resources.Suite_OpenPlugin
                : Properties.Resources.Suite_OpenPlugins,
                new RelayCommand(execute: o => activateSelectedItemsCommand.Execute(null), canExecute: o => activateSelectedItemsCommand.CanExecute(null)), context,
           automationId: HomeAutomationIds.OpenMultiPluginContextId, isBold: true);

            AppendContextMenuItem(contextMenuItems, Properties.Resources.Suite_Copy,
                new RelayCommand(execute: o => copyCommand.Execute(null), canExecute: o => copyCommand.CanExecute(null)), context,
                automationId: HomeAutomationIds.CopyMultiPluginContextId);
        }

        /// <summary>
        /// The stored index is one-based (the count before the add, plus 1), so the first item in
        /// an empty list gets 1 and the next gets 2.
        /// </summary>
        public static void AppendContextMenuItem(List<ContextMenuItemBaseViewModel> contextMenuItems,
            string label, ICommand command, object context, string automationId = null, bool isBold = false)
        {
            var index = contextMenuItems.Count;

            contextMenuItems.Add(new ContextMenuItemBaseViewModel(label, index + 1,
                command, context, automationId) { IsBold = isBold });
        }

        /// <summary>
        /// Builds a new entry renumbered for this list from only the label, command, context and
        /// automation id of the given item. Its IsBold and any other settings are not carried over.
        /// </summary>
        public static void AppendContextMenuItem(List<ContextMenuItemBaseViewModel> contextMenuItems,
            ContextMenuItemBaseViewModel contextMenuItem)
        {
            var index = contextMenuItems.Count;

            contextMenuItems.Add(new ContextMenuItemBaseViewModel(contextMenuItem.Label, index + 1, contextMenuItem.Command,
                contextMenuItem.Context, contextMenuItem.AutomationId));
        }

        public static void AddScanContextMenuItems<T>(List<ContextMenuItemBaseViewModel> contextMenuItems, SuiteComponent component, T context, bool isCodesysSupported,
            ICommand etherCatScanCommand, ICommand apScanCommand, ICommand ioLinkScanCommand)
        {
            // EtherCAT connectors are sorted by role. Connectors with any role other than Master
            // or Slave are left out of both counts.
            var ethercatMasterConnectors = new List<Connector>();
            var ethercatSlaveConnectors = new List<Connector>();
            foreach (var connector in component.GetConnectors()
                .Where(con => con.ConnectionType == ConnectorFactory.EtherCatConnectionGuid))
            {
                switch (connector.Role)
                {
                    case ConnectorRole.Master:
                        ethercatMasterConnectors.Add(connector);
                        break;

                    case ConnectorRole.Slave:
                        ethercatSlaveConnectors.Add(connector);
                        break;
                }
            }

            // Only single ethercat master connection should be supported for scanning
            if (ethercatMasterConnectors.Count == 1 && ethercatSlaveConnectors.Count == 0 && isCodesysSupported)
            {
                // The entry also needs no slave connector at all and Codesys support. A component
                // with one master and one slave gets no EtherCAT scan entry.
                AppendContextMenuItem(contextMenuItems, Properties.Resources.Suite_ScanEtherCatSlaves, etherCatScanCommand, context,
                    HomeAutomationIds.EthercatScanPluginContextId);
            }

            // At least two AP connectors with the ApSlave role are needed. A component with
            // exactly one gets no AP scan entry.
            var apSlaveConnectors = component
                .GetConnectors()
                .Where(con =>
                    con.ConnectionType == ConnectionTypes.ApConnectionTypeId)
                .Where(con => con.Role == ConnectorRole.ApSlave)
                .ToList();
            if (apSlaveConnectors.Count > 1)
            {
                AppendContextMenuItem(contextMenuItems, Properties.Resources.Suite_ScanApDevices, apScanCommand, context,
                    HomeAutomationIds.ApScanPluginContextId);
            }

            var ioLinkWiredMasterConnectors = component
                .GetConnectors()
                .Where(con => con.ConnectionType == ConnectionTypes.IoLinkWiredConnectionTypeId);
            // True when any wired IO-Link connector has the IoLinkMaster role.
            var hasIoLinkMaster = ioLinkWiredMasterConnectors
                .Where(con => con.Role == ConnectorRole.IoLinkMaster)
                .ToList().Any();

            // The IO-Link entry also needs exactly one engineering component on the component.
            if (hasIoLinkMaster && component.EngineeringComponents.Count == 1)
            {
                // The entry is added only if at least one AP connector has a non-empty TechAddress
                // parameter.
                var hasApConnectors = component.GetConnectors(connectionType: ConnectionTypes.ApConnectionTypeId)
                    .Any(c => !string.IsNullOrEmpty(c.ParameterSet.GetValue<string>(ParameterName.TechAddress)));

                if (hasApConnectors)
                {
                    AppendContextMenuItem(contextMenuItems, Properties.Resources.Suite_ScanIOLinkDevices, ioLinkScanCommand, context,
                    HomeAutomationIds.ApScanPluginContextId);
                }
            }
        }
    }
}
