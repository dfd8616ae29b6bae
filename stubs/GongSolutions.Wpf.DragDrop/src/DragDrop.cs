// Stand-in for GongSolutions.Wpf.DragDrop (gong-wpf-dragdrop, not served for this build): the drop handler contract, the
// drop information a handler reads and sets, the attached properties and the drop target adorners, with the members the
// drives UI (067: the process data page's drop handler and its highlight adorner), the commissioning watch list (321:
// its drop handler moves or copies items between lists, its adorner draws the insert line) and the CPX-AP terminal controls
// (045: the mouse position over a module) and the suite's catalog, scan lists and topology designer (087: the dragged
// items, the default drag handler, the drop hint) use. WPF only; it compiles and
// keeps the values it is given, it starts no drag operation itself.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;

namespace GongSolutions.Wpf.DragDrop
{
    /// <summary>Where a drop lands relative to the item under the mouse.</summary>
    [Flags]
    public enum RelativeInsertPosition
    {
        None = 0,
        BeforeTargetItem = 1,
        AfterTargetItem = 2,
        TargetItemCenter = 4,
    }

    /// <summary>What is being dragged and where it comes from.</summary>
    public interface IDragInfo
    {
        object Data { get; set; }

        IEnumerable SourceCollection { get; }

        object SourceItem { get; }

        /// <summary>The selected items the drag started with (the source item alone when nothing else is selected).</summary>
        IEnumerable SourceItems { get; }

        int SourceIndex { get; }

        /// <summary>Where the mouse grabbed the dragged item, relative to its container.</summary>
        Point PositionInDraggedItem { get; }

        /// <summary>The control the drag started from.</summary>
        UIElement VisualSource { get; }

        /// <summary>The item container the drag started from.</summary>
        UIElement VisualSourceItem { get; }

        /// <summary>The key that turns the drag into a copy.</summary>
        DragDropKeyStates DragDropCopyKeyState { get; }

        /// <summary>The drop effects the drag allows.</summary>
        DragDropEffects Effects { get; set; }
    }

    /// <summary>The drop in progress: the dragged data, the target and where it would be inserted.</summary>
    public interface IDropInfo
    {
        object Data { get; set; }

        IDragInfo DragInfo { get; }

        object TargetItem { get; }

        IEnumerable TargetCollection { get; }

        CollectionViewGroup TargetGroup { get; }

        UIElement VisualTarget { get; }

        UIElement VisualTargetItem { get; }

        Orientation VisualTargetOrientation { get; }

        FlowDirection VisualTargetFlowDirection { get; }

        int InsertIndex { get; }

        /// <summary>The insert index in the unfiltered, ungrouped source collection.</summary>
        int UnfilteredInsertIndex { get; }

        RelativeInsertPosition InsertPosition { get; }

        /// <summary>The mouse position relative to the visual target.</summary>
        Point DropPosition { get; }

        /// <summary>The keys held while dragging.</summary>
        DragDropKeyStates KeyStates { get; }

        /// <summary>Whether source and target share the same drag and drop context.</summary>
        bool IsSameDragDropContextAsSource { get; }

        Type DropTargetAdorner { get; set; }

        DragDropEffects Effects { get; set; }
    }

    /// <summary>A view model that items are dragged from.</summary>
    public interface IDragSource
    {
        void StartDrag(IDragInfo dragInfo);

        bool CanStartDrag(IDragInfo dragInfo);

        void Dropped(IDropInfo dropInfo);

        void DragDropOperationFinished(DragDropEffects operationResult, IDragInfo dragInfo);

        void DragCancelled();

        bool TryCatchOccurredException(Exception exception);
    }

    /// <summary>What a drop target is told while the drag shows its hints.</summary>
    public interface IDropHintInfo
    {
    }

    /// <summary>A view model that accepts drops.</summary>
    public interface IDropTarget
    {
        void DragOver(IDropInfo dropInfo);

        void Drop(IDropInfo dropInfo);
    }

    public class DragInfo : IDragInfo
    {
        public DragInfo(object data, IEnumerable sourceCollection, object sourceItem, int sourceIndex)
        {
            Data = data;
            SourceCollection = sourceCollection;
            SourceItem = sourceItem;
            SourceItems = Enumerable.Repeat(sourceItem, sourceItem == null ? 0 : 1).ToList();
            SourceIndex = sourceIndex;
        }

