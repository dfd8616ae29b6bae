using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;
using GongSolutions.Wpf.DragDrop;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Handlers
{
    /// <summary>
    /// Handles the drag-and-drop interactions specifically for the Custom view in the 
    /// commissioning trace record UI.
    /// </summary>
    /// <remarks>This class is responsible for handling drop operations where channels from the right sidebar 
    /// or from graph views are dragged onto a custom view area within the application. It checks for the expected 
    /// data and processes drop events accordingly.</remarks>
    public class CustomViewSignalDropHandler : IDropTarget

    {
        #region: Fields
        /// <summary>
        /// May be null; AddTraceChannelToGraph and ExistsInGraph then treat the drop as having no
        /// target graph.
        /// </summary>
        private readonly ITraceRecordGraph _multiTraceRecordsGraph;
        private readonly ITraceRecord _traceRecord;
        #endregion

        #region: Constructors
        public CustomViewSignalDropHandler( ITraceRecord traceRecord,

                                            ITraceRecordGraph traceRecordsGraph )

        {
            _traceRecord           = traceRecord;
            _multiTraceRecordsGraph = traceRecordsGraph;
        }
        #endregion

        #region: Methods
        /// <summary>
        /// Handles the event when a dragged object enters the drop target.
        /// </summary>
        /// <param name="dropInfo">Information about the drop operation, including the dragged data.</param>
        public void DragEnter( IDropInfo dropInfo )

        {
            SetDragEnterEffects( dropInfo );
        }

        /// <summary>
        /// Handles the event when a dragged object is over the drop target.
        /// </summary>
        /// <param name="dropInfo">Information about the drop operation, including the dragged data.</param>
        public void DragOver( IDropInfo dropInfo )

        {
            // DragEnter, DragOver and DragLeave share one evaluation, so the effect tracks the
            // Shift key for as long as the pointer moves.
            SetDragEnterEffects( dropInfo );
        }

        /// <summary>
        /// Handles the event when a dragged object leaves the drop target.
        /// </summary>
        /// <param name="dropInfo">Information about the drop operation, including the dragged data.</param>
        public void DragLeave( IDropInfo dropInfo )

        {
            SetDragEnterEffects( dropInfo );
        }
        /// <summary>
        /// Handles the drop operation for the custom view, processing drops of channels from the right sidebar 
        /// or from graph views.
        /// </summary>
        /// <param name="dropInfo">Information about the drop operation, including the data being dragged.</param>
        public void Drop( IDropInfo dropInfo )

        {
            if( dropInfo?.Data == null )
            {
                return;
            }

            OnMultipleChannelDrop( dropInfo );
        }

        private void OnMultipleChannelDrop( IDropInfo dropInfo )

        {
            // Sidebar data is checked first; a payload holding both sidebar channels and header
            // markers is handled as a sidebar drop only.
            if( IsDroppingFromRightSidebar( dropInfo,
                out var traceRecordSelectedChannels ) )
            {
                OnChannelDropFromRightSideBar( dropInfo );
                return;
            }

            // Each selected channel from a graph view is moved or copied on its own.
            if( IsDroppingFromGraphView( dropInfo,
                out var graphViewContentMarkers ) )
            {
                foreach( var channel in graphViewContentMarkers )
                {
                    if( channel is TraceRecordChannelViewModel traceRecordChannelViewModel )
                    {
                        OnChannelDropFromGraphView( dropInfo,
                                                    traceRecordChannelViewModel );
                    }
                }
            }
        }

        private void OnChannelDropFromRightSideBar( IDropInfo dropInfo )

        {
            // The sidebar path needs a FrameworkElement source whose DataContext is the sidebar
            // view model; otherwise the drop does nothing.
            if( !( dropInfo.DragInfo.VisualSource is FrameworkElement frameworkSourceElement ) )
            {
                return;
            }

            if( !( frameworkSourceElement.DataContext is ITraceCustomViewRightSidebarTraceViewModel traceCustomViewRightSidebarTraceViewModel ) )
            {
                return;
            }

            if( !IsDroppingFromRightSidebar( dropInfo,
                out var recordSelectedChannels ) )
            {
                return;
            }

            foreach( var traceRecordChannel in recordSelectedChannels )
            {
                AddTraceChannelToGraph( traceRecordChannel );
            }
        }

        private void AddTraceChannelToGraph( TraceRecordSelectedChannel channel )

        {
            if( channel?.Channel == null )
            {
                return;
            }

            if( _multiTraceRecordsGraph == null )
            {
                return;
            }

            // Key is the channel key's string form, matching the keys of TraceRecordChannelInfo.
            var key = channel.ChannelKey.ToString();
            var channelId = channel.Channel.ChannelId;

            // Find the graph view that lists the channel under the key
            var selectedTraceRecordViewModel = _multiTraceRecordsGraph.GraphData.FirstOrDefault( x => x.TraceRecordChannelInfo.TryGetValue( key, out var ids ) && ids != null && ids.Contains( channelId ) );
            // Adds the channel only if no graph already lists this id under the key, so repeated
            // drops do not duplicate it.
            if( selectedTraceRecordViewModel != null )

            {
                if( !selectedTraceRecordViewModel.TraceRecordChannelInfo.TryGetValue( key,

                             out var channelIds ) || channelIds == null || !channelIds.Contains( channelId ) )

                {
                    // Not present, add the channel to the graph
                    _multiTraceRecordsGraph.AddTraceRecordChannel( key,
                                                                   new[] { channelId } );
                }
            }
            else
            {
                _multiTraceRecordsGraph.AddTraceRecordChannel( key,
                                                               new[] { channelId } );
            }
        }

        private void OnChannelDropFromGraphView( IDropInfo dropInfo, TraceRecordChannelViewModel traceRecordChannelViewModel )

        {
            if( !( dropInfo.DragInfo.VisualSource is FrameworkElement frameworkSourceElement ) )
            {
                return;
            }

            if( !( frameworkSourceElement.DataContext is ITraceRecordGraphViewModel traceRecordGraphViewModel ) )
            {
                return;
            }

            var channelId = traceRecordChannelViewModel.TraceRecordChannel.ChannelId;
            // Find graph view model that contains the channel ID
            var selectedTraceRecordViewModel = traceRecordGraphViewModel.TraceRecordGraph.GraphData.FirstOrDefault( o => o.TraceRecordChannelInfo.Values.Any( list => list.Contains( channelId ) ) );
            if( selectedTraceRecordViewModel == null )
            {
                return;
            }

            // Find the key for the found channel ID
            var selectedKey = selectedTraceRecordViewModel.TraceRecordChannelInfo.FirstOrDefault( kvp => kvp.Value.Contains( channelId ) ).Key;
            if( _multiTraceRecordsGraph == null )
            {
                return;
            }

            _multiTraceRecordsGraph.AddTraceRecordChannel( selectedKey,
                                                           new[] { channelId } );
            // Move (Shift held in SetDragEnterEffects) removes the channel from the source graph
            // after adding it here. Copy leaves both.
            if( dropInfo.Effects == DragDropEffects.Move )
            {
                traceRecordGraphViewModel.TraceRecordGraph.RemoveTraceRecordChannel( selectedKey,
                                                                                     channelId );
            }
        }

        /// <summary>
        /// Sidebar: allowed if at least one dropped channel is not yet in the graph. Graph view:
        /// allowed if at least one marker is a channel this trace record does not already hold.
        /// </summary>
        private bool? CanDrop( IDropInfo dropInfo )

        {
            // Process TraceRecordSelectedChannel ==> From Right Side Bar 
            if( IsDroppingFromRightSidebar( dropInfo,
                out var traceRecordSelectedChannels ) )
            {
                return traceRecordSelectedChannels.Any( ( c =>
                {
                    var key = c.ChannelKey.ToString();
                    var channelId = c.Channel.ChannelId;
                    return !ExistsInGraph( key,
                                           channelId );
                } ) );
            }

            // Process IsHeaderContentMarker ==> From Graph Views
            if( !( IsDroppingFromGraphView( dropInfo,
                out var graphViewContentMarkers ) ) )
            {
                return false;
            }

            return graphViewContentMarkers.Any( channel => channel is TraceRecordChannelViewModel traceRecordChannelViewModel && CanDropChannels( traceRecordChannelViewModel.TraceRecordChannel ) == true );
        }

        /// <summary>
        /// False if this trace record already has a channel with the same id and name.
        /// </summary>
        private bool? CanDropChannels( ITraceRecordChannel channel )

        {
            return _traceRecord.TraceRecordChannels.All( traceRecordChannel =>
            {
                if( IsSameChannel( traceRecordChannel,
                                   channel ) )
                {
                    return false; // Disable dragging the same channel within the same trace record
                }

                return true; // Allow dragging channels from other trace records
            } );
        }

        private static bool IsSameChannel( ITraceRecordChannel channel1, ITraceRecordChannel channel2 )

        {
            // Id and ordinal name must both match; the same id under another name counts as a
            // different channel.
            return channel1.ChannelId == channel2.ChannelId && string.Equals( channel1.Name,
                             channel2.Name,
                             StringComparison.Ordinal );
        }
        private void SetDragEnterEffects( IDropInfo dropInfo )

        {
            // Process TraceRecordSelectedChannel ==> From Right Side Bar
            if( IsDroppingFromRightSidebar( dropInfo,
                out var traceRecordSelectedChannels ) )
            {
                var canDrop = CanDrop( dropInfo );
                dropInfo.Effects = canDrop == true ? DragDropEffects.Copy : DragDropEffects.None;
                return;
            }

            // Process IsHeaderContentMarker ==> From Graph Views
            if( IsDroppingFromGraphView( dropInfo,
                out var canDropSelectedGraphViewContentMarkers ) )

            {
                // Shift turns a graph-to-graph drag into a move; without it the channel is copied.
                if( ( Keyboard.Modifiers & ModifierKeys.Shift ) == ModifierKeys.Shift )
                {
                    var canDrop = CanDrop( dropInfo );
                    dropInfo.Effects = canDrop == true ? DragDropEffects.Move : DragDropEffects.None;
                    return;
                }

                var canDropLocalBool = CanDrop( dropInfo );
                dropInfo.Effects = canDropLocalBool == true ? DragDropEffects.Copy : DragDropEffects.None;
            }
        }

        private static bool IsDroppingFromRightSidebar( IDropInfo dropInfo, out IEnumerable<TraceRecordSelectedChannel> traceRecordSelectedChannels )

        {
            var parameterData = GetDropData( dropInfo );
            traceRecordSelectedChannels = null;
            // ExtractData returns the payload as a sequence; only collections of objects qualify,
            // so a single unwrapped item that is not enumerable is rejected.
            if( !( parameterData is IEnumerable<object> dataItems ) )
            {
                return false;
            }

            var traceRecordChannels = dataItems.OfType<TraceRecordSelectedChannel>();
            // Any() over OfType is lazy, so the payload is filtered again whenever the result is
            // enumerated.
            if( !traceRecordChannels.Any() )
            {
                return false;
            }

            traceRecordSelectedChannels = traceRecordChannels;
            return true;
        }

        private static bool IsDroppingFromGraphView( IDropInfo dropInfo, out IEnumerable<IsHeaderContentMarker> graphViewContentMarkers )

        {
            var parameterData = GetDropData( dropInfo );
            graphViewContentMarkers = null;
            if( !( parameterData is IEnumerable<object> dataItems ) )
            {
                return false;
            }

            var resultChannels = dataItems.OfType<IsHeaderContentMarker>();
            if( !resultChannels.Any() )
            {
                return false;
            }

            graphViewContentMarkers = resultChannels;
            return true;
        }

        private static IEnumerable GetDropData( IDropInfo dropInfo )

        {
            return DefaultDropHandler.ExtractData( dropInfo.Data );
        }
        /// <summary>
        /// A null graph or empty key counts as "not present", so CanDrop then allows the drop.
        /// </summary>
        private bool ExistsInGraph( string key, int channelId )

        {
            if( _multiTraceRecordsGraph == null || string.IsNullOrEmpty( key ) )
            {
                return false;
            }

            return _multiTraceRecordsGraph.GraphData.Any( g =>
                                                              g.TraceRecordChannelInfo.TryGetValue( key,

                                                                                                    out var channelIds ) && channelIds != null && channelIds.Contains( channelId ) );
        }
        #endregion
    }
}
