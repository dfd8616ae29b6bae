/*
 * Provides a bool attached property that, when turned on for a FrameworkElement, hooks tunnelling
 * mouse-down and mouse-up handlers. These handlers turn clicks on the element into selection
 * changes for its DataContext item through SelectionManager. Both handlers walk up the visual tree
 * to the nearest TopologyDesigner and focus it if keyboard focus is not already inside it.
 * Mouse-down handles right-clicks, Ctrl/Shift toggling and plain selection of an unselected item.
 * Mouse-up then narrows a multi-selection to the clicked item on a plain left click when no drag
 * is in progress, so pressing a member of a group leaves the group intact until release.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.TopologyEditor.Views;
using Zallevia.Suite.Design.Extensions;

namespace Zallevia.ToolSuite.TopologyEditor.AttachedProperties
{
	public static class SelectionProps
	{
		public static readonly DependencyProperty EnabledForSelectionProperty = DependencyProperty.RegisterAttached("EnabledForSelection", typeof(bool), typeof(SelectionProps), new FrameworkPropertyMetadata(false, OnEnabledForSelectionChanged));

		public static bool GetEnabledForSelection(DependencyObject d)
		{
			return (bool)d.GetValue(EnabledForSelectionProperty);
		}

		public static void SetEnabledForSelection(DependencyObject d, bool value)
		{
			d.SetValue(EnabledForSelectionProperty, value);
		}

		private static void OnEnabledForSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// The direct cast means the property may only be set on FrameworkElements; any other
			// DependencyObject throws here.
			FrameworkElement frameworkElement = (FrameworkElement)d;
			// WPF raises this callback only when the value actually changes, so setting true twice
			// does not attach the handlers twice, and false detaches them.
			if ((bool)e.NewValue)
			{
				frameworkElement.PreviewMouseDown += Fe_PreviewMouseDown;
				frameworkElement.PreviewMouseUp += FePrevOnMouseUp;
			}
			else
			{
				frameworkElement.PreviewMouseDown -= Fe_PreviewMouseDown;
				frameworkElement.PreviewMouseUp -= FePrevOnMouseUp;
			}
		}

		private static void FePrevOnMouseUp(object sender, MouseButtonEventArgs e)
		{
			DependencyObject dependencyObject = (FrameworkElement)sender;
			TopologyDesignerViewModel topologyDesignerViewModel = null;
			TopologyDesigner topologyDesigner = null;
			// The search starts at the sender's parent and stops at the first TopologyDesigner
			// found, whether or not focus had to move.
			while ((dependencyObject = VisualTreeHelper.GetParent(dependencyObject)) != null)
			{
				topologyDesigner = dependencyObject as TopologyDesigner;
				if (topologyDesigner != null)
				{
					topologyDesignerViewModel = topologyDesigner.DataContext as TopologyDesignerViewModel;
					if (topologyDesigner.IsKeyboardFocusWithin)
					{
						break;
					}
					topologyDesigner.Focus();
					break;
				}
			}
			if (topologyDesigner == null || topologyDesignerViewModel == null)
			{
				return;
			}
			SelectableTopologyItemViewModelBase selectableTopologyItemViewModelBase = ((FrameworkElement)sender).DataContext as SelectableTopologyItemViewModelBase;
			// Example: three items selected, plain left release on one of them, no drag in
			// progress, so the selection shrinks to that one item. Any Ctrl or Shift modifier, a
			// single-item selection or a finished drag leaves the selection as it is.
			if (selectableTopologyItemViewModelBase != null && !topologyDesignerViewModel.IsDragInProgress && SelectionManager.Instance.SelectedItemsCount > 1 && (Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) == 0 && e.ChangedButton == MouseButton.Left)
			{
				SelectionManager.Instance.SelectItem(typeof(SelectionProps), selectableTopologyItemViewModelBase);
				Keyboard.Focus(topologyDesigner);
			}
		}

		private static void Fe_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			// A left press whose source passes the StopSelectionPropagation check returns before
			// any focus or selection change; right presses skip this check.
			if (e.ChangedButton == MouseButton.Left && (e.OriginalSource as DependencyObject).HasDependencyPropertyValueOnParentFrameworkElements(SelectionStopProps.StopSelectionPropagationProperty, true))
			{
				return;
			}
			DependencyObject dependencyObject = (FrameworkElement)sender;
			TopologyDesigner topologyDesigner = null;
			while ((dependencyObject = VisualTreeHelper.GetParent(dependencyObject)) != null)
			{
				topologyDesigner = dependencyObject as TopologyDesigner;
				if (topologyDesigner != null)
				{
					if (topologyDesigner.IsKeyboardFocusWithin)
					{
						break;
					}
					topologyDesigner.Focus();
					break;
				}
			}
			if (!(((FrameworkElement)sender).DataContext is SelectableTopologyItemViewModelBase selectableTopologyItemViewModelBase))
			{
				return;
			}
			// A right press selects the item only when it is not already selected, so a group
			// stays intact under the right-click, and marking it handled stops further routing of
			// the press.
			if (e.ChangedButton == MouseButton.Right)
			{
				if (!SelectionManager.Instance.SelectedItems.Contains(selectableTopologyItemViewModelBase))
				{
					SelectionManager.Instance.SelectItem(typeof(SelectionProps), selectableTopologyItemViewModelBase);
				}
				e.Handled = true;
			}
			else if ((Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) != 0)
			{
				// With Ctrl or Shift held, a press toggles only this item in or out of the
				// existing selection.
				if (selectableTopologyItemViewModelBase.IsSelected)
				{
					SelectionManager.Instance.DeselectItem(typeof(SelectionProps), selectableTopologyItemViewModelBase);
				}
				else
				{
					SelectionManager.Instance.AddItemToSelection(typeof(SelectionProps), selectableTopologyItemViewModelBase);
				}
			}
			else if (!selectableTopologyItemViewModelBase.IsSelected)
			{
				// A plain press on an unselected item replaces the selection; a press on an
				// already selected item changes nothing here and leaves narrowing to the mouse-up
				// handler.
				SelectionManager.Instance.SelectItem(typeof(SelectionProps), selectableTopologyItemViewModelBase);
				if (topologyDesigner != null)
				{
					Keyboard.Focus(topologyDesigner);
				}
			}
			// Every press that reaches this point, right-clicks included, ends edit mode on the
			// item's Parent.
			selectableTopologyItemViewModelBase.Parent.DeactivateEditMode();
		}
	}
}
