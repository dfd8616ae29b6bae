/*
 * Base view model for an item placed on the topology designer. It holds the item's position, size,
 * connectors and double-click command, and raises property-change notifications when the position
 * or command changes. The position setters call OnPositionChanged after notifying, which gives
 * derived items a hook; Dispose and DeactivateEditMode do nothing here.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public abstract class TopologyItemViewModelBase : SelectableTopologyItemViewModelBase
    {
        private double _left;
        private double _top;
        private ICommand _doubleClickCommand;

        protected TopologyItemViewModelBase(int id, TopologyDesignerViewModel parent, double left, double top)
            : base(id, parent)
        {
            _left = left;
            _top = top;
        }

        public ObservableCollection<ConnectorViewModelBase> Connectors { get; } = new ObservableCollection<ConnectorViewModelBase>();

        /// <summary>
        /// Width and Height raise no notifications here; they are virtual, so derived items can add
        /// them.
        /// </summary>
        public virtual double Width { get; set; }

        public virtual double Height { get; set; }

        public bool IsPositionSetIntentionally { get; set; }

        public double Left
        {
            get => _left;
            set
            {
                // Exact comparison: assigning the current value raises nothing and skips
                // OnPositionChanged.
                if (_left == value)
                {
                    return;
                }

                _left = value;
                OnPropertyChanged(nameof(Left));
                // Runs after the Left notification, so overrides see the new value already
                // published. Because of the early return, it runs only on real changes.
                OnPositionChanged();
            }
        }

        public double Top
        {
            get => _top;
            set
            {
                if (_top == value)
                {
                    return;
                }

                _top = value;
                OnPropertyChanged(nameof(Top));
                OnPositionChanged();
            }
        }

        public ICommand DoubleClickCommand
        {
            get => _doubleClickCommand;
            set
            {
                // Reference comparison: setting the same command instance again raises no
                // notification.
                if (_doubleClickCommand == value)
                {
                    return;
                }

                _doubleClickCommand = value;
                OnPropertyChanged(nameof(DoubleClickCommand));
            }
        }

        public override void Dispose()
        {
        }

        protected virtual void OnPositionChanged()
        {
        }

        protected internal virtual void DeactivateEditMode()
        {
        }
    }
}
