/*
 * Shows the topology designer's logical graph as a TopologyTree and keeps the tree's selected
 * nodes in sync with the global SelectionManager in both directions. Changes made in the tree are
 * turned into select and deselect lists and sent to the manager with this view model as origin.
 * Changes from the manager are mapped back to tree nodes, and their ancestors are expanded, while
 * _recursionLock stops those edits from being echoed back. It also provides double-click
 * activation of components, renaming, and a context menu built from the current selection. Dispose
 * removes the three event subscriptions, including the one on the SelectionManager singleton.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.CustomControls;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.Managers.Settings;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.TopologyEditor.Helpers;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.ViewModels.TopologyDesigner;


namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
   public class NavigatorViewModel : BindableBase, IDisposable, IHaveContextMenu
   {
      #region Members

      private readonly SystemInstances _systemInstances;
      private readonly TopologyEditor.ViewModels.TopologyDesignerViewModel _topologyDesignerViewModel;

      #endregion //Members

      #region Construction

      public NavigatorViewModel(TopologyEditor.ViewModels.TopologyDesignerViewModel topologyDesignerViewModel, SystemInstances systemInstances)
      {
         _systemInstances = systemInstances;
         _topologyDesignerViewModel = topologyDesignerViewModel;
         TopologyTree = new TopologyTree(_topologyDesignerViewModel.LogicalTopologyGraph);

         TopologyTree.SubItemsChanged += TopologyTreeOnSubItemsChanged;

         SelectionManager.Instance.SelectionChanged += SelectionManagerOnSelectedItemsChanged;
         SelectedTreeNodes.CollectionChanged += OnSelectedTreeNodesOnCollectionChanged;
         // The command can run only when at least one selected node has a component, and it
         // activates only nodes whose vertex, view model and component are all non-null.
         TreeDoubleClickCommand = new RelayCommand(o =>
         {
            IEnumerable<SuiteComponent> components = SelectedTreeNodes.OfType<TopologyTreeNode>()
                                                                      .Select(item => item.Vertex?.ViewModel?.Component)
                                                                      .Where(component => component != null);
            InternalActivateComponents(components);
         }, o => SelectedTreeNodes.OfType<TopologyTreeNode>().Any(node => node.Vertex?.ViewModel?.Component != null));
      }

      /// <summary>
      /// When nodes are added to the tree, any new non-root node whose view model is already
      /// selected is put into SelectedTreeNodes. The growing list is passed on each match. This
      /// does not duplicate entries, because UpdateSelection first removes any node already held
      /// for the same view model.
      /// </summary>
      private void TopologyTreeOnSubItemsChanged(TreeItemCollection<TopologyTreeNode> collection, NotifyCollectionChangedAction action, System.Collections.IList newnodes, int newstartingindex, System.Collections.IList oldnodes, int oldstartingindex)
      {
         List<SelectableTopologyItemViewModelBase> selected = new List<SelectableTopologyItemViewModelBase>();
         // Removals and resets that bring no new nodes need no selection update.
         if (newnodes == null)
            return;
         foreach (var newNode in newnodes.OfType<TopologyTreeNode>())
         {
            if (newNode.Parent is TopologyTreeNode && newNode.Vertex.ViewModel.IsSelected)
            {
               selected.Add(newNode.Vertex.ViewModel);
               UpdateSelection(new SelectionChangedEventArgs(this, selected, new List<SelectableTopologyItemViewModelBase>()));
            }
         }
      }
      #endregion //Construction

      #region Properties

      public TopologyTree TopologyTree { get; }
      public ObservableRangeCollection<object> SelectedTreeNodes { get; } = new ObservableRangeCollection<object>();

      public ICommand TreeDoubleClickCommand { get; }

      #endregion //Properties

      #region IHaveContextMenuImplementation

      /// <summary>
      /// The menu is rebuilt on every read, so it always reflects the current selection.
      /// </summary>
      public IList<ContextMenuItemBaseViewModel> ContextMenuItems => GetNavigatorTreeContextMenu();

      #endregion

      public void Rename()
      {
         // Renaming needs exactly one selected entry, and that entry must be a TopologyTreeNode;
         // setting InEditMode puts that node into edit mode.
         if (SelectedTreeNodes.Count != 1)
         {
            return;
         }

         TopologyTreeNode node = SelectedTreeNodes.OfType<TopologyTreeNode>().FirstOrDefault();
         if (node != null)
         {
            node.InEditMode = true;
         }
      }

      /// <summary>
      /// Opens each component as a tab through MainNavigator.AddTabAsync inside an
      /// ActivateComponentsWorkflow. The workflow's task is not awaited, so the caller does not
      /// wait for the tabs.
      /// </summary>
      private void InternalActivateComponents(IEnumerable<SuiteComponent> components)
      {
         var workflow = new ActivateComponentsWorkflow(
            _systemInstances.ProductInstallationHelper,
            _systemInstances.ComponentManager,
            _systemInstances.TelemetryManager,
            components,
            (component1, progress) => _systemInstances.MainNavigator.AddTabAsync(component1, progress)
         );
         workflow.ExecuteAsync();
      }

      /// <summary>
      /// The menu is based on the SelectionManager's TopologyComponentViewModel selection, not on
      /// SelectedTreeNodes. With nothing selected it offers paste and the catalog popup. With two
      /// items selected it shows the common items and delete. With one item it also adds paste,
      /// rename and scan entries for that component.
      /// </summary>
      private IList<ContextMenuItemBaseViewModel> GetNavigatorTreeContextMenu()
      {
         var menuItems = new List<ContextMenuItemBaseViewModel>();
         var topoVms = SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModel>()
                                       .ToList();

         var itemCount = topoVms.Count;
         if (itemCount == 0)
         {
            ComponentContextMenuHelper.AddContextMenuForNoSelectedItem(menuItems, this, _topologyDesignerViewModel.PasteCommand, _topologyDesignerViewModel.OpenCatalogPopupCommand);
            return menuItems;
         }

         //Selected items
         ComponentContextMenuHelper.AddCommonContextMenuItems(menuItems, itemCount, this,
                                                              _topologyDesignerViewModel.ActivateSelectedItemsCommand,
                                                              _topologyDesignerViewModel.CopyCommand);
         
         if (itemCount == 1)
         {
            // This paste command's CanExecute is always false, so the entry is shown but disabled.
            ComponentContextMenuHelper.AddPasteContextMenuItem(menuItems, this,
                                                               new RelayCommand(o => { }, o => false));
         }

         ComponentContextMenuHelper.AddDeleteContextMenuItem(menuItems, this,
                                                             _topologyDesignerViewModel.DeleteSelectedItemsCommand);

         if (itemCount == 1)
         {
            // Rename is enabled only while exactly one component is selected and that component's
            // CheckRenameAllowed returns true.
            ComponentContextMenuHelper.AddRenameContextMenuItem(menuItems, this,
                                                                new RelayCommand(o => Rename(),
                                                                                 o => SelectionManager.Instance.TryGetSingleSelectedItem(out TopologyComponentViewModel item) && item.CheckRenameAllowed()));
         }
         if (itemCount == 1)
         {
            // The flag passed here tells the helper whether GetCoDeSys returns a CODESYS instance.
            ComponentContextMenuHelper.AddScanContextMenuItems(menuItems, topoVms[0].Component, this, _systemInstances.CodesysManager.GetCoDeSys() != null,
                                                               _topologyDesignerViewModel.EtherCatScanCommand,
                                                               _topologyDesignerViewModel.ApScanCommand,
                                                               _topologyDesignerViewModel.IOLinkScanCommand);
         }

         return menuItems;
      }

      #region Events

      /// <summary>
      /// Set while UpdateSelection edits SelectedTreeNodes, so that those edits are not sent back
      /// to the SelectionManager as if the user made them.
      /// </summary>
      private bool _recursionLock = false;

      /// <summary>
      /// Computes the difference between the tree and the manager. For example, if the tree holds
      /// nodes for A and B and the manager holds B and C, then A is selected and C is deselected.
      /// Passing this as origin makes SelectionManagerOnSelectedItemsChanged ignore the resulting
      /// event.
      /// </summary>
      private void OnSelectedTreeNodesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
      {
         if (_recursionLock) return;

         List<SelectableTopologyItemViewModelBase> selectElements = new List<SelectableTopologyItemViewModelBase>();
         List<SelectableTopologyItemViewModelBase> deselectElements = new List<SelectableTopologyItemViewModelBase>();
         // The query is lazy and is evaluated again for each Contains call in the second loop.
         IEnumerable<TopologyComponentViewModel> nodes = SelectedTreeNodes.OfType<TopologyTreeNode>().Select(item => item.Vertex.ViewModel);
         foreach (TopologyComponentViewModel selectedItem in nodes)
         {
            if (!SelectionManager.Instance.SelectedItems.Contains(selectedItem))
            {
               selectElements.Add(selectedItem);
            }
         }

         foreach (TopologyComponentViewModel vm in SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModel>())
         {
            if (!nodes.Contains(vm))
            {
               deselectElements.Add(vm);
            }
         }
         SelectionManager.Instance.UpdateSelection(this, selectElements, deselectElements);
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      /// <summary>
      /// The handlers are removed whatever the value of disposing.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
         TopologyTree.SubItemsChanged -= TopologyTreeOnSubItemsChanged;
         SelectionManager.Instance.SelectionChanged -= SelectionManagerOnSelectedItemsChanged;
         SelectedTreeNodes.CollectionChanged -= OnSelectedTreeNodesOnCollectionChanged;
      }

      private void SelectionManagerOnSelectedItemsChanged(object sender, Zallevia.ToolSuite.Managers.Selection.SelectionChangedEventArgs args)
      {
         // Events this view model raised itself are skipped, so the tree is not rewritten with the
         // selection it just sent.
         if (args.Origin != null && args.Origin.Equals(this)) return;
         UpdateSelection(args);
      }

      /// <summary>
      /// Applies a manager selection change to the tree. All removals are collected first, then
      /// applied, then additions are made, with _recursionLock held around the edits. View models
      /// that have no node in the tree are skipped.
      /// </summary>
      private void UpdateSelection(SelectionChangedEventArgs args)
      {
         List<TopologyTreeNode> newSelectedNodes = new List<TopologyTreeNode>();
         List<object> removedSelectedNodes = new List<object>();
         foreach (SelectableTopologyItemViewModelBase deselectedItem in args.DeselectedItems)
         {
            // Only the first node found for each deselected view model is removed.
            var oldSelectedNodes = SelectedTreeNodes.OfType<TopologyTreeNode>().Where(item => item.Vertex.ViewModel == deselectedItem).ToList();
            if (oldSelectedNodes.Any())
            {
               removedSelectedNodes.Add(oldSelectedNodes.First());
            }
         }

         foreach (TopologyComponentViewModel selectedItem in args.SelectedItems.OfType<TopologyComponentViewModel>())
         {
            var treeNode = TopologyTree.GetAllItems().FirstOrDefault(node => node.Vertex.ViewModel == selectedItem);

            // Any node already held for this view model is removed before the tree's node is
            // added, so each selected view model ends up with one entry.
            foreach (var vm in SelectedTreeNodes.OfType<TopologyTreeNode>().Where(item => item.Vertex.ViewModel == selectedItem))
            {
               removedSelectedNodes.Add(vm);
            }

            if (treeNode != null)
            {
               newSelectedNodes.Add(treeNode);
            }
         }

         _recursionLock = true;
         foreach (var removed in removedSelectedNodes)
         {
            SelectedTreeNodes.Remove(removed);
         }

         foreach (var tn in newSelectedNodes)
         {
            SelectedTreeNodes.Add(tn);

            // Expands every ancestor up to the first parent that is not a TopologyTreeNode, so the
            // new selection is visible.
            TopologyTreeNode currentNode = tn.Parent as TopologyTreeNode;
            while (currentNode != null)
            {
               currentNode.IsExpanded = true;
               currentNode = currentNode.Parent as TopologyTreeNode;
            }
         }
         _recursionLock = false;
      }
      #endregion
   }
}
