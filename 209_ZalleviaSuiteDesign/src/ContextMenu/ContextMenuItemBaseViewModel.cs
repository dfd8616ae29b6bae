using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Media;

namespace Zallevia.Suite.Design.ContextMenu
{
    // ContextMenuItemBaseViewModel and ToggleContextMenuItemViewModel are declared nowhere in this
    // namespace; written from AttachedContextMenuProperty (which builds the menu from them) and from
    // the suite's view models that create them (label, order, command, context, automation id).

    /// <summary>
    /// One entry of a context menu built by <see cref="AttachedProperties.AttachedContextMenuProperty"/>:
    /// entries are ordered by <see cref="OrderId"/>, hidden ones are left out and
    /// <see cref="Items"/> become a submenu. The command gets the entry itself as parameter.
    /// </summary>
    public class ContextMenuItemBaseViewModel : INotifyPropertyChanged
    {
        private bool _isVisible = true;
        private bool _isBold;

        public ContextMenuItemBaseViewModel(string label, int orderId, ICommand command, object context,
            string automationId = null, KeyGesture gesture = null, ImageSource icon = null,
            IEnumerable<ContextMenuItemBaseViewModel> children = null, bool showSeparator = false)
        {
            Label = label;
            OrderId = orderId;
            Command = command;
            Context = context;
            AutomationId = automationId;
            Gesture = gesture;
            Icon = icon;
            ShowSeparator = showSeparator;
            Items = children?.ToList() ?? new List<ContextMenuItemBaseViewModel>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Label { get; }

        public int OrderId { get; }

        public ICommand Command { get; }

        public object Context { get; }

        public string AutomationId { get; }

        public KeyGesture Gesture { get; }

        public string GestureText => Gesture?.GetDisplayStringForCulture(CultureInfo.CurrentUICulture) ?? string.Empty;

        public ImageSource Icon { get; }

        public bool ShowSeparator { get; }

        public List<ContextMenuItemBaseViewModel> Items { get; }

        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                if (_isVisible == value) return;
                _isVisible = value;
                OnPropertyChanged();
            }
        }

        public bool IsBold
        {
            get => _isBold;
            set
            {
                if (_isBold == value) return;
                _isBold = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Makes the menu read the entry's state again, its command's availability included (the suite's scan list
        /// before it shows a device's menu).
        /// </summary>
        public void Refresh()
        {
            OnPropertyChanged(string.Empty);
            CommandManager.InvalidateRequerySuggested();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A context menu entry with a check mark bound two-way to <see cref="IsChecked"/>.
    /// </summary>
    public class ToggleContextMenuItemViewModel : ContextMenuItemBaseViewModel
    {
        private bool _isChecked;

        public ToggleContextMenuItemViewModel(string label, int orderId, ICommand command, object context,
            string automationId = null, bool isChecked = false)
            : base(label, orderId, command, context, automationId)
        {
            _isChecked = isChecked;
        }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked == value) return;
                _isChecked = value;
                OnPropertyChanged();
            }
        }
    }
}
