/*
 * Represents a collapsible group header in a data grid, holding a component path and its child
 * rows. It shows a caption with the child count and copies its expanded state to every child
 * whenever IsExpanded is set. On each set, listeners get PropertyChanged first, then the children
 * are updated, then ExpandedChanged fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class CmmtDataGridHeaderData : IsHeaderMarker, IsHeaderContentMarker, INotifyPropertyChanged
    {
        public event EventHandler ExpandedChanged;

        private readonly FullComponentPath _header;

        public IEnumerable<IsHeaderContentMarker> ContentList { get; }

        /// <summary>
        /// Each read enumerates ContentList again, so a lazy sequence is re-evaluated every time.
        /// </summary>
        public int ListCount => ContentList.Count();

        public event PropertyChangedEventHandler PropertyChanged;

        private bool _isExpanded = true;

        public CmmtDataGridHeaderData(FullComponentPath header, IEnumerable<IsHeaderContentMarker> content)
        {
            _header = header;
            ContentList = content;
        }

        public bool ShowNotification => false;

        public Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter ToolParameter => null;

        public FullComponentPath ComponentPath => _header;
        /// <summary>
        /// With path text "X" and three children this gives "X (3)"; a null path formats as " (3)".
        /// </summary>
        public string HeaderText => string.Format("{0} ({1})", ComponentPath?.PathText, ListCount);

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public bool IsHeader => true;

        public bool IsExpanded
        {
            get => _isExpanded;
            // There is no equality check, so every assignment, even of the current value, raises
            // both events and rewrites every child.
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
                OnExpandedChanged();
            }
        }

        private void OnExpandedChanged()
        {
            foreach (var content in ContentList)
            {
                content.IsExpanded = IsExpanded;
            }
            ExpandedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
