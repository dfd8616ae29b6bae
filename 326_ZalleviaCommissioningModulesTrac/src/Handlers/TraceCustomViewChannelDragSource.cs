using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using GongSolutions.Wpf.DragDrop;
using System;
using System.Linq;
using System.Windows;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Handlers
{
    /// <summary>
    /// Handles the initiation of drag-and-drop operations for trace record channels within a trace graph view.
    /// </summary>
    /// <remarks>The <see cref="TraceCustomViewChannelDragSource"/> implements the <see
    /// cref="IDragSource"/> interface to enable dragging of selected trace record channels. It evaluates the current
    /// context to determine whether dragging is allowed and populates the drag data with selected channels from the
    /// active graph.</remarks>
    public class TraceCustomViewChannelDragSource : IDragSource
    {
        /// <summary>
        /// Determines whether a drag operation can start for the specified drag data.
        /// </summary>
        /// <param name="dragInfo">Contains information about the drag operation, including the visual source element and its data context.</param>
        /// <returns>True if the drag operation is allowed; otherwise, false.</returns>
        public bool CanStartDrag( IDragInfo dragInfo )

        {
            // Always allowed; StartDrag decides whether there is data to carry.
            return true;
        }

        /// <summary>
        /// Handles the cancellation of a drag-and-drop operation.
        /// </summary>
        public void DragCancelled()

        {
        }

        /// <summary>
        /// Handles the completion of a drag-and-drop operation.
        /// </summary>
        /// <param name="operationResult">The result of the drag-and-drop operation, indicating the final state.</param>
        /// <param name="dragInfo">Contains information about the drag operation, including source and target details.</param>
        public void DragDropOperationFinished( DragDropEffects operationResult, IDragInfo dragInfo )

        {
        }

        /// <summary>
        /// Handles the completion of a drop operation for trace record channels.
        /// </summary>
        /// <param name="dropInfo">Information about the drop operation, including the source and target views.</param>
        public void Dropped( IDropInfo dropInfo )

        {
        }

        /// <summary>
        /// Initiates a drag operation for trace record channels based on the provided drag information.
        /// </summary>
        /// <remarks>This method determines the context in which the drag is occurring. If the visual
        /// source is part of a <see cref="ITraceRecordGraphViewModel"/> or <see
        /// cref="ITraceCustomViewRightSidebarTraceViewModel"/>, it sets the appropriate data for the drag operation.
        /// Otherwise, it sets the drag effects to none.</remarks>
        /// <param name="dragInfo">Provides information about the drag operation, including the visual source and target data context.</param>
        public void StartDrag( IDragInfo dragInfo )

        {
            // The DataContext of the pressed element decides the payload. Graph views send their
            // selected channel view models; the sidebar sends its parent's selected channels.
            var visualSource = dragInfo.VisualSource as FrameworkElement;
            object matchingData = null;
            if( visualSource?.DataContext is ITraceRecordGraphViewModel traceRecordGraphViewModel )
            {
                // May be an empty list; a non-null empty list still starts a drag with Move and
                // Copy effects.
                matchingData = traceRecordGraphViewModel.AllTraceRecordChannelViewModels.OfType<TraceRecordChannelViewModel>().Where( vm => vm.IsSelected ).ToList();
            }
            else if( visualSource?.DataContext is ITraceCustomViewRightSidebarTraceViewModel traceCustomViewRightSidebarTraceViewModel )
            {
                // A null SelectedChannels leaves matchingData null, so the drag gets no effects.
                matchingData = traceCustomViewRightSidebarTraceViewModel.Parent.SelectedChannels?.ToList();
            }

            if( matchingData != null )
            {
                dragInfo.Data = matchingData;
                // Both effects are offered; the drop target picks Move or Copy from the Shift key.
                dragInfo.Effects = DragDropEffects.Move | DragDropEffects.Copy;
            }
            else
            {
                dragInfo.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Attempts to handle an exception that occurred during a drag-and-drop operation.
        /// </summary>
        /// <param name="exception">The exception that occurred during the drag-and-drop operation.</param>
        /// <returns>Always false; the exception is not handled.</returns>
        public bool TryCatchOccurredException( Exception exception )

        {
            return false;
        }
    }
}
