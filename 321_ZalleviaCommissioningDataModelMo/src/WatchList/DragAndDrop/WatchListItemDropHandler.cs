/*
 * Drop handler for GongSolutions drag-and-drop that moves or copies watch-list items. DragOver
 * checks the drop with CanAcceptData, then sets the move effect and the custom highlight adorner,
 * and adjusts an insert index using two flags that persist across successive DragOver calls. Drop
 * removes the dragged items from their source list unless it is a copy, then inserts them into the
 * target list at the insert index, correcting that index for removals ahead of it. IsDropOperation
 * is set on each DragOver and cleared when Drop inserts the items or finds no data.
 */
using GongSolutions.Wpf.DragDrop;
using GongSolutions.Wpf.DragDrop.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList.DragAndDrop
{
    public sealed class WatchListItemDropHandler : IDropTarget
    {

        /// <summary>
        /// Holds the last non-empty target list seen in DragOver while the hovered item was not the
        /// dragged one; Drop clears it after inserting.
        /// </summary>
        private IList _previousDestinationList;

        /// <summary>
        /// Set when the hovered item is the one right after the dragged item; on a later pass where
        /// the out-of-range flag is also set, the index is bumped by one and this flag is cleared.
        /// </summary>
        private bool _insertIndexModifier;

        /// <summary>
        /// Records that the previous DragOver's index fell outside the target list and was clamped
        /// to its last position; it is reset at the start of each evaluation.
        /// </summary>
        private bool _outOfRangeActivateBottom;

        public void DragEnter(IDropInfo dropInfo)
        {
        }

        public void DragOver(IDropInfo dropInfo)
        {
            this.IsDropOperation = true;
            if (CanAcceptData(dropInfo))
            {
                dropInfo.Effects = DragDropEffects.Move;
                dropInfo.DropTargetAdorner = typeof(CustomDropTargetHighlightAdorner);

                var collectionList = dropInfo.TargetCollection.TryGetList();

                // When filtering makes the two indexes differ, the unfiltered one is used, so the
                // position refers to the underlying list rather than the filtered view.
                int index = dropInfo.InsertIndex != dropInfo.UnfilteredInsertIndex ? dropInfo.UnfilteredInsertIndex : dropInfo.InsertIndex;

                if (this._insertIndexModifier && this._outOfRangeActivateBottom)
                {
                    index++;
                    this._insertIndexModifier = false;
                }

                this._outOfRangeActivateBottom = false;

                // An index at or past the end is clamped; for example, 4 items and index 4 give
                // index 3 and set the flag, while an empty list gives 0.
                if (index < 0 ||
                    index + 1 > collectionList.Count)
                {
                    index = collectionList.Count > 0 ? collectionList.Count - 1 : 0;
                    this._outOfRangeActivateBottom = true;
                }

                bool removedItem = false;
                // Within the same control, the hovered item is compared with the dragged item and
                // then with the item right after it in the source list; the first match counts as
                // hovering over itself.
                if (collectionList.Count > 0 && dropInfo.DragInfo.VisualSource == dropInfo.VisualTarget)
                {
                    if (dropInfo.DragInfo.SourceCollection.TryGetList()[dropInfo.DragInfo.SourceIndex] == collectionList[index])
                    {
                        removedItem = true;
                    }
                    else if (dropInfo.DragInfo.SourceCollection.TryGetList().Count > dropInfo.DragInfo.SourceIndex + 1 &&
                             dropInfo.DragInfo.SourceCollection.TryGetList()[dropInfo.DragInfo.SourceIndex + 1] == collectionList[index])
                    {
                        this._insertIndexModifier = true;
                    }
                }

                if (collectionList.Count != 0 && !removedItem)
                {
                    this._previousDestinationList = collectionList;
                }
            }
        }

        public void DragLeave(IDropInfo dropInfo)
        {
        }

        public bool IsDropOperation { get; set; }

        public void Drop(IDropInfo dropInfo)
        {
            if (dropInfo?.DragInfo is null)
            {
                return;
            }

            // Uses the same preference for the unfiltered index as DragOver; this is the position
            // in the underlying target list.
            var start = dropInfo.InsertIndex != dropInfo.UnfilteredInsertIndex ? dropInfo.UnfilteredInsertIndex : dropInfo.InsertIndex;

            var destinationList = dropInfo.TargetCollection.TryGetList();

            // ToList takes a snapshot before the source list is changed below.
            var data = ExtractData(dropInfo.Data)?.ToList();

            if (data is null)
            {
                this.IsDropOperation = false;

                return;
            }

            // Items are removed from the source unless they come from another control, the copy
            // key state is held and the source item is not a ListBoxItem; in that case they are
            // copied.
            if (dropInfo.DragInfo.VisualSource == dropInfo.VisualTarget ||
                !dropInfo.KeyStates.HasFlag(dropInfo.DragInfo.DragDropCopyKeyState) ||
                dropInfo.DragInfo.VisualSourceItem is ListBoxItem)
            {
                var sourceList = dropInfo.DragInfo.SourceCollection.TryGetList();

                foreach (var o in data)
                {
                    var index = sourceList.IndexOf(o);

                    if (index != -1)
                    {
                        sourceList.RemoveAt(index);

                        // Removing an item ahead of the insert point in the same list shifts later
                        // items up, so start moves back; for example, moving the item at index 1
                        // to start 4 removes it and inserts at 3.
                        if (Equals(sourceList, destinationList) && index < start)
                        {
                            --start;
                        }
                    }
                }
            }

            foreach (var o in data)
            {
                // Incrementing start keeps several dropped items in their original order.
                destinationList.Insert(start++, o);

                // NOTE: The collection could have changed, so discard the saved destination list.
                this._previousDestinationList = null;
            }

            this.IsDropOperation = false;
        }

        /// <summary>
        /// Rejects drops with no drag info, from another drag-drop context, or onto the center of
        /// the tree item being dragged. Within one collection it only needs a list to be
        /// obtainable. Across collections the target must be non-null, type-compatible with the
        /// data and not inside the dragged item.
        /// </summary>
        private static bool CanAcceptData(IDropInfo dropInfo)
        {
            if (dropInfo?.DragInfo is null)
            {
                return false;
            }

            if (!dropInfo.IsSameDragDropContextAsSource)
            {
                return false;
            }

            if (dropInfo.InsertPosition.HasFlag(RelativeInsertPosition.TargetItemCenter) &&
                dropInfo.VisualTargetItem is TreeViewItem &&
                dropInfo.VisualTargetItem == dropInfo.DragInfo.VisualSourceItem)
            {
                return false;
            }

            if (Equals(dropInfo.DragInfo.SourceCollection, dropInfo.TargetCollection))
            {
                return dropInfo.TargetCollection.TryGetList() != null;
            }

            if (dropInfo.TargetCollection == null)
            {
                return false;
            }

            return TestCompatibleTypes(dropInfo.TargetCollection, dropInfo.Data) &&
                   !IsChildOf(dropInfo.VisualTargetItem, dropInfo.DragInfo.VisualSourceItem);
        }

        private static IEnumerable<object> ExtractData(object data)
        {
            // A string is treated as one item rather than as its characters; any other single
            // object becomes a one-element sequence.
            if (data is IEnumerable enumerable && !(enumerable is string))
            {
                return enumerable.Cast<object>();
            }

            return Enumerable.Repeat(data, 1);
        }

        /// <summary>
        /// Walks up the chain of ItemsControls that own each container and returns true if the
        /// dragged item is among them, which would mean dropping an item into itself.
        /// </summary>
        private static bool IsChildOf(UIElement targetItem, UIElement sourceItem)
        {
            var parentItemsControl = ItemsControl.ItemsControlFromItemContainer(targetItem);

            while (parentItemsControl != null)
            {
                if (parentItemsControl == sourceItem)
                {
                    return true;
                }

                parentItemsControl = ItemsControl.ItemsControlFromItemContainer(parentItemsControl);
            }
            return false;
        }

        private static bool TestCompatibleTypes(IEnumerable target, object data)
        {
            // Collects T for every IEnumerable<T> the target implements and accepts the data if
            // its common base class is assignable to any of them; a target with no such interface
            // accepts data only if it is an IList.
            TypeFilter typeFilter = (t, o) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>);

            var ienumerables = target.GetType().FindInterfaces(typeFilter, null).Select(x => x.GetGenericArguments().Single()).ToList();

            if (ienumerables.Any())
            {
                var dataType = TypeUtilities.GetCommonBaseClass(ExtractData(data));

                return ienumerables.Any(t => t.IsAssignableFrom(dataType));
            }
            else
            {
                return target is IList;
            }
        }
    }
}
