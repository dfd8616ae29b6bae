/*
 * A list row carrying plain text together with the group header it belongs to; it reports itself
 * as a non-header entry without a notification, and only IsExpanded can change after construction.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.TextListControl
{
    public class TextContent : ViewModelBase, IsHeaderContentMarker
    {
        private bool _isExpanded;

        public TextContent(IListGroupingControlHeader header, string text)
        {
            Header = header;
            Text = text;
        }

        /// <summary>
        /// Fixed false marks this entry as content under Header rather than as a header row.
        /// </summary>
        public bool IsHeader => false;

        public IListGroupingControlHeader Header { get; }

        public string Text { get; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged();
            }
        }

        public bool ShowNotification => false;
    }
}
