using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Extensions;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Helpers
{
    public static class MultiListViewSelectionHelperExtensions
    {
        // Flag to suppress recursive event handling
        private static bool _suppressSelectionChanged = false;

        // Track Ctrl and Shift key states
        private static bool IsCtrlPressed => Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
        private static bool IsShiftPressed => Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);

        /// <summary>
        /// Handle selection logic for a Child ListView
        /// </summary>
        /// <param name="parentListView">ListView</param>
        /// <param name="senderChildList">The ListView where selection changed</param>
        /// <param name="lastClickedItem">The Last clicked Item</param>
        public static void OnChildListSelectionChanged(this ItemsControl parentListView, ItemsControl senderChildList, object lastClickedItem)
        {
            // Exit early if changes are being suppressed to prevent recursion
            if (_suppressSelectionChanged) return;

            if (parentListView == null) return;

            // Gather all inner ListBoxes inside containers
            var innerListViews = parentListView.Items.Cast<object>()
                .Select(parentListView.ItemContainerGenerator.ContainerFromItem) // Get each ListBox Item
                .OfType<FrameworkElement>() // Get ListBoxItem
                .Select(container => container.FindVisualChild<ListBox>()) // Get ListBox from inside container
                .Where(innerList => innerList != null) // Not null
                .ToList(); // Convert to list

            if (IsCtrlPressed && IsShiftPressed)
            {
                // Ctrl and Shift are pressed and more than 1 lists are selected
                if (innerListViews.Select(innerList => innerList.SelectedItems.Count > 0).ToList().Where(o => o).Count() > 1)
                {
                    HandleExtendedSelection(innerListViews, lastClickedItem);
                }
            } else if (!IsCtrlPressed)
            {
                foreach (var innerList in innerListViews)
                {
                    // Skip the originating ListView
                    if (innerList != senderChildList)
                    {
                        // Clear selections in another inner ListView
                        _suppressSelectionChanged = true;
                        innerList.SelectedItems.Clear();
                        _suppressSelectionChanged = false;
                        // Get containing ListBoxItem
                        var innerParent = innerList.FindVisualParent<ListBoxItem>();
                        if (innerParent != null)
                        {
                            innerParent.IsSelected = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handle Extended Selection (shift) across multiple ListView
        /// </summary>
        /// <param name="innerListViews"></param>
        private static void HandleExtendedSelection(List<ListBox> innerListViews, object lastClickedItem)
        {
            var selectedRange = SelectedIndices(innerListViews, lastClickedItem);
            if (selectedRange.Count > 0)
            {
                // First and last selected indices
                var firstSelected = selectedRange.First();
                var lastSelected = selectedRange.Last();

                // Suppress recursion while the range is selected
                _suppressSelectionChanged = true;
                for (int outerIndex = firstSelected.OuterIndex; outerIndex <= lastSelected.OuterIndex; outerIndex++)
                {
                    var isFirstSelected = outerIndex == firstSelected.OuterIndex;
                    var isLastSelected = outerIndex == lastSelected.OuterIndex;
                    var startIndex = isFirstSelected ? firstSelected.InnerIndex : 0;
                    var endIndex = isLastSelected ? lastSelected.InnerIndex : innerListViews[outerIndex].Items.Count - 1; 
                    innerListViews[outerIndex].SelectedItems.Clear();
                    
                    for (int innerIndex = startIndex; innerIndex <= endIndex; innerIndex++)
                    {
                        var selectedItem = innerListViews[outerIndex].Items[innerIndex];
                        innerListViews[outerIndex].SelectedItems.Add(selectedItem);
                    }
                }
                _suppressSelectionChanged = false;
            }
        }

        /// <summary>
        /// Get all indices that result in a consequent Shift selection
        /// </summary>
        /// <param name="innerListViews"></param>
        private static List<(int OuterIndex, int InnerIndex)> SelectedIndices(List<ListBox> innerListViews, object lastClickedItem)
        {
            var selectedIndices = new List<(int OuterIndex, int InnerIndex)>();
            _suppressSelectionChanged = true;
            // Bool to check if a valid item has already been selected
            bool firstElementSelected = false;
            for (int outerIndex = 0; outerIndex < innerListViews.Count; outerIndex++)
            {
                ListBox innerListView = innerListViews[outerIndex];
                var item = (lastClickedItem as ListBoxItem)?.Content;
                for (int innerIndex = 0; innerIndex < innerListView.Items.Count; innerIndex++)
                {
                    var currentItem = innerListView.Items[innerIndex];
                    if (!firstElementSelected && Equals(currentItem, item))
                    {
                        innerListView.SelectedItems.Clear();
                        selectedIndices.Add((outerIndex, innerIndex));
                        firstElementSelected = true;
                    }
                    if (!innerListView.Items.Contains(item) && innerListView.SelectedItems.Contains(currentItem))
                    {
                        selectedIndices.Add((outerIndex, innerIndex));
                    }
                }
            }
            _suppressSelectionChanged = false;
            return selectedIndices;
        }
    }

}