        public object Data { get; set; }

        public IEnumerable SourceCollection { get; }

        public object SourceItem { get; }

        public IEnumerable SourceItems { get; set; }

        public int SourceIndex { get; }

        public Point PositionInDraggedItem { get; set; }

        public UIElement VisualSource { get; set; }

        public UIElement VisualSourceItem { get; set; }

        public DragDropKeyStates DragDropCopyKeyState { get; set; } = DragDropKeyStates.ControlKey;

        public DragDropEffects Effects { get; set; }
    }

    public class DropInfo : IDropInfo
    {
        public DropInfo(object data, IDragInfo dragInfo, object targetItem, IEnumerable targetCollection, int insertIndex,
            RelativeInsertPosition insertPosition, UIElement visualTarget = null, UIElement visualTargetItem = null)
        {
            Data = data;
            DragInfo = dragInfo;
            TargetItem = targetItem;
            TargetCollection = targetCollection;
            InsertIndex = insertIndex;
            UnfilteredInsertIndex = insertIndex;
            InsertPosition = insertPosition;
            VisualTarget = visualTarget;
            VisualTargetItem = visualTargetItem;
        }

        public object Data { get; set; }

        public IDragInfo DragInfo { get; }

        public object TargetItem { get; }

        public IEnumerable TargetCollection { get; }

        public CollectionViewGroup TargetGroup { get; set; }

        public UIElement VisualTarget { get; }

        public UIElement VisualTargetItem { get; }

        public Orientation VisualTargetOrientation { get; set; } = Orientation.Vertical;

        public FlowDirection VisualTargetFlowDirection { get; set; } = FlowDirection.LeftToRight;

        public int InsertIndex { get; }

        public int UnfilteredInsertIndex { get; set; }

        public RelativeInsertPosition InsertPosition { get; }

        public Point DropPosition { get; set; }

        public DragDropKeyStates KeyStates { get; set; }

        public bool IsSameDragDropContextAsSource { get; set; } = true;

        public Type DropTargetAdorner { get; set; }

        public DragDropEffects Effects { get; set; }
    }

    /// <summary>An adorner drawn over the drop target while dragging.</summary>
    public abstract class DropTargetAdorner : Adorner
    {
        protected DropTargetAdorner(UIElement adornedElement, DropInfo dropInfo)
            : base(adornedElement)
        {
            DropInfo = dropInfo;
            IsHitTestVisible = false;
        }

        public DropInfo DropInfo { get; }

        public Pen Pen { get; set; } = new Pen(Brushes.Gray, 2);
    }

    /// <summary>Highlights the item the drop goes to.</summary>
    public class DropTargetHighlightAdorner : DropTargetAdorner
    {
        public DropTargetHighlightAdorner(UIElement adornedElement, DropInfo dropInfo)
            : base(adornedElement, dropInfo)
        {
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (DropInfo?.VisualTargetItem != null)
            {
                var bounds = new Rect(DropInfo.VisualTargetItem.TranslatePoint(new Point(), AdornedElement), DropInfo.VisualTargetItem.RenderSize);
                drawingContext.DrawRectangle(null, Pen, bounds);
            }
        }
    }

    /// <summary>The drag handling the library does when a view model has none of its own: the dragged data is the source
    /// item, or a list of the selected items when several are selected.</summary>
    public class DefaultDragHandler : IDragSource
    {
        public virtual void StartDrag(IDragInfo dragInfo)
        {
            var items = dragInfo.SourceItems.Cast<object>().ToList();
            dragInfo.Data = items.Count > 1 ? Utilities.TypeUtilities.CreateDynamicallyTypedList(items) : items.FirstOrDefault();
            dragInfo.Effects = dragInfo.Data != null ? DragDropEffects.Copy | DragDropEffects.Move : DragDropEffects.None;
        }

        public virtual bool CanStartDrag(IDragInfo dragInfo) => true;

        public virtual void Dropped(IDropInfo dropInfo)
        {
        }

        public virtual void DragDropOperationFinished(DragDropEffects operationResult, IDragInfo dragInfo)
        {
        }

        public virtual void DragCancelled()
        {
        }

