using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// Wrapper for header indicating a header for the <see cref="ToolParameterComparingWrapper"/>
    /// </summary>
    public class CompareResultWrapper : IsHeaderMarker, IsHeaderContentMarker, INotifyPropertyChanged
    {
        private ObservableCollection<ToolParameterComparingWrapper> _contentItems;
        private bool _isExpanded = true;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="childrens">list of childrens <see cref="ToolParameterComparingWrapper"/>.</param>
        /// <param name="fullComponentPath">The component path of this wrapper</param>
        public CompareResultWrapper(ObservableCollection<ToolParameterComparingWrapper> childrens, FullComponentPath fullComponentPath)
        {
            this.ComponentPath = fullComponentPath;
            this.ContentItems = childrens;
        }

        /// <summary>
        /// Indicates the component path of the wrapper
        /// </summary>
        public FullComponentPath ComponentPath { get; }

        /// <summary>
        /// Indicates whether this wrapper is a header
        /// </summary>
        public bool IsHeader => true;


        /// <summary>
        /// Element indicating whether node should be expanded or collapsed.
        /// </summary>
        public bool IsExpanded
        {
            get { return _isExpanded; }

            set
            {
                _isExpanded = value;
                OnPropertyChanged();
                OnExpandedChanged();
            }
        }

        /// <summary>
        /// Event that is raised when the <see cref="IsExpanded"/> property changes.
        /// </summary>
        public event EventHandler ExpandedChanged;

        /// <summary>
        /// <see cref="IsHeaderContentMarker"/> wrapper list.
        /// Wrapper for the <see cref="ToolParameterComparingWrapper"/>.
        /// </summary>
        public IEnumerable<IsHeaderContentMarker> ContentList { get => ContentItems; set => ContentItems = (ObservableCollection<ToolParameterComparingWrapper>)value; }

        /// <summary>
        /// The list of <see cref="ToolParameterComparingWrapper"/>.
        /// </summary>
        public ObservableCollection<ToolParameterComparingWrapper> ContentItems
        {
            get => _contentItems;
            private set
            {
                _contentItems = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Readonly of the list count
        /// </summary>
        public int ListCount => ContentList.Count();

        /// <summary>
        /// Change the <see cref="IsExpanded"/> Proberty to all childs
        /// </summary>
        private void OnExpandedChanged()
        {
            foreach (IsHeaderContentMarker header in this.ContentList)
            {
                header.IsExpanded = this.IsExpanded;
            }
            ExpandedChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Event indicating a property has been changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Call with PropertyName of the changed Property to fire
        /// PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The Name of the changed property</param>
        protected virtual void OnPropertyChanged(
            [System.Runtime.CompilerServices.CallerMemberName]
            string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
