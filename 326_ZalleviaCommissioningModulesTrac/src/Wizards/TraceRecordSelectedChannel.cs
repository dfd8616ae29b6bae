/*
 * Represents one channel of a trace record as a selectable, non-header row in a grouping list.
 * Each row has selection, visibility and expansion flags and a display name built from the
 * channel's name and unit.
 */
using System;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards
{
    public class TraceRecordSelectedChannel : ViewModelBase, IsHeaderContentMarker
    {
        private ITraceRecordChannel? _channel;
        private Guid _channelKey;
        private IListGroupingControlHeader? _header;
        /// <summary>
        /// Rows start expanded and visible but unselected.
        /// </summary>
        private bool _isExpanded = true;
        private bool _isSelected;
        private bool _isVisible = true;
        public ITraceRecord TraceRecord { get; }


        public TraceRecordSelectedChannel(ITraceRecord traceRecord, ITraceRecordChannel channel)
        {
            TraceRecord = traceRecord;
            Channel = channel;

            if (traceRecord != null)
            {
                // The key comes from the trace record's Id and not from the channel, so every row
                // built for the same record gets the same ChannelKey. With a null record the key
                // stays the default Guid.
                this._channelKey = traceRecord.Id!;
            }
        }

        /// <summary>
        /// IsSelected, IsVisible and IsExpanded raise PropertyChanged only when the value actually
        /// changes, while ChannelKey and Header raise it on every assignment.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public Guid ChannelKey
        {
            get { return _channelKey; }
            set
            {
                _channelKey = value;
                OnPropertyChanged(nameof(ChannelKey));
            }
        }

        public string DisplayName
        {
            get
            {
                // Example: the name 'Speed' with the unit 'rpm' gives 'Speed [rpm]'. A blank or
                // whitespace unit gives just 'Speed', and a null channel gives an empty string.
                return Channel?.Name + (!string.IsNullOrWhiteSpace(Channel?.Unit) ? " [" + Channel?.Unit + "]" : string.Empty);
            }
        }

        public ITraceRecordChannel? Channel
        {
            get => _channel;
            private set
            {
                _channel = value;
                OnPropertyChanged(nameof(Channel));
            }
        }

        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                if (_isVisible == value)
                {
                    return;
                }

                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        /// <summary>
        /// Always false, because rows of this type are content and never group headers;
        /// ShowNotification below is likewise always false.
        /// </summary>
        public bool IsHeader => false;

        public IListGroupingControlHeader? Header
        {
            get { return _header; }
            set
            {
                _header = value;
                OnPropertyChanged(nameof(Header));
            }
        }

        public bool IsExpanded
        {
            get => this._isExpanded;
            set
            {
                if (value == _isExpanded)
                {
                    return;
                }

                this._isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool ShowNotification => false;
    }
}
