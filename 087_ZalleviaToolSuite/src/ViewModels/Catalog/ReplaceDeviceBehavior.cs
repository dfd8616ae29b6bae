/*
 * Runs the catalog dialog when it is used to replace the selected components with a different
 * catalog product. Refresh takes a fresh SelectedItems snapshot from the selection callback. It
 * then enables categories and products that match the selection: same PLC or non-PLC kind, a
 * shared device type, a different order code, and pluggable master connectors of the connection
 * types all selected items share. Execution closes the catalog and asks for confirmation. It then
 * locks each component's network components and connections as busy and runs one replacement
 * workflow per component. The topology view is synced after each component, at the end, and also
 * on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Common.Contract;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.ViewModels.Catalog;
using Res = Zallevia.ToolSuite.Core.Properties.Resources;

namespace Zallevia.ToolSuite.ViewModels.Catalog
{
    public class ReplaceDeviceBehavior : ICatalogViewModelBehavior
    {
        /// <summary>
        /// Supplies the current list, selected product, catalog manager and system instances that
        /// every check and action reads.
        /// </summary>
        private readonly CatalogViewModel _catalogViewModel;
        /// <summary>
        /// Read again on each Refresh, IsCategoryEnabled and execution, so the selection is never
        /// cached between calls.
        /// </summary>
        private readonly Func<SuiteComponent[]> _getSelectedComponents;
        /// <summary>
        /// Task of the most recent Execute call; each new call overwrites it.
        /// </summary>
        private Task _executionTask;
        /// <summary>
        /// Starts true, so commands can run before the first Refresh; only RefreshCanExecute
        /// recomputes it.
        /// </summary>
        private bool _canExecute = true;

        public ReplaceDeviceBehavior(CatalogViewModel catalogViewModel, Func<SuiteComponent[]> getSelectedComponents)
        {
            _catalogViewModel = catalogViewModel;
            _getSelectedComponents = getSelectedComponents;

            // Turned off at construction because search box entry does nothing in this behavior.
            _catalogViewModel.IsOnlineSearchEnabled = false;
        }

        public string Title => Res.SuiteCore_ReplaceDevice;

        /// <summary>
        /// Ignores the parameter and returns the value stored by the last RefreshCanExecute.
        /// </summary>
        public bool CanExecute(object o) => _canExecute;
        public event EventHandler CanExecuteChanged;
        public bool IsDragDropEnabled => false;

        public void ExecuteSearchBoxAndEnter(object o)
        {
            // not used, no online search supported
        }

        /// <summary>
        /// List entry, hero button and double click all start the same asynchronous replacement.
        /// </summary>
        public void ExecuteListAndEnter(object o) => Execute();
        public void ExecuteHeroButton(object o) => Execute();
        public void ExecuteDoubleClick(object o) => Execute();
        public void ExecuteDrop(object o)
        {
            // Nothing to do, drag/drop is not supported in the replacement dialog
        }

        /// <summary>
        /// Sets the enabled state of every item in the shown list; other list types are left
        /// unchanged, but CanExecute is recomputed either way.
        /// </summary>
        public void Refresh()
        {
            // Built once per refresh, so the selection's intersections are shared by all items
            // instead of recomputed per item.
            var selectedItems = new SelectedItems(_getSelectedComponents(), _catalogViewModel.CatalogManager, _catalogViewModel.SystemInstances.CodesysManager);
            var uiCatalog = _catalogViewModel.CatalogManager.LocalProductsAndUICatalog.uiCatalog;
            switch (_catalogViewModel.CurrentList)
            {
                case CategoryListViewModel clvm:
                    foreach (var c in clvm.Items)
                        c.IsEnabled = IsCategoryEnabled(uiCatalog, selectedItems, c.CatalogPath);
                    break;
                case ProductListViewModel plvm:
                    foreach (var p in plvm.Items)
                        p.IsEnabled = IsProductEnabled(p.CatalogItem, selectedItems);
                    break;
            }

            RefreshCanExecute();
        }

        /// <summary>
        /// Builds its own selection snapshot for a single query, while Refresh passes one shared
        /// snapshot to the private overload.
        /// </summary>
        public bool IsCategoryEnabled(CatalogPath categoryPath)
        {
            var selectedItems = new SelectedItems(_getSelectedComponents(), _catalogViewModel.CatalogManager, _catalogViewModel.SystemInstances.CodesysManager);
            var uiCatalog = _catalogViewModel.CatalogManager.LocalProductsAndUICatalog.uiCatalog;
            return IsCategoryEnabled(uiCatalog, selectedItems, categoryPath);
        }

        /// <summary>
        /// A category is enabled when it exists in the UI catalog and some entry below it is
        /// enabled, searched recursively. Example: for path Root/A with common device types {A, B},
        /// it is enabled only if some product under it passes IsProductEnabled.
        /// </summary>
        private bool IsCategoryEnabled(Zallevia.ToolSuite.Core.Managers.Catalog.Catalog uiCatalog, SelectedItems selectedItems, CatalogPath categoryPath)
        {
            if (!uiCatalog.TryGetValue(categoryPath, out var subCatalog))
                return false;
            // An empty selection, or one with no shared device type, disables every category.
            if (selectedItems.CommonDeviceTypes.Length == 0)
                return false;

            // On the second level, the category itself must be one of the common device types, otherwise disable it
            if (categoryPath.Elements.Length == 2 && !selectedItems.CommonDeviceTypes.Contains(categoryPath.Elements[1]))
                return false;

            // Returns on the first enabled child, so the search stops early; deeper levels are
            // checked through recursion.
            foreach (var subCatalogItem in subCatalog)
            {
                switch (subCatalogItem.Value)
                {
                    // A null value marks a subcategory, whose key is its path.
                    case null:
                        var subCatalogPath = subCatalogItem.Key;
                        if (!IsCategoryEnabled(uiCatalog, selectedItems, subCatalogPath))
                            continue;
                        return true;

                    default:
                        if (IsProductEnabled(subCatalogItem.Value, selectedItems))
                            return true;
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks run in order: different order code, a selection of only one kind, same kind as
        /// the product, then master connector compatibility for non-PLCs.
        /// </summary>
        private bool IsProductEnabled(SuiteCatalogItem catalogItem, SelectedItems selectedItems)
        {
            // We can't replace a device with the same device, it must be an other type of device
            if (selectedItems.OrderCodes.Any(oc => oc == catalogItem.OrderCode))
                return false;

            // With an empty selection both flags are true, and with a mixed selection both are
            // false; the equality test rejects both cases.
            var onlyPlcsSelected = selectedItems.All(si => si.IsPlc);
            var notOnlyPlcsSelected = selectedItems.All(si => !si.IsPlc);
            if (onlyPlcsSelected == notOnlyPlcsSelected)
                return false;

            // A product must be of the same kind as the selection: PLCs replace only PLCs, and
            // non-PLCs replace only non-PLCs.
            var isPlc = _catalogViewModel.SystemInstances.CodesysManager.IsPlc(catalogItem);
            if (onlyPlcsSelected != isPlc)
                return false;

            // PLC replacements skip connector matching entirely.
            if (onlyPlcsSelected)
                return true;

            // When none of the selected items has master connections, there is no connection that has to be matched.
            if (selectedItems.All(i => i.MasterConnectionTypes.Length == 0))
                return true;

            // No common master connection type (for multiple selection), nothing to be enabled
            if (selectedItems.CommonMasterConnectionTypes.Length == 0)
                return false;

            // Filter master connectors based on connection types, and remove any non-pluggable connectors from the list
            var masterConnectors = catalogItem.GetConnectors();
            if (masterConnectors.Count == 0)
                return false;

            // Keeps the pluggable connectors whose type every selected item shares. The product
            // passes only if at least one remains and all of them are masters. Example: common
            // types {X}, product connectors master X and slave X, so the product is rejected.
            var masterConnectorDatas = masterConnectors
                .Where(c => !c.Attributes.HasFlag(ConnectorAttributes.PhysicalConnectorCouldNotBeCreated) && selectedItems.CommonMasterConnectionTypes.Contains(c.ConnectionType))
                .ToArray();
            if (masterConnectorDatas.Length == 0 || masterConnectorDatas.Any(c => c.Role != ConnectorRole.Master))
                return false;

            return true;
        }

        /// <summary>
        /// Snapshot of the selection, with its order codes, shared device types and shared master
        /// connection types computed once.
        /// </summary>
        private class SelectedItems : IEnumerable<SelectedItem>
        {
            private readonly SelectedItem[] _selectedItems;

            public SelectedItems(IEnumerable<SuiteComponent> selectedComponents, ICatalogManager catalogManager, ICodesysManager codesysManager)
            {
                _selectedItems = selectedComponents.Select(c => new SelectedItem(c, catalogManager, codesysManager.IsPlc(c))).ToArray();

                // Null means no item has been seen yet, which is distinct from an empty
                // intersection.
                IEnumerable<LocalizedIdentifier> commonExtendedDevicTypes = null;
                IEnumerable<Guid> commonMasterConnectionTypes = null;

                foreach (var selectedItem in _selectedItems)
                {
                    commonExtendedDevicTypes = commonExtendedDevicTypes == null ? selectedItem.DeviceTypes : commonExtendedDevicTypes.Intersect(selectedItem.DeviceTypes);
                    // Enumerable.Empty returns a shared instance, so this reference comparison
                    // finds the marker set below. Once any item has no master connection types,
                    // the common set stays empty.
                    if (Equals(commonMasterConnectionTypes, Enumerable.Empty<Guid>()))
                        continue;
                    // Example: items with {A, B}, then {B, C}, then none give {A, B}, then {B},
                    // then empty for good.
                    commonMasterConnectionTypes = selectedItem.MasterConnectionTypes.Length == 0 ? Enumerable.Empty<Guid>() : commonMasterConnectionTypes == null ? selectedItem.MasterConnectionTypes : commonMasterConnectionTypes.Intersect(selectedItem.MasterConnectionTypes);
                }

                // Materializes the lazy intersections; an empty selection yields empty arrays.
                CommonDeviceTypes = commonExtendedDevicTypes?.ToArray() ?? Array.Empty<LocalizedIdentifier>();
                CommonMasterConnectionTypes = commonMasterConnectionTypes?.ToArray() ?? Array.Empty<Guid>();
                // Components without a main product contribute an empty string.
                OrderCodes = _selectedItems.Length > 0 ? _selectedItems.Select(si => si.OrderCode).Distinct().ToArray() : Array.Empty<string>();
            }

            public string[] OrderCodes { get; }
            public LocalizedIdentifier[] CommonDeviceTypes { get; }
            public Guid[] CommonMasterConnectionTypes { get; }

            public IEnumerator<SelectedItem> GetEnumerator() => ((IEnumerable<SelectedItem>)_selectedItems).GetEnumerator();

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        }

        /// <summary>
        /// Per-component data used by the enable checks: order code, PLC flag, master connectors
        /// and device types.
        /// </summary>
        private class SelectedItem
        {
            public SelectedItem(SuiteComponent c, ICatalogManager catalogManager, bool isPlc)
            {
                OrderCode = c.MainEngineeringComponent?.Product?.OrderCode ?? string.Empty;
                IsPlc = isPlc;
                // Only connectors whose connection type ConnectorFactory recognizes are
                // considered.
                KnownConnectors = c.GetConnectors().Select(co => co.ExportData()).Where(co => ConnectorFactory.KnownConnectionTypes.Contains(co.ConnectionType)).ToArray();
                List<ConnectorData> masterConnectorsList = null;

                // Filter master connectors based on connection types, and remove any non-pluggable connectors from the list
                var connGroups = KnownConnectors.GroupBy(conn => conn.ConnectionType);
                // A connection type counts only when every pluggable connector of that type is a
                // master. A single slave excludes the whole type, and a group with no pluggable
                // connectors adds nothing.
                foreach (var connGroup in connGroups)
                {
                    var physiclaConnectorsInGroup = connGroup.Where(i => !i.Attributes.HasFlag(ConnectorAttributes.PhysicalConnectorCouldNotBeCreated)).ToArray();
                    if (physiclaConnectorsInGroup.Any(i => i.Role != ConnectorRole.Master))
                        continue;

                    masterConnectorsList ??= new List<ConnectorData>();
                    masterConnectorsList.AddRange(physiclaConnectorsInGroup);
                }

                MasterConnectors = masterConnectorsList?.ToArray() ?? Array.Empty<ConnectorData>();
                MasterConnectionTypes = MasterConnectors.Length > 0 ? MasterConnectors.Select(conn => conn.ConnectionType).Distinct().ToArray() : Array.Empty<Guid>();
                // Device types come from the catalog item at the component's catalog path when
                // that path starts at the root catalog node.
                var catalogPath = CatalogPath.ParseEscaped(c.CatalogPath);
                IEnumerable<SuiteCatalogItem> candidateCatalogItems = null;
                if (catalogPath.Elements.Length > 0)
                {
                    var rootCatalogNode = catalogPath.Elements[0].Id;
                    if (rootCatalogNode == CatalogManager.RootPath.Id)
                    {
                        var catalogItem = catalogManager.GetCatalogItem(catalogPath);
                        if (catalogItem != null)
                            candidateCatalogItems = [catalogItem];
                    }
                }

                // Falls back to all catalog items with the component's part number when the path
                // is not under the root or has no item there.
                if (candidateCatalogItems == null)
                {
                    var partNumber = c.MainEngineeringComponent?.Product?.PartNumber;
                    if (!string.IsNullOrWhiteSpace(partNumber))
                        candidateCatalogItems = catalogManager.GetCatalogItemsForPartNumber(partNumber);
                }

                // Union of the device types of all candidates, without duplicates; empty when no
                // candidate was found.
                DeviceTypes = candidateCatalogItems?.SelectMany(current => current.DeviceTypes.Safe()).Distinct().ToArray() ?? Array.Empty<LocalizedIdentifier>();
            }

            public string OrderCode { get; }
            public bool IsPlc { get; }
            public ConnectorData[] KnownConnectors { get; }
            public ConnectorData[] MasterConnectors { get; }
            public Guid[] MasterConnectionTypes { get; }
            public LocalizedIdentifier[] DeviceTypes { get; }
        }

        private void RefreshCanExecute()
        {
            // generate the event only when the CanExecute() has actually changed
            var oldCanExecute = _canExecute;
            // Executable only when a selected product exists, is enabled and appears in the
            // product list now shown.
            _canExecute = _catalogViewModel.SelectedProduct is { } && _catalogViewModel.CurrentList is ProductListViewModel plvm
                          && _catalogViewModel.SelectedProduct.IsEnabled
                          && plvm.Items.Contains(_catalogViewModel.SelectedProduct);
            if (oldCanExecute != _canExecute)
                CanExecuteChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Not awaited here; exceptions surface through ExecutionTask.
        /// </summary>
        private void Execute()
        {
            _executionTask = ExecuteAsync();
        }

        private async Task ExecuteAsync()
        {
            try
            {
                // The dialog is closed before the selection is read.
                _catalogViewModel.Close?.Invoke();
                var selCatalogItem = _catalogViewModel.SelectedProduct?.CatalogItem;
                if (selCatalogItem == null)
                    return;

                // Skips components that already have the chosen order code, and components without
                // a product order code.
                var componentsToBeReplaced = _getSelectedComponents().Safe().Where(sc => sc.MainEngineeringComponent?.Product?.OrderCode is { } oc && oc != _catalogViewModel.SelectedProduct!.OrderCode).ToArray();
                if (componentsToBeReplaced.Length == 0)
                    return;

                var selection = await _catalogViewModel.SystemInstances.DialogService.ShowMessageDialogAsync(BuildConfirmationMessage(componentsToBeReplaced, selCatalogItem), Res.SuiteCore_ReplaceDevice, DialogIcon.Warning, DialogButtons.OkCancel);
                // A result of 1 from the OkCancel dialog is treated as cancel.
                if (selection == 1)
                    return;

                await ReplaceComponentsAsync(componentsToBeReplaced, selCatalogItem);

                await SyncTopologyViewAsync();
            }
            catch
            {
                // Syncs the topology even when a replacement throws, then rethrows so
                // ExecutionTask faults.
                await SyncTopologyViewAsync();
                throw;
            }
        }

        private Task SyncTopologyViewAsync() => _catalogViewModel.SystemInstances.MainNavigator?.WorkSpaceViewModel.TopologyDesigner?.SyncDatamodelAsync() ?? Task.CompletedTask;

        /// <summary>
        /// Works in two phases: it locks the networks of every component first, then replaces the
        /// components one at a time. It returns the pairs whose workflow reported success.
        /// </summary>
        private async Task<(SuiteComponent oldComponent, SuiteComponent newComponent)[]> ReplaceComponentsAsync(SuiteComponent[] componentsToBeReplaced, SuiteCatalogItem selCatalogItem)
        {
            var replacedComponents = new List<(SuiteComponent oldComponent, SuiteComponent newComponent)>();

            var busyHandles = new Dictionary<SuiteComponent, IDisposable>();
            try
            {
                var componentManager = _catalogViewModel.SystemInstances.ComponentManager;
                foreach (var componentToBeReplaced in componentsToBeReplaced)
                {
                    // Marks each network component and connection busy with LockAppCloseAndFileOps
                    // before any workflow starts, and keeps the handles per component.
                    var componentHandles = componentManager.ComponentGraph.GetNetworkComponents(componentToBeReplaced).Select(c => c.BusyService.SetBusy(BusyReasons.LockAppCloseAndFileOps));
                    var connectionHandles = componentManager.ComponentGraph.GetNetworkConnections(componentToBeReplaced).Select(c => c.BusyService.SetBusy(BusyReasons.LockAppCloseAndFileOps));
                    busyHandles.Add(componentToBeReplaced, componentHandles.Concat(connectionHandles).ToDisposable());
                }

                foreach (var componentToBeReplaced in componentsToBeReplaced)
                {
                    var wf = CreateWorkflow(componentToBeReplaced, selCatalogItem);
                    try
                    {
                        // Only workflows that return true are recorded; a false result still
                        // releases that component's locks.
                        if (await wf.ExecuteAsync())
                            replacedComponents.Add((wf.OldComponent, wf.NewComponent));
                    }
                    finally
                    {
                        // Releases this component's locks and syncs the topology right after its
                        // own workflow, while later components stay locked.
                        busyHandles[componentToBeReplaced].Dispose();
                        busyHandles.Remove(componentToBeReplaced);

                        await SyncTopologyViewAsync();
                    }
                }
            }
            finally
            {
                // Releases any locks still held if locking or a workflow throws; entries already
                // removed are not disposed again.
                busyHandles.Values.DisposeMany();
                busyHandles.Clear();
            }

            return replacedComponents.ToArray();
        }

        /// <summary>
        /// PLC components get the CoDeSys-specific workflow only when a CoDeSys instance is
        /// available; all other components use the generic workflow.
        /// </summary>
        private ReplaceComponentWorkflow CreateWorkflow(SuiteComponent component, SuiteCatalogItem catalogItem)
        {
            var si = _catalogViewModel.SystemInstances;
            return (si.CodesysManager.IsPlc(component) && si.CodesysManager.GetCoDeSys() != null) ? new ReplaceCodesysPlcComponentWorkflow(si.ComponentManager, component, catalogItem, si.CodesysManager.GetCoDeSys()!) : new ReplaceComponentWorkflow(si.ComponentManager, component, catalogItem);
        }

        /// <summary>
        /// For three names A, B, C the loop gives "A, B" plus the localized "and" plus "C". Index 0
        /// appends a comma, index 1 appends the conjunction, and the last index appends nothing.
        /// Two names give "A and B".
        /// </summary>
        private static string BuildConfirmationMessage(SuiteComponent[] componentsToBeReplaced, SuiteCatalogItem selCatalogItem)
        {
            if (componentsToBeReplaced.Length > 1)
            {
                var sb = new StringBuilder();
                for (var i = 0; i < componentsToBeReplaced.Length; ++i)
                {
                    sb.Append(componentsToBeReplaced[i].Name);
                    if (i < componentsToBeReplaced.Length - 2)
                        sb.Append(", ");
                    else if (i == componentsToBeReplaced.Length - 2)
                        sb.Append(" ").Append(Res.SuiteCore_And).Append(" ");
                }

                return string.Format(Res.SuiteCore_ReplaceMultipleDevicesMessage, sb, selCatalogItem.OrderCode);
            }

            return string.Format(Res.SuiteCore_ReplaceDeviceMessage, componentsToBeReplaced[0].Name, selCatalogItem.OrderCode);
        }

        /// <summary>
        /// Completed task when Execute has not run yet.
        /// </summary>
        public Task ExecutionTask => _executionTask ?? Task.CompletedTask;
    }
}
