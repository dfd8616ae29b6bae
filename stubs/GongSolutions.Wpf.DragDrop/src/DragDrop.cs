// Stand-in for GongSolutions.Wpf.DragDrop (gong-wpf-dragdrop, not served for this build): the drop handler contract, the
// drop information a handler reads and sets, the attached properties and the drop target adorners, with the members the
// drives UI (067: the process data page's drop handler and its highlight adorner) uses. WPF only; it compiles and keeps
// the values it is given, it starts no drag operation itself.
using System;
using System.Collections;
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

        int SourceIndex { get; }
    }

    /// <summary>The drop in progress: the dragged data, the target and where it would be inserted.</summary>
    public interface IDropInfo
    {
        object Data { get; }

        IDragInfo DragInfo { get; }

        object TargetItem { get; }

        IEnumerable TargetCollection { get; }

        CollectionViewGroup TargetGroup { get; }

        UIElement VisualTarget { get; }

        UIElement VisualTargetItem { get; }

        Orientation VisualTargetOrientation { get; }

        FlowDirection VisualTargetFlowDirection { get; }

        int InsertIndex { get; }

        RelativeInsertPosition InsertPosition { get; }

        Type DropTargetAdorner { get; set; }

        DragDropEffects Effects { get; set; }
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
            SourceIndex = sourceIndex;
        }

        public object Data { get; set; }

        public IEnumerable SourceCollection { get; }

        public object SourceItem { get; }

        public int SourceIndex { get; }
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
            InsertPosition = insertPosition;
            VisualTarget = visualTarget;
            VisualTargetItem = visualTargetItem;
        }

        public object Data { get; }

        public IDragInfo DragInfo { get; }

        public object TargetItem { get; }

        public IEnumerable TargetCollection { get; }

        public CollectionViewGroup TargetGroup { get; set; }

        public UIElement VisualTarget { get; }

        public UIElement VisualTargetItem { get; }

        public Orientation VisualTargetOrientation { get; set; } = Orientation.Vertical;

        public FlowDirection VisualTargetFlowDirection { get; set; } = FlowDirection.LeftToRight;

        public int InsertIndex { get; }

        public RelativeInsertPosition InsertPosition { get; }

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
