/*
 * Header row for one group in the custom grid. It carries the group's path text and content items
 * and reports IsHeader true. When expanded or collapsed, it pushes the new state to every content
 * item before raising ExpandedChanged, so listeners refresh only after the items are updated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;


namespace Zallevia.DeviceServices.View.CustomDataGrid.Control
{
    public class DataGridHeaderData : IsHeaderMarker, IsHeaderContentMarker, INotifyPropertyChanged
    {
        private readonly string _header;
        public IEnumerable<IsHeaderContentMarker> ContentList { get; }
        /// <summary>
        /// Counts by enumerating ContentList on each read.
        /// </summary>
        public int ListCount => ContentList.Count();
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler ExpandedChanged;
        private bool _isExpanded = true;

        public DataGridHeaderData(string header, IEnumerable<IsHeaderContentMarker> content)
        {
            _header = header;
            ContentList = content;
        }

        /// <summary>
        /// Returns the group text, so the header sorts into the same group as its content.
        /// </summary>
        public string ComponentPathTextual => _header;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public bool IsHeader => true;

        public bool IsExpanded
        {
            get => _isExpanded;
            // Raises both notifications even when the value is unchanged.
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
                OnExpandedChanged();
            }
        }

        private void OnExpandedChanged()
        {
            foreach (var item in ContentList)
            {
                item.IsExpanded = IsExpanded;
            }

            ExpandedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
