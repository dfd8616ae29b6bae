/*
 * Base view model for a feature shown as an adorner icon: it keeps the owning object and the icon
 * data passed to the constructor, and it exposes online, enabled and tool-tip state. Each setter
 * raises PropertyChanged only when the value actually changes.
 */
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures
{
    public abstract class AdornerFeatureViewModelBase : ViewModelBase, IAttachedAdornerFeatureViewModel
    {
        private string _toolTipText;
        private bool _isOnline;
        /// <summary>
        /// Features start enabled, while online starts false.
        /// </summary>
        private bool _isEnabled = true;

        protected AdornerFeatureViewModelBase(object parent, AttachedAdornerFeatureIconData iconData)
        {
            Parent = parent;
            IconData = iconData;
        }

        public object Parent { get; }

        public AttachedAdornerFeatureIconData IconData { get; }

        public bool IsOnline
        {
            get => _isOnline;
            set
            {
                if (_isOnline == value)
                {
                    return;
                }

                _isOnline = value;
                OnPropertyChanged();
                // Called after PropertyChanged and only on a real change, so derived classes react
                // to the new state; the base hook does nothing.
                OnIsOnlineChanged(_isOnline);
            }
        }

        protected virtual void OnIsOnlineChanged(bool isOnline)
        {
        }

        public virtual string ToolTipText
        {
            get => _toolTipText;
            set
            {
                if(_toolTipText == value)
                {
                    return;
                }

                _toolTipText = value;
                OnPropertyChanged();
            }
        }

        public virtual bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if(_isEnabled == value)
                {
                    return;
                }

                _isEnabled = value;
                OnPropertyChanged();
            }
        }
    }
}
