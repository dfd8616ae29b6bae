/*
 * Common base for selectable items in the topology designer, giving each an id, a parent designer,
 * a name and a selection flag. Derived classes react to selection through the OnIsSelectedChanged
 * hook and release resources by overriding Dispose, which does nothing here.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public abstract class SelectableTopologyItemViewModelBase : BindableBase, IDisposable
    {
        public TopologyDesignerViewModel Parent { get; set; }

        public int Id { get; private set; }

        protected SelectableTopologyItemViewModelBase(int id, TopologyDesignerViewModel parent)
        {
            Id = id;
            Parent = parent;
        }

        /// <summary>
        /// Leaves Id at 0 and Parent null.
        /// </summary>
        protected SelectableTopologyItemViewModelBase()
        {
        }

        private string _name;
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                SetProperty(ref _name, value);
            }
        }

        private bool _isSelected;
        public virtual bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                SetProperty(ref _isSelected, value, OnIsSelectedChanged);
            }
        }

        /// <summary>
        /// Handed to SetProperty together with the old and new values; it is empty here so
        /// subclasses can override it.
        /// </summary>
        protected virtual void OnIsSelectedChanged(bool oldValue, bool newValue)
        {
        }

        public virtual void Dispose()
        {
        }
    }
}
