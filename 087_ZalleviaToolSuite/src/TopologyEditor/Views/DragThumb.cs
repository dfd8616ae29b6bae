/*
 * A Thumb on a topology component that moves every selected component together while it is
 * dragged, and opens the component on double-click. Each DragDelta clamps the move so the group
 * cannot pass the canvas's left or top edge, and skips an axis where an item's far edge plus 100
 * would reach the scroll limit. The first delta of a drag sends a start message to the parent and
 * sets _dragInProgress; a left-button release clears the flag and sends the done message.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Zallevia.ToolSuite.Core.Environment;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;

namespace Zallevia.ToolSuite.TopologyEditor.Views
{
    public class DragThumb : Thumb
    {
        /// <summary>
        /// The DataContext of this Thumb belongs to a TopologyComponentViewModel.
        /// </summary>
        public DragThumb()
        {
            DragDelta += DragThumb_DragDelta;
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
            // Finishing a drag needs a released left button; modifier clicks outside a drag are
            // left to selection handling.
            if (e.ChangedButton != MouseButton.Left || e.LeftButton != MouseButtonState.Released)
            {
                return;
            }

            // Only a selected component whose DataContext is of the base view model type ends a
            // drag.
            if (this.DataContext is not TopologyComponentViewModelBase viewModel || !viewModel.IsSelected)
            {
                return;
            }
            
            // A release with no modifier goes on even if no DragDelta came, so a plain click on a
            // selected item also sends the done message.
            if (Keyboard.Modifiers != ModifierKeys.None && !_dragInProgress)
            {
                return;
            }

            _dragInProgress = false;
            viewModel.Parent?.OnDoneDraggingMessage(viewModel);
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // Runs the open command only when the view model is a TopologyComponentViewModel with
            // a command set. The event is marked handled either way.
            if (this.DataContext is TopologyComponentViewModel { OpenComponentCommand: { } executableCommand } viewModel)
            {
                executableCommand.Execute(viewModel);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Set on the first DragDelta of a drag and cleared on left-button release, so the start
        /// message goes out once per drag.
        /// </summary>
        private bool _dragInProgress;

        private void DragThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if (this.DataContext is TopologyComponentViewModelBase viewModelBase && viewModelBase.Parent != null)
            {
                // The context menu is switched off for any item being dragged, whether or not it
                // is selected.
                viewModelBase.Parent.IsContextMenuEnabled = false;
            }

            if (this.DataContext is not TopologyComponentViewModelBase { IsSelected: true, Parent: not null } viewModel)
            {
                return;
            }

            var designerCanvas = viewModel.Parent;
            double zoom = designerCanvas.Zoom;

            if (designerCanvas.LinkedScrollViewer is not ScrollViewer scrollViewer)
            {
                return;
            }

            var selectedItems = SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModelBase>().ToList();
            // The group's edge is taken over all selected items before any moves, so every item
            // gets the same delta. A NaN position counts as 0, which stops the group from moving
            // left or up at all.
            var minLeft = selectedItems.Select(i => double.IsNaN(i.Left) ? 0 : i.Left).DefaultIfEmpty(double.MaxValue).Min();
            var minTop  = selectedItems.Select(i => double.IsNaN(i.Top)  ? 0 : i.Top).DefaultIfEmpty(double.MaxValue).Min();

            foreach (var item in selectedItems)
            {
                item.IsMoving = true;

                double left = item.Left;
                double top  = item.Top;

                // Example: with minLeft 30 and a HorizontalChange of -50, the delta is clamped to
                // -30, so the leftmost item stops at 0 and the others keep their spacing.
                var deltaHorizontal = Math.Max(-minLeft, e.HorizontalChange);
                var deltaVertical   = Math.Max(-minTop,  e.VerticalChange);

                // Limits are in canvas units: the scroll sizes are divided by zoom, and the larger
                // of the extent and the visible far edge is used. Example: ExtentWidth 2000 at
                // zoom 2 gives 1000. An item at Left 800 with Width 60 moves by +30, since 990 <
                // 1000, but a move of +50 reaches 1010 and is skipped.
                double horizontalScrollLimit = Math.Max(scrollViewer.ExtentWidth  / zoom, (scrollViewer.ActualWidth + scrollViewer.HorizontalOffset) / zoom);
                double verticalScrollLimit   = Math.Max(scrollViewer.ExtentHeight / zoom, (scrollViewer.ActualHeight + scrollViewer.VerticalOffset) / zoom);
                const  int scrollExtent      = 100;

                // Each axis is tested and translated on its own, so a move blocked on one axis
                // still happens on the other.
                if (left + item.Width + scrollExtent + deltaHorizontal < horizontalScrollLimit)
                {
                    item.Translate(deltaHorizontal, 0);
                }

                if (top + item.Height + scrollExtent + deltaVertical < verticalScrollLimit)
                {
                    item.Translate(0, deltaVertical);
                }
            }

            if (!_dragInProgress)
            {
                _dragInProgress = true;
                viewModel.Parent?.OnStartDraggingMessage(viewModel);
            }

            // Marking the delta handled keeps it from reaching handlers further up the tree.
            e.Handled = true;
        }
    }
}