        public virtual bool TryCatchOccurredException(Exception exception) => false;
    }

    /// <summary>The drop handling the library does when a view model has none of its own.</summary>
    public class DefaultDropHandler
    {
        /// <summary>The dragged items: the data itself when it is a collection (not a string), else the data alone.</summary>
        public static IEnumerable ExtractData(object data)
        {
            if (data is IEnumerable enumerable && !(data is string))
            {
                return enumerable;
            }

            return Enumerable.Repeat(data, 1);
        }
    }

    /// <summary>The attached properties that make an element a drag source or drop target.</summary>
    public static class DragDrop
    {
        public static readonly DependencyProperty IsDragSourceProperty =
            DependencyProperty.RegisterAttached("IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false));

        public static readonly DependencyProperty IsDropTargetProperty =
            DependencyProperty.RegisterAttached("IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false));

        public static readonly DependencyProperty DropHandlerProperty =
            DependencyProperty.RegisterAttached("DropHandler", typeof(IDropTarget), typeof(DragDrop));

        public static readonly DependencyProperty ShowAlwaysDropTargetAdornerProperty =
            DependencyProperty.RegisterAttached("ShowAlwaysDropTargetAdorner", typeof(bool), typeof(DragDrop), new PropertyMetadata(false));

        public static bool GetIsDragSource(UIElement target) => (bool)target.GetValue(IsDragSourceProperty);

        public static void SetIsDragSource(UIElement target, bool value) => target.SetValue(IsDragSourceProperty, value);

        public static bool GetIsDropTarget(UIElement target) => (bool)target.GetValue(IsDropTargetProperty);

        public static void SetIsDropTarget(UIElement target, bool value) => target.SetValue(IsDropTargetProperty, value);

        public static IDropTarget GetDropHandler(UIElement target) => (IDropTarget)target.GetValue(DropHandlerProperty);

        public static void SetDropHandler(UIElement target, IDropTarget value) => target.SetValue(DropHandlerProperty, value);

        public static bool GetShowAlwaysDropTargetAdorner(UIElement target) => (bool)target.GetValue(ShowAlwaysDropTargetAdornerProperty);

        public static void SetShowAlwaysDropTargetAdorner(UIElement target, bool value) => target.SetValue(ShowAlwaysDropTargetAdornerProperty, value);
    }
}

namespace GongSolutions.Wpf.DragDrop.Utilities
{
    /// <summary>Helpers for the dragged data and the target collections.</summary>
    public static class TypeUtilities
    {
        /// <summary>The list behind a collection: the source of a collection view, the collection itself or a copy of it.</summary>
        public static IList TryGetList(this IEnumerable enumerable)
        {
            if (enumerable is ICollectionView collectionView)
            {
                return collectionView.SourceCollection as IList;
            }

            return enumerable as IList ?? enumerable?.OfType<object>().ToList();
        }

        /// <summary>A list typed to the most derived class all items derive from, holding the items.</summary>
        public static IList CreateDynamicallyTypedList(IEnumerable source)
        {
            var list = (IList)Activator.CreateInstance(typeof(System.Collections.Generic.List<>).MakeGenericType(GetCommonBaseClass(source)));
            foreach (var item in source)
            {
                list.Add(item);
            }

            return list;
        }

        /// <summary>The most derived class all items derive from (object for no items).</summary>
        public static Type GetCommonBaseClass(IEnumerable items)
        {
            var types = items.Cast<object>().Select(o => o.GetType()).ToArray();
            if (types.Length == 0)
            {
                return typeof(object);
            }

            var result = types[0];
            foreach (var type in types.Skip(1))
            {
                while (!result.IsAssignableFrom(type))
                {
                    result = result.BaseType;
                }
            }

            return result;
        }
    }

    /// <summary>Visual tree helpers.</summary>
    public static class VisualTreeExtensions
    {
        /// <summary>The first descendant of the given type, depth first; null when there is none.</summary>
        public static T GetVisualDescendent<T>(this DependencyObject d) where T : DependencyObject
        {
            if (d == null)
            {
                return null;
            }

            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(d); i++)
            {
                var child = VisualTreeHelper.GetChild(d, i);
                var found = child as T ?? child.GetVisualDescendent<T>();
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }
    }
}
